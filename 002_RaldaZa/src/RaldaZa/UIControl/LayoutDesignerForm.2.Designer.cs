using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    partial class LayoutDesignerForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(LayoutDesignerForm_KeyDown);
            this.MouseClick += new MouseEventHandler(LayoutDesignerForm_MouseClick);

            #region *** btnCancel ***
            btnCancel.BackColor = SystemColors.GradientInactiveCaption;
            btnCancel.CheckAlign = ContentAlignment.BottomRight;
            btnCancel.UseVisualStyleBackColor = true;
            #endregion

            #region *** numericUpDown1 ***
            this.numPrecision.Maximum = new decimal(new int[] { 17, 0, 0, 0 });
            this.numPrecision.Minimum = new decimal(new int[] { 4, 0, 0, 0 }); 
            #endregion

            #region *** ddlEditorType ***
            this.ddlEditorType.DropDownStyle = ComboBoxStyle.DropDownList;             
            #endregion

            #region *** cmb_align ***
            this.cmb_align.DropDownStyle = ComboBoxStyle.DropDownList;
            #endregion

            #region *** tabPage1 ***
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Padding = new Padding(3, 3, 3, 3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            #endregion
            #region *** tabPage9 ***
            this.tabPage9.Location = new Point(4, 22);
            this.tabPage9.Padding = new Padding(3, 3, 3, 3);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.UseVisualStyleBackColor = true;
            #endregion

            #region *** cmb_systemRightToLeft ***
            this.cmb_systemRightToLeft.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_systemRightToLeft.Leave += new EventHandler(cmb_systemRightToLeft_Leave);
            this.cmb_systemRightToLeft.RightToLeft = RightToLeft.Yes;
            #endregion

            #region *** 其它字段 ***            
            this.tabControl1.SelectedIndex = 0;
            #endregion
                       
            #region *** MainForm ***
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(846, 590);
            this.Controls.Add(this.tabControl1); 
            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutDesignerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = $"{dtString.GetLocalString("89798")}: \"{this.m_XmlEntity.DataSetName}\"".ToRunqianString();
            this.Load += new System.EventHandler(this.LayoutDesignerForm_Load);
            this.Shown += new EventHandler(LayoutDesignerForm_Shown);            
            #endregion            
            
           
            ((System.ComponentModel.ISupportInitialize)(this.numPrecision)).EndInit();
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
