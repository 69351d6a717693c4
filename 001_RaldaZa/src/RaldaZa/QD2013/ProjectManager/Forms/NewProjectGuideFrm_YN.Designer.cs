namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectGuideFrm_YN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelControlHost;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button bt_Next;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Finish;
        private System.Windows.Forms.Button bt_Help;
        private System.Windows.Forms.ImageList imageListControlHost;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel panel2;
        private RaldaZa.Framework.UIBase.OutlookBar xtraTabControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cb_MonyUn_0000;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.TextBox txtStoredPath;
        private System.Windows.Forms.ComboBox cbProjectType;
        private System.Windows.Forms.ComboBox cbCalculateBase;
        private System.Windows.Forms.ComboBox cbBasePrice;
        private System.Windows.Forms.ComboBox cb_MonyDigit_0000;
        private System.Windows.Forms.Panel pl_BackColor3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cb_FeeDigit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_DefaultProject;
        private System.Windows.Forms.Label label4;
    }
}
