namespace 信息价维护.AveragePriceFrm
{
    partial class XxjjqzhFrm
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
            this.lblCheckPrice = new System.Windows.Forms.Label();
            this.txtDPCount = new System.Windows.Forms.TextBox();
            this.lblAE = new System.Windows.Forms.Label();
            this.txtXishu = new System.Windows.Forms.TextBox();
            this.btn_SaveAs = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lbXxjNotIn = new System.Windows.Forms.ListBox();
            this.cxSource = new DevExpress.XtraTreeList.TreeList();
            this.tlSourceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlSourceWeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Controls.Add(this.btnCancle);
            this.panel1.Controls.Add(this.btn_SaveAs);
            this.panel1.Controls.Add(this.txtXishu);
            this.panel1.Controls.Add(this.lblAE);
            this.panel1.Controls.Add(this.txtDPCount);
            this.panel1.Controls.Add(this.lblCheckPrice);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(619, 384);
            this.panel1.TabIndex = 20;
            // 
            // txtDPCount
            // 
            this.txtDPCount.Location = new System.Drawing.Point(72, 6);
            this.txtDPCount.Name = "txtDPCount";
            this.txtDPCount.Size = new System.Drawing.Size(100, 21);
            this.txtDPCount.TabIndex = 2;
            this.txtDPCount.Text = "2";
            this.txtDPCount.TextChanged += new System.EventHandler(this.txtDPCount_TextChanged);
            // 
            // btn_SaveAs
            // 
            this.btn_SaveAs.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_SaveAs.Location = new System.Drawing.Point(399, 351);
            this.btn_SaveAs.Name = "btn_SaveAs";
            this.btn_SaveAs.Size = new System.Drawing.Size(75, 23);
            this.btn_SaveAs.TabIndex = 4;
            this.btn_SaveAs.Text = "另存为";
            this.btn_SaveAs.UseVisualStyleBackColor = true;
            this.btn_SaveAs.Click += new System.EventHandler(this.btn_SaveAs_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Location = new System.Drawing.Point(503, 351);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 5;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // gb1
            // 
            this.gb1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gb1.Controls.Add(this.cxSource);
            this.gb1.Controls.Add(this.lbXxjNotIn);
            this.gb1.Controls.Add(this.btnRemove);
            this.gb1.Controls.Add(this.btnAdd);
            this.gb1.Location = new System.Drawing.Point(0, 33);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(619, 309);
            this.gb1.TabIndex = 5;
            // 
            // lblCheckPrice
            // 
            this.lblCheckPrice.AutoSize = true;
            this.lblCheckPrice.Location = new System.Drawing.Point(11, 10);
            this.lblCheckPrice.Name = "lblCheckPrice";
            this.lblCheckPrice.Size = new System.Drawing.Size(65, 12);
            this.lblCheckPrice.TabIndex = 1;
            this.lblCheckPrice.Text = "选择期数";
            // 
            // lblAE
            // 
            this.lblAE.AutoSize = true;
            this.lblAE.Location = new System.Drawing.Point(195, 10);
            this.lblAE.Name = "lblAE";
            this.lblAE.Size = new System.Drawing.Size(65, 12);
            this.lblAE.TabIndex = 3;
            this.lblAE.Text = "未参与计算";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(206, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "加入";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(206, 74);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "移除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // txtXishu
            // 
            this.txtXishu.Location = new System.Drawing.Point(257, 6);
            this.txtXishu.Name = "txtXishu";
            this.txtXishu.Size = new System.Drawing.Size(100, 21);
            this.txtXishu.TabIndex = 4;
            this.txtXishu.Text = "0.1";
            this.txtXishu.TextChanged += new System.EventHandler(this.txtXishu_TextChanged);
            // 
            // lbXxjNotIn
            // 
            this.lbXxjNotIn.FormattingEnabled = true;
            this.lbXxjNotIn.ItemHeight = 12;
            this.lbXxjNotIn.Location = new System.Drawing.Point(1, 0);
            this.lbXxjNotIn.Name = "lbXxjNotIn";
            this.lbXxjNotIn.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbXxjNotIn.Size = new System.Drawing.Size(199, 304);
            this.lbXxjNotIn.TabIndex = 4;
            // 
            // cxSource
            // 
            this.cxSource.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cxSource.Appearance.FocusedRow.Options.UseBackColor = true;
            this.cxSource.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cxSource.Appearance.SelectedRow.Options.UseBackColor = true;
            this.cxSource.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlSourceName,
            this.tlSourceWeight});
            this.cxSource.Cursor = System.Windows.Forms.Cursors.Default;
            this.cxSource.Location = new System.Drawing.Point(287, 3);
            this.cxSource.Name = "cxSource";
            this.cxSource.OptionsBehavior.PopulateServiceColumns = true;
            this.cxSource.OptionsSelection.MultiSelect = true;
            this.cxSource.Size = new System.Drawing.Size(330, 299);
            this.cxSource.TabIndex = 5;
            this.cxSource.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.cxSource_CellValueChanged);
            // 
            // tlSourceName
            // 
            this.tlSourceName.Caption = "来源市场信息价";
            this.tlSourceName.FieldName = "Name";
            this.tlSourceName.Name = "tlSourceName";
            this.tlSourceName.OptionsColumn.AllowEdit = false;
            this.tlSourceName.Visible = true;
            this.tlSourceName.VisibleIndex = 0;
            this.tlSourceName.Width = 240;
            // 
            // tlSourceWeight
            // 
            this.tlSourceWeight.Caption = "系数";
            this.tlSourceWeight.FieldName = "Weight";
            this.tlSourceWeight.Name = "tlSourceWeight";
            this.tlSourceWeight.Visible = true;
            this.tlSourceWeight.VisibleIndex = 1;
            this.tlSourceWeight.Width = 72;
            // 
            // XxjjqzhFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 388);
            this.Controls.Add(this.panel1);
            this.Name = "XxjjqzhFrm";
            this.Text = "新建加权信息价";
            this.gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cxSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbXxjArea;
        private System.Windows.Forms.Label lblCheckPrice;
        private System.Windows.Forms.TextBox txtXishu;
        private System.Windows.Forms.Label lblAE;
        private System.Windows.Forms.TextBox txtDPCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel gb1;
        private DevExpress.XtraTreeList.TreeList cxSource;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlSourceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlSourceWeight;
        private System.Windows.Forms.ListBox lbXxjNotIn;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btn_SaveAs;
    }
}
