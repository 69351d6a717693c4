namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class MultiOutFrm : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlMain = new RaldaZa.UIControl.cxTreeListPlus();
            this.colIsEMark = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPropName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.cboEmpty = new System.Windows.Forms.ComboBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectParent = new System.Windows.Forms.Button();
            this.btnInvert = new System.Windows.Forms.Button();
            this.btnSelectChild = new System.Windows.Forms.Button();
            this.chkExportChecked = new System.Windows.Forms.CheckBox();
            this.chkSplitFile = new System.Windows.Forms.CheckBox();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.cboCompare = new System.Windows.Forms.ComboBox();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlMain
            // 
            this.tlMain.AllowCopy = false;
            this.tlMain.AllowDelete = false;
            this.tlMain.AllowPaste = false;
            this.tlMain.AllowResize = true;
            this.tlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlMain.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.tlMain.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlMain.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.tlMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMain.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.tlMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlMain.CellHeight = 18;
            this.tlMain.CellIndent = 0;
            this.tlMain.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMain.CheckChildren = false;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIsEMark,
            this.colPropName});
            this.tlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMain.DataSource = null;
            this.tlMain.EnableCopy = false;
            this.tlMain.EnableDelete = false;
            this.tlMain.EnableEdit = true;
            this.tlMain.EnableSort = true;
            this.tlMain.ImageList = null;
            this.tlMain.IndicatorImages = null;
            this.tlMain.KeyFieldName = "ID";
            this.tlMain.LeftIndent = 12;
            this.tlMain.LevelAutoExpand = true;
            this.tlMain.LevelCheck = false;
            this.tlMain.LevelIndent = 40;
            this.tlMain.LineSelect = false;
            this.tlMain.LinkControl = null;
            this.tlMain.Location = new System.Drawing.Point(12, 48);
            this.tlMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.NodeMenu = null;
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AutoPopulateColumns = false;
            this.tlMain.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlMain.OptionsCustomization.AllowColumnMoving = false;
            this.tlMain.OptionsCustomization.AllowFilter = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsPrint.PrintHorzLines = false;
            this.tlMain.OptionsPrint.PrintVertLines = false;
            this.tlMain.OptionsPrint.UsePrintStyles = true;
            this.tlMain.OptionsView.AutoWidth = false;
            this.tlMain.OptionsView.EnableAppearanceEvenRow = true;
            this.tlMain.OptionsView.ShowIndicator = false;
            this.tlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCheckEdit});
            this.tlMain.RowHeight = 18;
            this.tlMain.Size = new System.Drawing.Size(551, 565);
            this.tlMain.TabIndex = 8;
            this.tlMain.TreeLevelWidth = 12;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Dark;
            this.tlMain.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlMain_AfterFocusNode);
            // 
            // colIsEMark
            // 
            this.colIsEMark.Caption = "类型";
            this.colIsEMark.ColumnEdit = this.repCheckEdit;
            this.colIsEMark.FieldName = "IsEMark";
            this.colIsEMark.MinWidth = 40;
            this.colIsEMark.Name = "colIsEMark";
            this.colIsEMark.OptionsColumn.AllowSort = false;
            this.colIsEMark.Width = 54;
            // 
            // colPropName
            // 
            this.colPropName.Caption = "属性名";
            this.colPropName.FieldName = "PropName";
            this.colPropName.Name = "colPropName";
            this.colPropName.OptionsFilter.AllowFilter = false;
            this.colPropName.Visible = true;
            this.colPropName.VisibleIndex = 0;
            this.colPropName.Width = 455;
            // 
            // repCheckEdit
            // 
            this.repCheckEdit.AutoHeight = false;
            this.repCheckEdit.Name = "repCheckEdit";
            this.repCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(12, 16);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(65, 12);
            this.lblTip.TabIndex = 11;
            this.lblTip.Text = "请勾选属性";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(572, 48);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(92, 29);
            this.btnSelectAll.TabIndex = 16;
            this.btnSelectAll.Text = "全  选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnInvert
            // 
            this.btnInvert.Location = new System.Drawing.Point(572, 134);
            this.btnInvert.Name = "btnInvert";
            this.btnInvert.Size = new System.Drawing.Size(92, 29);
            this.btnInvert.TabIndex = 18;
            this.btnInvert.Text = "反  选";
            this.btnInvert.UseVisualStyleBackColor = true;
            this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(572, 590);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(94, 23);
            this.btnExport.TabIndex = 23;
            this.btnExport.Text = "导  出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 626);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.progressBar.Properties.LookAndFeel.SkinName = "";
            this.progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.Size = new System.Drawing.Size(548, 18);
            this.progressBar.TabIndex = 25;
            // 
            // btnSelectParent
            // 
            this.btnSelectParent.Location = new System.Drawing.Point(572, 91);
            this.btnSelectParent.Name = "btnSelectParent";
            this.btnSelectParent.Size = new System.Drawing.Size(92, 29);
            this.btnSelectParent.TabIndex = 17;
            this.btnSelectParent.Text = "选父项";
            this.btnSelectParent.UseVisualStyleBackColor = true;
            this.btnSelectParent.Click += new System.EventHandler(this.btnSelectParent_Click);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(372, 14);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(47, 16);
            this.rbAll.TabIndex = 14;
            this.rbAll.Text = "不限";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Location = new System.Drawing.Point(297, 14);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(47, 16);
            this.rbText.TabIndex = 13;
            this.rbText.Text = "文本";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Checked = true;
            this.rbValue.Location = new System.Drawing.Point(225, 14);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(47, 16);
            this.rbValue.TabIndex = 12;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "数值";
            this.rbValue.UseVisualStyleBackColor = true;
            this.rbValue.CheckedChanged += new System.EventHandler(this.rbValue_CheckedChanged);
            // 
            // cboEmpty
            // 
            this.cboEmpty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpty.FormattingEnabled = true;
            this.cboEmpty.Items.AddRange(new object[] {
            "-",
            "为空",
            "不为空"});
            this.cboEmpty.Location = new System.Drawing.Point(466, 13);
            this.cboEmpty.Name = "cboEmpty";
            this.cboEmpty.Size = new System.Drawing.Size(97, 20);
            this.cboEmpty.TabIndex = 15;
            this.cboEmpty.SelectedIndexChanged += new System.EventHandler(this.cboEmpty_SelectedIndexChanged);
            // 
            // cboCompare
            // 
            this.cboCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompare.FormattingEnabled = true;
            this.cboCompare.Items.AddRange(new object[] {
            "包含",
            "不包含"});
            this.cboCompare.Location = new System.Drawing.Point(573, 228);
            this.cboCompare.Name = "cboCompare";
            this.cboCompare.Size = new System.Drawing.Size(92, 20);
            this.cboCompare.TabIndex = 24;
            this.cboCompare.SelectedIndexChanged += new System.EventHandler(this.cboCompare_SelectedIndexChanged);
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Items.AddRange(new object[] {
            "陈曦工程计价",
            "陈曦工程计价(圆洁)",
            "晨曦计价文件格式"});
            this.cboFormat.Location = new System.Drawing.Point(573, 299);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(92, 20);
            this.cboFormat.TabIndex = 22;
            // 
            // cboSource
            // 
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(83, 13);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(120, 20);
            this.cboSource.TabIndex = 10;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // btnSelectChild
            // 
            this.btnSelectChild.Location = new System.Drawing.Point(572, 177);
            this.btnSelectChild.Name = "btnSelectChild";
            this.btnSelectChild.Size = new System.Drawing.Size(92, 29);
            this.btnSelectChild.TabIndex = 19;
            this.btnSelectChild.Text = "选子项";
            this.btnSelectChild.UseVisualStyleBackColor = true;
            this.btnSelectChild.Click += new System.EventHandler(this.btnSelectChild_Click);
            // 
            // chkExportChecked
            // 
            this.chkExportChecked.AutoSize = true;
            this.chkExportChecked.Checked = true;
            this.chkExportChecked.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportChecked.Location = new System.Drawing.Point(572, 17);
            this.chkExportChecked.Name = "chkExportChecked";
            this.chkExportChecked.Size = new System.Drawing.Size(96, 16);
            this.chkExportChecked.TabIndex = 20;
            this.chkExportChecked.Text = "导出勾选记录";
            this.chkExportChecked.UseVisualStyleBackColor = true;
            // 
            // chkSplitFile
            // 
            this.chkSplitFile.AutoSize = true;
            this.chkSplitFile.Checked = true;
            this.chkSplitFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSplitFile.Location = new System.Drawing.Point(586, 267);
            this.chkSplitFile.Name = "chkSplitFile";
            this.chkSplitFile.Size = new System.Drawing.Size(72, 16);
            this.chkSplitFile.TabIndex = 21;
            this.chkSplitFile.Text = "分割文件";
            this.chkSplitFile.UseVisualStyleBackColor = true;
            this.chkSplitFile.CheckedChanged += new System.EventHandler(this.chkSplitFile_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(572, 622);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MultiOutFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 660);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cboCompare);
            this.Controls.Add(this.cboFormat);
            this.Controls.Add(this.chkSplitFile);
            this.Controls.Add(this.chkExportChecked);
            this.Controls.Add(this.btnSelectChild);
            this.Controls.Add(this.btnInvert);
            this.Controls.Add(this.btnSelectParent);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.cboEmpty);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.rbText);
            this.Controls.Add(this.rbValue);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tlMain);
            this.Controls.Add(this.btnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiOutFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择属性进行批量导出";
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
