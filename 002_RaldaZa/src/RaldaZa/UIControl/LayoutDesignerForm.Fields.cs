namespace RaldaZa.UIControl
{
    partial class LayoutDesignerForm
    {
        private DevExpress.XtraEditors.SimpleButton btnTitle;
        private DevExpress.XtraEditors.SimpleButton rdoContinuousTrend;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditData;
        private System.Windows.Forms.ToolStripMenuItem tsmiAnalyzeTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiChange;
        private System.Windows.Forms.ToolStripMenuItem tsmiFixed;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckCH;
        private System.Windows.Forms.ToolStripMenuItem tsmiClassAnalyze;
        private System.Windows.Forms.ToolStripMenuItem tsmiSegmentation;
        private DevExpress.XtraEditors.SimpleButton btnLevelUP;
        private DevExpress.XtraEditors.SimpleButton btnNewRoot;
        private System.Windows.Forms.ImageList ImageListClassTree;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.TreeView tvwForm;
        private System.Windows.Forms.ComboBox cmbLine;
        private System.Windows.Forms.Label labelNoEdit2;
        private System.Windows.Forms.TextBox txtTableCharset;
        private System.Windows.Forms.Label labelClaCode;
        private DevExpress.XtraEditors.SimpleButton btncheckSaveReport;
        private DevExpress.XtraEditors.PopupContainerEdit popbtnTime;
        private DevExpress.XtraEditors.PopupContainerControl pnlEditPanel;
        private System.Windows.Forms.CheckBox checkBox_TableHide;
        private System.Windows.Forms.Label labelNoEdit;
        private System.Windows.Forms.NumericUpDown txtCollectSeq;
        private System.Windows.Forms.ComboBox cboColumnSort;
        private System.Windows.Forms.NumericUpDown txtSeq;
        private System.Windows.Forms.TextBox txtSubRadix;
        private System.Windows.Forms.TextBox txtEditMain;
        private System.Windows.Forms.TabControl tbpReports;
        private System.Windows.Forms.TabPage tbpSetting;
        private System.Windows.Forms.CheckBox chkIsDefaultRotate;
        private System.Windows.Forms.ComboBox cboGenType;
        private System.Windows.Forms.Label labelGenType;
        private System.Windows.Forms.CheckBox chkOption;
        private System.Windows.Forms.CheckBox chkEditEnableStateChange;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEditClass;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnNewClass;
        private System.Windows.Forms.Button btnExecute;
        private string yQmZ3CFkcr;
    }
}
