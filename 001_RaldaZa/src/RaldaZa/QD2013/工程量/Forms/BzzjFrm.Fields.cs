namespace RaldaZa.QD2013.工程量.Forms
{
    partial class BzzjFrm
    {
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chkOption;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand18;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand15;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand16;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand17;
        private System.Windows.Forms.GroupBox grpColumns;
        private System.Windows.Forms.CheckBox chkColumn5;
        private System.Windows.Forms.CheckBox chkColumn4;
        private System.Windows.Forms.CheckBox chkColumn3;
        private System.Windows.Forms.CheckBox chkColumn2;
        private System.Windows.Forms.CheckBox chkColumn1;
        private System.Windows.Forms.Button btnOption1;
        private System.Windows.Forms.Button btnOption2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
