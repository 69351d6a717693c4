using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    partial class 综合单价窗体
    {
        // No piece holds the window's constructor: the designer's InitializeComponent (.2) runs here.
        public 综合单价窗体()
        {
            InitializeComponent();
        }

        /// <summary>下次刷新只重绘（不重新计算）</summary>
        public bool IsOnlyRefreshView { get; set; }

        // The current item of the fee list that the window sits beside: the focused row of the
        // workspace's active fee page.
        private static FyItem FeeRowOf(IBaseExpansionView page)
        {
            global::费用编辑.Forms.IBaseFeeFormExpansion fee = page as global::费用编辑.Forms.IBaseFeeFormExpansion;
            return fee == null || fee.OperatingTreeList == null || fee.OperatingTreeList.FocusedNode == null ? null : fee.OperatingTreeList.FocusedNode.Tag as FyItem;
        }

        /// <summary>定位到显示该费用项的行（FocusSearchState 深度优先找到第一个）</summary>
        private void GoToActiveOne(FyItem fyItem)
        {
            FocusSearchState state = new FocusSearchState { element = fyItem, Owner = this };
            state.findAction = state.FindElementNode;
            state.findAction(treeListControl.Nodes);
        }
    }
}
