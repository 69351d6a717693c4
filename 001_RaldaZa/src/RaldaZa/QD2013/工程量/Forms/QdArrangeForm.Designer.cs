namespace RaldaZa.QD2013.工程量.Forms
{
    partial class QdArrangeForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMark = new System.Windows.Forms.RichTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkACAll = new System.Windows.Forms.CheckBox();
            this.chkShowXTH = new System.Windows.Forms.CheckBox();
            this.chkContainXdgcjj = new System.Windows.Forms.CheckBox();
            this.chkShowQdHJ = new System.Windows.Forms.CheckBox();
            this.chkOrderByXH = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtMark
            // 
            this.txtMark.Location = new System.Drawing.Point(12, 146);
            this.txtMark.Name = "txtMark";
            this.txtMark.Size = new System.Drawing.Size(478, 138);
            this.txtMark.TabIndex = 0;
            this.txtMark.Text = "部分说明内容举例……目前只有《部位工程量汇总表》有此选项，将包含\'空\'序号的项列出，便于" +
    "初次调用者快速检查漏做项，已做项应清除序号。\r\n";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(300, 296);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 31);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确  定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(415, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkACAll
            // 
            this.chkACAll.AutoSize = true;
            this.chkACAll.Checked = true;
            this.chkACAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkACAll.Location = new System.Drawing.Point(12, 80);
            this.chkACAll.Name = "chkACAll";
            this.chkACAll.Size = new System.Drawing.Size(108, 16);
            this.chkACAll.TabIndex = 5;
            this.chkACAll.Text = "操作所有措施项";
            this.chkACAll.UseVisualStyleBackColor = true;
            this.chkACAll.CheckedChanged += new System.EventHandler(this.ACAll_CheckedChanged);
            // 
            // chkShowXTH
            // 
            this.chkShowXTH.AutoSize = true;
            this.chkShowXTH.Checked = true;
            this.chkShowXTH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowXTH.Location = new System.Drawing.Point(12, 12);
            this.chkShowXTH.Name = "chkShowXTH";
            this.chkShowXTH.Size = new System.Drawing.Size(120, 16);
            this.chkShowXTH.TabIndex = 3;
            this.chkShowXTH.Text = "显示系统号";
            this.chkShowXTH.UseVisualStyleBackColor = true;
            this.chkShowXTH.CheckedChanged += new System.EventHandler(this.ShowXTH_CheckedChanged);
            // 
            // chkContainXdgcjj
            // 
            this.chkContainXdgcjj.AutoSize = true;
            this.chkContainXdgcjj.Checked = true;
            this.chkContainXdgcjj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContainXdgcjj.Location = new System.Drawing.Point(12, 46);
            this.chkContainXdgcjj.Name = "chkContainXdgcjj";
            this.chkContainXdgcjj.Size = new System.Drawing.Size(108, 16);
            this.chkContainXdgcjj.TabIndex = 4;
            this.chkContainXdgcjj.Text = "包含相对工程价";
            this.chkContainXdgcjj.UseVisualStyleBackColor = true;
            this.chkContainXdgcjj.CheckedChanged += new System.EventHandler(this.ContainXdgcjj_CheckedChanged);
            // 
            // chkShowQdHJ
            // 
            this.chkShowQdHJ.AutoSize = true;
            this.chkShowQdHJ.Location = new System.Drawing.Point(12, 114);
            this.chkShowQdHJ.Name = "chkShowQdHJ";
            this.chkShowQdHJ.Size = new System.Drawing.Size(132, 16);
            this.chkShowQdHJ.TabIndex = 6;
            this.chkShowQdHJ.Text = "显示报价单的合计";
            this.chkShowQdHJ.UseVisualStyleBackColor = true;
            this.chkShowQdHJ.CheckedChanged += new System.EventHandler(this.ShowQdHJ_CheckedChanged);
            // 
            // chkOrderByXH
            // 
            this.chkOrderByXH.AutoSize = true;
            this.chkOrderByXH.Checked = true;
            this.chkOrderByXH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderByXH.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.chkOrderByXH.Location = new System.Drawing.Point(365, 12);
            this.chkOrderByXH.Name = "chkOrderByXH";
            this.chkOrderByXH.Size = new System.Drawing.Size(108, 16);
            this.chkOrderByXH.TabIndex = 7;
            this.chkOrderByXH.Text = "按序列排序";
            this.chkOrderByXH.UseVisualStyleBackColor = true;
            // 
            // QdArrangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 339);
            this.Controls.Add(this.chkOrderByXH);
            this.Controls.Add(this.chkShowXTH);
            this.Controls.Add(this.chkContainXdgcjj);
            this.Controls.Add(this.chkACAll);
            this.Controls.Add(this.chkShowQdHJ);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtMark);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QdArrangeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工程量清单排列方式";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox txtMark;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkOrderByXH;
        private System.Windows.Forms.CheckBox chkShowQdHJ;
        private System.Windows.Forms.CheckBox chkACAll;
        private System.Windows.Forms.CheckBox chkShowXTH;
        private System.Windows.Forms.CheckBox chkContainXdgcjj;
    }
}
