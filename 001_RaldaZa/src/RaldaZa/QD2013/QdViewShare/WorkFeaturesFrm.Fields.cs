namespace RaldaZa.QD2013.QdViewShare
{
    partial class WorkFeaturesFrm
    {
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlTree;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoName;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandContent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colContent;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popContent;
        private System.Windows.Forms.ToolStrip toolBar;
        private RaldaZa.QD2013.Model.IMemento DHlTDD8DQaN;
    }
}
