namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    partial class 综合单价窗体
    {
        private DevExpress.XtraTreeList.Columns.TreeListBand ItemNameBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand ItemCodeBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand HiddenBand;
        private DevExpress.XtraTreeList.Columns.TreeListColumn HiddenColumn;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnCaption;
        private System.Windows.Forms.ToolStripSeparator separatorAfterCollapse;
    }
}
