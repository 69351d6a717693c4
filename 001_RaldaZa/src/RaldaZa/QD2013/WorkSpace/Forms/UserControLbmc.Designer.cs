namespace RaldaZa.QD2013.WorkSpace.Forms
{
    partial class UserControLbmc
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxbmc = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // GroupBoxbmc
            // 
            this.GroupBoxbmc.Location = new System.Drawing.Point(3, 3);
            this.GroupBoxbmc.Name = "GroupBoxbmc";
            this.GroupBoxbmc.Size = new System.Drawing.Size(582, 47);
            this.GroupBoxbmc.TabIndex = 0;
            this.GroupBoxbmc.TabStop = false;
            this.GroupBoxbmc.Text = "GroupBoxbmc";
            // 
            // UserControLbmc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBoxbmc);
            this.Name = "UserControLbmc";
            this.Size = new System.Drawing.Size(588, 49);
            this.ResumeLayout(false);

        }


        #endregion
        private System.Windows.Forms.GroupBox GroupBoxbmc;
    }
}
