namespace RaldaZa.QD2013.工程量.Forms
{
    partial class 广西设置窗口
    {
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.SplitContainer splitContainer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMain6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPlus1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPlus2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPlus3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPlus4;
        private System.Windows.Forms.TabPage tpNote;
        private System.Windows.Forms.RichTextBox rtbNote;
        private System.Windows.Forms.RadioButton rbOption1;
        private System.Windows.Forms.RadioButton rbOption2;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnOK;
    }
}
