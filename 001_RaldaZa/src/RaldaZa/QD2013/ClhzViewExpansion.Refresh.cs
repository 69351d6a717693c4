namespace RaldaZa.QD2013
{
    public partial class BaseClhzExpansionView
    {
        /// <summary>按给的条件（如筛选文字）重新取数；缺省同 RefreshData()</summary>
        public virtual void RefreshData(object obj)
        {
            RefreshData();
        }
    }
}
