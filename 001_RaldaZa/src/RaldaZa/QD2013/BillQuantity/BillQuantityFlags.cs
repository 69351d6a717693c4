namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>下次刷新时要显示/隐藏的分部分项、措施列（用后复位）</summary>
    internal static class BillQuantityFlags
    {
        public static bool FbfxHideFirstColumn, FbfxShowFirstColumn, FbfxHideSecondColumn, FbfxShowSecondColumn;
        public static bool CsHideFirstColumn, CsShowFirstColumn, CsHideSecondColumn, CsShowSecondColumn;
    }
}
