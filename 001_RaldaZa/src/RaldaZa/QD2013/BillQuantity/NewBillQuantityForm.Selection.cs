namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>清单界面是工作空间的选择：过滤器是它的树，选择器是它自己</summary>
    public partial class BillQuantityForm : IElementSelection
    {
        public IXmSelectionFilter XmFilter
        {
            get { return tlItems; }
        }

        public IElementSelector Selector
        {
            get { return this; }
        }
    }
}
