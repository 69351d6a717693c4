namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper
    {
        private void CalcCatalog()
        {
            View.CalcCatalog();
        }

        //自动计算打开时才整体刷新
        private bool CanCalcCatalog()
        {
            return RaldaZa.QD2013.BillQuantity.BillQuantityViewOptions.Current.AutoCalc;
        }

        private void RefreshCatalogView()
        {
            View.RefreshNodes();
        }

        //重绘合计（页脚）；calc 时先算目录
        private void UpdateSummary(bool calc)
        {
            if (calc)
                CalcCatalog();
            View.tlItems.Invalidate();
        }
    }
}
