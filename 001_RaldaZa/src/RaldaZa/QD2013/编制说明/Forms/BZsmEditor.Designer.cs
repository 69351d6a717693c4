namespace RaldaZa.QD2013.编制说明.Forms
{
    partial class 编制说明窗体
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rtBzsm = new rRichTextBox.RichTextBox();
            this.SuspendLayout();
            // 
            // rtBzsm
            // 
            this.rtBzsm.AllowTab = true;
            this.rtBzsm.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.rtBzsm.BackColor = System.Drawing.Color.White;
            this.rtBzsm.CurrentMode = "直接编辑";
            this.rtBzsm.CurrentState = "查看状态";
            this.rtBzsm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtBzsm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtBzsm.IsTextChanged = true;
            this.rtBzsm.Location = new System.Drawing.Point(0, 0);
            this.rtBzsm.Name = "rtBzsm";
            this.rtBzsm.Rtf = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052{\\fonttbl{\\f0\\fnil" +
                "\\fcharset134 \\\'cb\\\'ce\\\'cc\\\'e5;}}\r\n{\\*\\generator Msftedit 5.41.21.2508;}\\vi" +
                "ewkind4\\uc1\\pard\\lang2052\\f0\\fs21 \\par\r\n}\r\n";
            this.rtBzsm.Size = new System.Drawing.Size(984, 520);
            this.rtBzsm.TabIndex = 8;
            this.rtBzsm.Leave += new System.EventHandler(this.rtBzsm_Leave);
            this.rtBzsm.SizeChanged += new System.EventHandler(this.rtBzsm_SizeChanged);
            // 
            // 编制说明窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 520);
            this.Controls.Add(this.rtBzsm);
            this.Name = "编制说明窗口";
            this.Text = "项目编制说明";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
