namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectGuideFrm_YN
    {
        private System.Windows.Forms.Panel pnl_Filter;
        private System.Windows.Forms.TabControl tab_ProjectInfo;
        private System.Windows.Forms.TabPage tpgBase;
        private System.Windows.Forms.ComboBox cbo_RecordNo;
        private System.Windows.Forms.Label lbl_RecordNo;
        private System.Windows.Forms.TextBox txt_ProjectName;
        private System.Windows.Forms.TextBox txt_BuildUnit;
        private System.Windows.Forms.ComboBox cbo_BuildPlace;
        private System.Windows.Forms.ComboBox cbo_OrderPhase;
        private System.Windows.Forms.ComboBox cbo_StartDate;
        private System.Windows.Forms.ComboBox cbo_ProjectType;
        private System.Windows.Forms.Panel pnl_Separator;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.ComboBox cbo_CalcProgram;
        private System.Windows.Forms.Label lbl_ProjectName;
        private System.Windows.Forms.Label lbl_BudgetUnit;
        private System.Windows.Forms.Label lbl_OrderPhase;
        private System.Windows.Forms.Label lbl_BuildPlace;
        private System.Windows.Forms.Label lbl_StartDate;
        private System.Windows.Forms.Label lbl_ProjectType;
        private System.Windows.Forms.Label lbl_CalcProgram;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.Panel pnl_ButtonBar;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_BackGround;
        private System.Windows.Forms.Button btn_Overview;
        private System.Windows.Forms.Panel pnl_OutlookBarHost;
        private RaldaZa.Framework.UIBase.OutlookBar pnl_OutlookBar;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Collections.Generic.List<RaldaZa.QD2013.BaseLibrary> listingLibraries;
        private string projectPassword;
        private bool EsoZcdXsLto;
    }
}
