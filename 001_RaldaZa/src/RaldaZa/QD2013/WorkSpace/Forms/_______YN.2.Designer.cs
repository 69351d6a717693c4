namespace RaldaZa.QD2013.WorkSpace.Forms
{
    partial class 工程设置窗体_YN
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(工程设置窗体_YN));
            this.grpJcsz = new System.Windows.Forms.GroupBox();
            this.ckNotInspect = new System.Windows.Forms.CheckBox();
            this.cbTzgs = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGczj = new System.Windows.Forms.TabPage();
            this.gzz_XmhyLabel = new System.Windows.Forms.Label();
            this.grpGczj = new System.Windows.Forms.GroupBox();
            this.lblCsdw = new System.Windows.Forms.Label();
            this.lblDwgclb = new System.Windows.Forms.Label();
            this.lblTzgs = new System.Windows.Forms.Label();
            this.lblMc = new System.Windows.Forms.Label();
            this.tbMc = new System.Windows.Forms.TextBox();
            this.tbDwgclb = new System.Windows.Forms.TextBox();
            this.tbCsdw = new System.Windows.Forms.TextBox();
            this.tabPageGzz = new System.Windows.Forms.TabPage();
            this.pnlGzz = new System.Windows.Forms.Panel();
            this.btnMergeGzz = new System.Windows.Forms.Button();
            this.btnGroupGzz = new System.Windows.Forms.Button();
            this.btnGzzAll = new System.Windows.Forms.Button();
            this.btnInverseGzz = new System.Windows.Forms.Button();
            this.btnCancelGzz = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpJcsz.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGczj.SuspendLayout();
            this.grpGczj.SuspendLayout();
            this.tabPageGzz.SuspendLayout();
            this.pnlGzz.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpJcsz
            // 
            this.grpJcsz.Controls.Add(this.ckNotInspect);
            this.grpJcsz.Controls.Add(this.cbTzgs);
            this.grpJcsz.Controls.Add(this.lblTzgs);
            resources.ApplyResources(this.grpJcsz, "grpJcsz");
            this.grpJcsz.Name = "grpJcsz";
            this.grpJcsz.TabStop = false;
            // 
            // ckNotInspect
            // 
            this.ckNotInspect.Checked = true;
            this.ckNotInspect.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ckNotInspect, "ckNotInspect");
            this.ckNotInspect.Name = "ckNotInspect";
            this.ckNotInspect.UseVisualStyleBackColor = true;
            // 
            // cbTzgs
            // 
            this.cbTzgs.FormattingEnabled = true;
            resources.ApplyResources(this.cbTzgs, "cbTzgs");
            this.cbTzgs.Name = "cbTzgs";
            this.cbTzgs.SelectedIndexChanged += new System.EventHandler(this.cbTzgs_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageGczj);
            this.tabControl1.Controls.Add(this.tabPageGzz);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGczj
            // 
            this.tabPageGczj.Controls.Add(this.gzz_XmhyLabel);
            this.tabPageGczj.Controls.Add(this.grpGczj);
            resources.ApplyResources(this.tabPageGczj, "tabPageGczj");
            this.tabPageGczj.Name = "tabPageGczj";
            this.tabPageGczj.UseVisualStyleBackColor = true;
            // 
            // gzz_XmhyLabel
            // 
            resources.ApplyResources(this.gzz_XmhyLabel, "gzz_XmhyLabel");
            this.gzz_XmhyLabel.ForeColor = System.Drawing.Color.Red;
            this.gzz_XmhyLabel.Name = "gzz_XmhyLabel";
            // 
            // grpGczj
            // 
            this.grpGczj.Controls.Add(this.lblCsdw);
            this.grpGczj.Controls.Add(this.lblDwgclb);
            this.grpGczj.Controls.Add(this.lblMc);
            this.grpGczj.Controls.Add(this.tbMc);
            this.grpGczj.Controls.Add(this.tbDwgclb);
            this.grpGczj.Controls.Add(this.tbCsdw);
            resources.ApplyResources(this.grpGczj, "grpGczj");
            this.grpGczj.Name = "grpGczj";
            this.grpGczj.TabStop = false;
            // 
            // lblCsdw
            // 
            resources.ApplyResources(this.lblCsdw, "lblCsdw");
            this.lblCsdw.Name = "lblCsdw";
            // 
            // lblDwgclb
            // 
            resources.ApplyResources(this.lblDwgclb, "lblDwgclb");
            this.lblDwgclb.Name = "lblDwgclb";
            // 
            // lblTzgs
            // 
            resources.ApplyResources(this.lblTzgs, "lblTzgs");
            this.lblTzgs.Name = "lblTzgs";
            // 
            // lblMc
            // 
            resources.ApplyResources(this.lblMc, "lblMc");
            this.lblMc.Name = "lblMc";
            // 
            // tbMc
            // 
            resources.ApplyResources(this.tbMc, "tbMc");
            this.tbMc.Name = "tbMc";
            this.tbMc.TextChanged += new System.EventHandler(this.tbMc_TextChanged);
            // 
            // tbDwgclb
            // 
            resources.ApplyResources(this.tbDwgclb, "tbDwgclb");
            this.tbDwgclb.Name = "tbDwgclb";
            this.tbDwgclb.TextChanged += new System.EventHandler(this.tbDwgclb_TextChanged);
            // 
            // tbCsdw
            // 
            resources.ApplyResources(this.tbCsdw, "tbCsdw");
            this.tbCsdw.Name = "tbCsdw";
            this.tbCsdw.TextChanged += new System.EventHandler(this.tbCsdw_TextChanged);
            // 
            // tabPageGzz
            // 
            this.tabPageGzz.Controls.Add(this.pnlGzz);
            resources.ApplyResources(this.tabPageGzz, "tabPageGzz");
            this.tabPageGzz.Name = "tabPageGzz";
            this.tabPageGzz.UseVisualStyleBackColor = true;
            // 
            // pnlGzz
            // 
            this.pnlGzz.Controls.Add(this.btnMergeGzz);
            this.pnlGzz.Controls.Add(this.btnGroupGzz);
            this.pnlGzz.Controls.Add(this.btnGzzAll);
            this.pnlGzz.Controls.Add(this.btnInverseGzz);
            this.pnlGzz.Controls.Add(this.btnCancelGzz);
            resources.ApplyResources(this.pnlGzz, "pnlGzz");
            this.pnlGzz.Name = "pnlGzz";
            // 
            // btnMergeGzz
            // 
            this.btnMergeGzz.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnMergeGzz, "btnMergeGzz");
            this.btnMergeGzz.Name = "btnMergeGzz";
            this.btnMergeGzz.UseVisualStyleBackColor = true;
            // 
            // btnGroupGzz
            // 
            resources.ApplyResources(this.btnGroupGzz, "btnGroupGzz");
            this.btnGroupGzz.Name = "btnGroupGzz";
            this.btnGroupGzz.UseVisualStyleBackColor = true;
            this.btnGroupGzz.Click += new System.EventHandler(this.btnGroupGzz_Click);
            // 
            // btnGzzAll
            // 
            resources.ApplyResources(this.btnGzzAll, "btnGzzAll");
            this.btnGzzAll.Name = "btnGzzAll";
            this.btnGzzAll.UseVisualStyleBackColor = true;
            this.btnGzzAll.Click += new System.EventHandler(this.btnGzzAll_Click);
            // 
            // btnInverseGzz
            // 
            resources.ApplyResources(this.btnInverseGzz, "btnInverseGzz");
            this.btnInverseGzz.Name = "btnInverseGzz";
            this.btnInverseGzz.UseVisualStyleBackColor = true;
            this.btnInverseGzz.Click += new System.EventHandler(this.btnInverseGzz_Click);
            // 
            // btnCancelGzz
            // 
            this.btnCancelGzz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelGzz, "btnCancelGzz");
            this.btnCancelGzz.Name = "btnCancelGzz";
            this.btnCancelGzz.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // 工程设置窗体_YN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpJcsz);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaximumSize = new System.Drawing.Size(504, 655);
            this.MinimizeBox = false;
            this.Name = "工程设置窗体_YN";
            this.grpJcsz.ResumeLayout(false);
            this.grpJcsz.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGczj.ResumeLayout(false);
            this.grpGczj.ResumeLayout(false);
            this.grpGczj.PerformLayout();
            this.tabPageGzz.ResumeLayout(false);
            this.pnlGzz.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox grpJcsz;
        private System.Windows.Forms.ComboBox cbTzgs;
        private System.Windows.Forms.Label lblTzgs;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGczj;
        private System.Windows.Forms.CheckBox ckNotInspect;
        private System.Windows.Forms.GroupBox grpGczj;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.TextBox tbMc;
        private System.Windows.Forms.TextBox tbDwgclb;
        private System.Windows.Forms.TextBox tbCsdw;
        private System.Windows.Forms.Label lblCsdw;
        private System.Windows.Forms.Label lblDwgclb;
        private System.Windows.Forms.TabPage tabPageGzz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlGzz;
        private System.Windows.Forms.Button btnMergeGzz;
        private System.Windows.Forms.Button btnGroupGzz;
        private System.Windows.Forms.Button btnGzzAll;
        private System.Windows.Forms.Button btnInverseGzz;
        private System.Windows.Forms.Button btnCancelGzz;
        private System.Windows.Forms.Label gzz_XmhyLabel;
    }
}
