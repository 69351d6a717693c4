namespace RaldaZa.QD2013.Report.FastReport1
{
    partial class MultiOutFrm
    {
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsEMark;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPropName;
        private System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.ComboBox cboEmpty;
        private System.Windows.Forms.Button btnSelectParent;
        private System.Windows.Forms.Button btnInvert;
        private System.Windows.Forms.Button btnSelectChild;
        private System.Windows.Forms.CheckBox chkExportChecked;
        private System.Windows.Forms.CheckBox chkSplitFile;
        private System.Windows.Forms.ComboBox cboFormat;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ComboBox cboCompare;
        private System.Collections.Generic.Dictionary<string, int> nameCounters;
    }
}
