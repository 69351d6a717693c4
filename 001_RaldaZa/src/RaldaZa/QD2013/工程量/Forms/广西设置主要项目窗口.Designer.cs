namespace RaldaZa.QD2013.工程量.Forms
{
    partial class 广西设置主要项目窗口
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTopCount = new System.Windows.Forms.Button();
            this.btnProportion = new System.Windows.Forms.Button();
            this.btnLimit = new System.Windows.Forms.Button();
            this.cbxTopCount = new System.Windows.Forms.ComboBox();
            this.cbxProejctProportion = new System.Windows.Forms.ComboBox();
            this.textEdit1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tlMain = new RaldaZa.UIControl.cxTreeList();
            this.colBH = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDW = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colZyxm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(817, 24);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(809, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "分部分项";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(809, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "措施项目";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Location = new System.Drawing.Point(341, 558);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 28);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "清除主要项目";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(479, 558);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "设置主要项目";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(616, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTopCount
            // 
            this.btnTopCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnTopCount.Location = new System.Drawing.Point(18, 512);
            this.btnTopCount.Name = "btnTopCount";
            this.btnTopCount.Size = new System.Drawing.Size(100, 26);
            this.btnTopCount.TabIndex = 6;
            this.btnTopCount.Text = "按项数选取";
            this.btnTopCount.UseVisualStyleBackColor = true;
            this.btnTopCount.Click += new System.EventHandler(this.btnTopCount_Click);
            // 
            // btnProportion
            // 
            this.btnProportion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnProportion.Location = new System.Drawing.Point(288, 512);
            this.btnProportion.Name = "btnProportion";
            this.btnProportion.Size = new System.Drawing.Size(125, 26);
            this.btnProportion.TabIndex = 7;
            this.btnProportion.Text = "按占比选取";
            this.btnProportion.UseVisualStyleBackColor = true;
            this.btnProportion.Click += new System.EventHandler(this.btnProportion_Click);
            // 
            // btnLimit
            // 
            this.btnLimit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnLimit.Location = new System.Drawing.Point(594, 512);
            this.btnLimit.Name = "btnLimit";
            this.btnLimit.Size = new System.Drawing.Size(90, 26);
            this.btnLimit.TabIndex = 8;
            this.btnLimit.Text = "按金额选取";
            this.btnLimit.UseVisualStyleBackColor = true;
            this.btnLimit.Click += new System.EventHandler(this.btnLimit_Click);
            // 
            // cbxTopCount
            // 
            this.cbxTopCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cbxTopCount.FormattingEnabled = true;
            this.cbxTopCount.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "100"});
            this.cbxTopCount.Location = new System.Drawing.Point(122, 515);
            this.cbxTopCount.Name = "cbxTopCount";
            this.cbxTopCount.Size = new System.Drawing.Size(69, 20);
            this.cbxTopCount.TabIndex = 9;
            this.cbxTopCount.Text = "5";
            // 
            // cbxProejctProportion
            // 
            this.cbxProejctProportion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cbxProejctProportion.FormattingEnabled = true;
            this.cbxProejctProportion.Items.AddRange(new object[] {
            "1%",
            "2%",
            "3%",
            "4%",
            "5%",
            "6%",
            "7%",
            "8%",
            "9%"});
            this.cbxProejctProportion.Location = new System.Drawing.Point(417, 515);
            this.cbxProejctProportion.Name = "cbxProejctProportion";
            this.cbxProejctProportion.Size = new System.Drawing.Size(73, 20);
            this.cbxProejctProportion.TabIndex = 10;
            this.cbxProejctProportion.Text = "3%";
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit1.Location = new System.Drawing.Point(688, 514);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(72, 21);
            this.textEdit1.TabIndex = 11;
            this.textEdit1.Text = "10000";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 518);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "项";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(496, 518);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "以上项目";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(766, 518);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "元";
            // 
            // tlMain
            // 
            this.tlMain.AllowAutoBestFitRows = false;
            this.tlMain.AllowCustomDrawColumnHeader = false;
            this.tlMain.AllowCustomDrawIndicatorImage = false;
            this.tlMain.AllowCustomDrawIndicatorText = true;
            this.tlMain.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tlMain.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tlMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMain.AppearancePrint.Row.Options.UseTextOptions = true;
            this.tlMain.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tlMain.BandPanelRowHeight = 18;
            this.tlMain.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMain.ChangeEditStateOnColHeaderClick = false;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colBH,
            this.colMC,
            this.colDW,
            this.colHJ,
            this.colZyxm});
            this.tlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMain.CustomColorDictionary = null;
            this.tlMain.CustomCursorOfColumnButton = true;
            this.tlMain.CustomCursorOfRowIndicator = true;
            this.tlMain.CustomDrawTreeLine = true;
            this.tlMain.CustomNodeIndicator = true;
            this.tlMain.DataSourcePlus = null;
            this.tlMain.DecimalsColumns = null;
            this.tlMain.FixedColCaption = "序号";
            this.tlMain.FixedNodeCellLine = true;
            this.tlMain.HideButtonWhenEmptyItems = false;
            this.tlMain.IndicatorWidth = 18;
            this.tlMain.KeepAutoControlColumnVisible = false;
            this.tlMain.LayoutName = null;
            this.tlMain.Location = new System.Drawing.Point(12, 34);
            this.tlMain.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.OnCustomDoubleClick = null;
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.ShowToolTips = false;
            this.tlMain.OptionsCustomization.AllowBandMoving = false;
            this.tlMain.OptionsCustomization.AllowColumnMoving = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.KeepSelectedOnClick = false;
            this.tlMain.OptionsSelection.UseIndicatorForSelection = true;
            this.tlMain.OptionsView.AutoWidth = false;
            this.tlMain.OptionsView.ShowFirstLines = false;
            this.tlMain.OptionsView.ShowIndicator = false;
            this.tlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.tlMain.RowHeight = 26;
            this.tlMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlMain.Size = new System.Drawing.Size(813, 462);
            this.tlMain.TabIndex = 15;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colBH
            // 
            this.colBH.AppearanceCell.Options.UseTextOptions = true;
            this.colBH.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBH.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBH.AppearanceHeader.Options.UseTextOptions = true;
            this.colBH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBH.Caption = "编号";
            this.colBH.FieldName = "BH";
            this.colBH.MaxWidth = 900;
            this.colBH.Name = "colBH";
            this.colBH.OptionsColumn.AllowEdit = false;
            this.colBH.OptionsColumn.AllowMove = false;
            this.colBH.OptionsColumn.AllowSort = false;
            this.colBH.OptionsFilter.AllowAutoFilter = false;
            this.colBH.OptionsFilter.AllowFilter = false;
            this.colBH.Visible = true;
            this.colBH.VisibleIndex = 0;
            this.colBH.Width = 152;
            // 
            // colMC
            // 
            this.colMC.AppearanceCell.Options.UseTextOptions = true;
            this.colMC.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMC.Caption = "名称";
            this.colMC.FieldName = "MC";
            this.colMC.Name = "colMC";
            this.colMC.OptionsColumn.AllowEdit = false;
            this.colMC.OptionsColumn.AllowMove = false;
            this.colMC.OptionsColumn.AllowSort = false;
            this.colMC.OptionsFilter.AllowAutoFilter = false;
            this.colMC.OptionsFilter.AllowFilter = false;
            this.colMC.Visible = true;
            this.colMC.VisibleIndex = 1;
            this.colMC.Width = 226;
            // 
            // colDW
            // 
            this.colDW.AppearanceCell.Options.UseTextOptions = true;
            this.colDW.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colDW.AppearanceHeader.Options.UseTextOptions = true;
            this.colDW.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDW.Caption = "单位";
            this.colDW.FieldName = "DW";
            this.colDW.MaxWidth = 500;
            this.colDW.Name = "colDW";
            this.colDW.OptionsColumn.AllowEdit = false;
            this.colDW.OptionsColumn.AllowMove = false;
            this.colDW.OptionsColumn.AllowSort = false;
            this.colDW.OptionsFilter.AllowAutoFilter = false;
            this.colDW.OptionsFilter.AllowFilter = false;
            this.colDW.Visible = true;
            this.colDW.VisibleIndex = 2;
            this.colDW.Width = 82;
            // 
            // colHJ
            // 
            this.colHJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colHJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHJ.Caption = "合价";
            this.colHJ.FieldName = "HJ";
            this.colHJ.Name = "colHJ";
            this.colHJ.OptionsColumn.AllowEdit = false;
            this.colHJ.OptionsColumn.AllowMove = false;
            this.colHJ.OptionsColumn.AllowSort = false;
            this.colHJ.OptionsFilter.AllowAutoFilter = false;
            this.colHJ.OptionsFilter.AllowFilter = false;
            this.colHJ.Visible = true;
            this.colHJ.VisibleIndex = 3;
            this.colHJ.Width = 129;
            // 
            // colZyxm
            // 
            this.colZyxm.AppearanceHeader.Options.UseTextOptions = true;
            this.colZyxm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZyxm.Caption = "主要项目";
            this.colZyxm.FieldName = "Zyxm";
            this.colZyxm.Name = "colZyxm";
            this.colZyxm.OptionsColumn.AllowEdit = false;
            this.colZyxm.OptionsColumn.AllowMove = false;
            this.colZyxm.OptionsColumn.AllowSort = false;
            this.colZyxm.OptionsFilter.AllowAutoFilter = false;
            this.colZyxm.OptionsFilter.AllowFilter = false;
            this.colZyxm.Visible = true;
            this.colZyxm.VisibleIndex = 4;
            this.colZyxm.Width = 137;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.RadioGroupIndex = 1;
            // 
            // 广西设置主要项目窗口
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 600);
            this.Controls.Add(this.tlMain);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.cbxProejctProportion);
            this.Controls.Add(this.cbxTopCount);
            this.Controls.Add(this.btnLimit);
            this.Controls.Add(this.btnProportion);
            this.Controls.Add(this.btnTopCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.tabControl1);
            this.Name = "广西设置主要项目窗口";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置主要项目";
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTopCount;
        private System.Windows.Forms.Button btnProportion;
        private System.Windows.Forms.Button btnLimit;
        private System.Windows.Forms.ComboBox cbxTopCount;
        private System.Windows.Forms.ComboBox cbxProejctProportion;
        private System.Windows.Forms.TextBox textEdit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public RaldaZa.UIControl.cxTreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBH;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDW;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHJ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colZyxm;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
