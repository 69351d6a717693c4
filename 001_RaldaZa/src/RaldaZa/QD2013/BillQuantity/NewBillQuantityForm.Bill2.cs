namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm
    {
        /// <summary>清单的编码（原编码）改过后重画清单</summary>
        public void RefreshQdYBH()
        {
            RefreshView(true);
        }
    }
}
