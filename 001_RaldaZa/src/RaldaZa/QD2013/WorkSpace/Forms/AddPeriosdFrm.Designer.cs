namespace RaldaZa.QD2013.WorkSpace.Forms
{
    partial class AddPeriosdFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStart = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpStartPeriosd = new System.Windows.Forms.DateTimePicker();
            this.dtpEndPeriosd = new System.Windows.Forms.DateTimePicker();
            this.lblPeriosdPrefix = new System.Windows.Forms.Label();
            this.lblPeriosdSuffix = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPeriosdId = new System.Windows.Forms.Label();
            this.grpTip = new System.Windows.Forms.GroupBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.grpTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(33, 90);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(65, 12);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "开始日期：";
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(248, 90);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(29, 12);
            this.lblEnd.TabIndex = 1;
            this.lblEnd.Text = "结束";
            // 
            // dtpStartPeriosd
            // 
            this.dtpStartPeriosd.Location = new System.Drawing.Point(97, 84);
            this.dtpStartPeriosd.Name = "dtpStartPeriosd";
            this.dtpStartPeriosd.Size = new System.Drawing.Size(134, 21);
            this.dtpStartPeriosd.TabIndex = 2;
            this.dtpStartPeriosd.ValueChanged += new System.EventHandler(this.SelectDate);
            // 
            // dtpEndPeriosd
            // 
            this.dtpEndPeriosd.Location = new System.Drawing.Point(283, 84);
            this.dtpEndPeriosd.Name = "dtpEndPeriosd";
            this.dtpEndPeriosd.Size = new System.Drawing.Size(134, 21);
            this.dtpEndPeriosd.TabIndex = 3;
            this.dtpEndPeriosd.ValueChanged += new System.EventHandler(this.dtpEndPeriosd_ValueChanged);
            // 
            // lblPeriosdPrefix
            // 
            this.lblPeriosdPrefix.AutoSize = true;
            this.lblPeriosdPrefix.Location = new System.Drawing.Point(33, 38);
            this.lblPeriosdPrefix.Name = "lblPeriosdPrefix";
            this.lblPeriosdPrefix.Size = new System.Drawing.Size(101, 12);
            this.lblPeriosdPrefix.TabIndex = 4;
            this.lblPeriosdPrefix.Text = "当前期次：第";
            // 
            // lblPeriosdSuffix
            // 
            this.lblPeriosdSuffix.AutoSize = true;
            this.lblPeriosdSuffix.Location = new System.Drawing.Point(159, 38);
            this.lblPeriosdSuffix.Name = "lblPeriosdSuffix";
            this.lblPeriosdSuffix.Size = new System.Drawing.Size(17, 12);
            this.lblPeriosdSuffix.TabIndex = 5;
            this.lblPeriosdSuffix.Text = "期次";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(342, 190);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 23);
            this.btnSure.TabIndex = 6;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.ForeSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(423, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // lblPeriosdId
            // 
            this.lblPeriosdId.AutoSize = true;
            this.lblPeriosdId.Location = new System.Drawing.Point(139, 38);
            this.lblPeriosdId.Name = "lblPeriosdId";
            this.lblPeriosdId.Size = new System.Drawing.Size(11, 12);
            this.lblPeriosdId.TabIndex = 8;
            this.lblPeriosdId.Text = "1";
            // 
            // grpTip
            // 
            this.grpTip.Controls.Add(this.lblTip);
            this.grpTip.Location = new System.Drawing.Point(35, 124);
            this.grpTip.Name = "grpTip";
            this.grpTip.Size = new System.Drawing.Size(483, 50);
            this.grpTip.TabIndex = 9;
            this.grpTip.TabStop = false;
            this.grpTip.Text = "说明";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(19, 26);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(401, 12);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "期次的开始日期不能晚于结束日期。";
            // 
            // AddPeriosdFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 225);
            this.Controls.Add(this.grpTip);
            this.Controls.Add(this.lblPeriosdId);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.lblPeriosdSuffix);
            this.Controls.Add(this.lblPeriosdPrefix);
            this.Controls.Add(this.dtpEndPeriosd);
            this.Controls.Add(this.dtpStartPeriosd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPeriosdFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增期次";
            this.grpTip.ResumeLayout(false);
            this.grpTip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpStartPeriosd;
        private System.Windows.Forms.DateTimePicker dtpEndPeriosd;
        private System.Windows.Forms.Label lblPeriosdPrefix;
        private System.Windows.Forms.Label lblPeriosdSuffix;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPeriosdId;
        private System.Windows.Forms.GroupBox grpTip;
        private System.Windows.Forms.Label lblTip;
    }
}
