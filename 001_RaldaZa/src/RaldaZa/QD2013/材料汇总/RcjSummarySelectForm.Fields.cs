namespace RaldaZa.QD2013.材料汇总
{
    partial class RcjSummarySelectForm
    {
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.GroupBox typeGroupBox;
        private System.Windows.Forms.CheckBox typeCheckBox5;
        private System.Windows.Forms.CheckBox typeCheckBox3;
        private System.Windows.Forms.CheckBox typeCheckBox1;
        private System.Windows.Forms.CheckBox typeCheckBox4;
        private System.Windows.Forms.CheckBox typeCheckBox2;
        private System.Windows.Forms.CheckBox sumLineCheckBox;
        private System.Windows.Forms.TextBox filterTextBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button readExcelButton;
        private System.Windows.Forms.Button editableButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Panel gridPanel;
        private DevExpress.XtraTreeList.Columns.TreeListBand band1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn checkColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
        private DevExpress.XtraTreeList.Columns.TreeListBand band2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column9;
        private DevExpress.XtraTreeList.Columns.TreeListBand band3;
        private DevExpress.XtraTreeList.Columns.TreeListBand band4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column2;
        private DevExpress.XtraTreeList.Columns.TreeListBand band5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column3;
        private DevExpress.XtraTreeList.Columns.TreeListBand band6;
        private DevExpress.XtraTreeList.Columns.TreeListBand band7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column4;
        private DevExpress.XtraTreeList.Columns.TreeListBand band8;
        private DevExpress.XtraTreeList.Columns.TreeListBand band9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column5;
        private DevExpress.XtraTreeList.Columns.TreeListBand band10;
        private DevExpress.XtraTreeList.Columns.TreeListBand band11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column6;
        private DevExpress.XtraTreeList.Columns.TreeListBand band12;
        private DevExpress.XtraTreeList.Columns.TreeListBand band13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column7;
        private DevExpress.XtraTreeList.Columns.TreeListBand band14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column8;
        private DevExpress.XtraTreeList.Columns.TreeListBand band15;
        private DevExpress.XtraTreeList.Columns.TreeListBand band16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column10;
        private DevExpress.XtraTreeList.Columns.TreeListBand band17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column11;
        private DevExpress.XtraTreeList.Columns.TreeListBand band18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn column12;
        private DevExpress.XtraTreeList.Columns.TreeListBand band19;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel bottomPanel;
    }
}
