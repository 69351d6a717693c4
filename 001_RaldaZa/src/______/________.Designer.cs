namespace 总承包服务费
{
    public partial class 总承包服务费窗体 : RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, IBaseZcbfwfFormExpansion, RaldaZa.QD2013.QdViewShare.Common.ISysVarPopup
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(总承包服务费窗体));
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tlZcbfwfDetail = new RaldaZa.UIControl.cxTreeList();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.treeListBand5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand9 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand10 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand11 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand12 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.treeListBand13 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand14 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand15 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand16 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlZcbfwfDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPopupContainerEdit)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244944);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245086);
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244728);
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244778);
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244828);
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(333084);
            // 
            // repositoryItemTextEdit7
            // 
            this.repositoryItemTextEdit7.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(333134);
            // 
            // repositoryItemTextEdit8
            // 
            this.repositoryItemTextEdit8.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(333184);
            // 
            // repositoryItemTextEdit9
            // 
            this.repositoryItemTextEdit9.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(333234);
            // 
            // repositoryItemTextEdit10
            // 
            this.repositoryItemTextEdit10.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(332876);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
            this.panel1.Size = new System.Drawing.Size(1467, 436);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tlZcbfwfDetail);
            this.panel2.Controls.Add(this.toolStrip);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139634);
            this.panel2.Size = new System.Drawing.Size(1467, 436);
            this.panel2.TabIndex = 1;
            // 
            // tlZcbfwfDetail
            // 
            SetAllowAutoBestFitRows(this.tlZcbfwfDetail, false);
            SetAllowCustomDrawColumnHeader(this.tlZcbfwfDetail, true);
            SetAllowCustomDrawIndicatorImage(this.tlZcbfwfDetail, false);
            SetAllowCustomDrawIndicatorText(this.tlZcbfwfDetail, true);
            this.tlZcbfwfDetail.Appearance.BandPanel.Font = new System.Drawing.Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(150404), 9F, System.Drawing.FontStyle.Bold);
            this.tlZcbfwfDetail.Appearance.BandPanel.Options.UseFont = true;
            this.tlZcbfwfDetail.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlZcbfwfDetail.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlZcbfwfDetail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlZcbfwfDetail.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlZcbfwfDetail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlZcbfwfDetail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlZcbfwfDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlZcbfwfDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlZcbfwfDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlZcbfwfDetail.Appearance.HorzLine.BackColor = GetSilverColor();
            this.tlZcbfwfDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlZcbfwfDetail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlZcbfwfDetail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlZcbfwfDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlZcbfwfDetail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlZcbfwfDetail.Appearance.VertLine.BackColor = GetSilverColor();
            this.tlZcbfwfDetail.Appearance.VertLine.Options.UseBackColor = true;
            this.tlZcbfwfDetail.BandPanelRowHeight = 18;
            this.tlZcbfwfDetail.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1,
            this.treeListBand2,
            this.treeListBand3,
            this.treeListBand4,
            this.treeListBand5,
            this.treeListBand10,
            this.treeListBand14,
            this.treeListBand15,
            this.treeListBand16});
            this.tlZcbfwfDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            SetCellState(this.tlZcbfwfDetail, RaldaZa.UIControl.TreeCellState.tcsBrowse);
            SetChangeEditStateOnColHeaderClick(this.tlZcbfwfDetail, false);
            this.tlZcbfwfDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn2,
            this.treeListColumn11,
            this.treeListColumn14,
            this.treeListColumn12,
            this.treeListColumn13});
            this.tlZcbfwfDetail.Cursor = System.Windows.Forms.Cursors.Default;
            SetCustomColorDictionary(this.tlZcbfwfDetail, null);
            SetCustomCursorOfColumnButton(this.tlZcbfwfDetail, true);
            SetCustomCursorOfRowIndicator(this.tlZcbfwfDetail, true);
            SetCustomDrawTreeLine(this.tlZcbfwfDetail, true);
            SetCustomNodeIndicator(this.tlZcbfwfDetail, true);
            SetDataSourcePlus(this.tlZcbfwfDetail, null);
            SetDecimalsColumns(this.tlZcbfwfDetail, null);
            this.tlZcbfwfDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            SetFixedColCaption(this.tlZcbfwfDetail, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026));
            SetFixedNodeCellLine(this.tlZcbfwfDetail, true);
            SetHideButtonWhenEmptyItems(this.tlZcbfwfDetail, false);
            SetIndicatorWidth(this.tlZcbfwfDetail, 50);
            SetKeepAutoControlColumnVisible(this.tlZcbfwfDetail, false);
            SetLayoutName(this.tlZcbfwfDetail, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976));
            this.tlZcbfwfDetail.Location = new System.Drawing.Point(0, 25);
            this.tlZcbfwfDetail.LookAndFeel.SkinName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245206);
            this.tlZcbfwfDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlZcbfwfDetail.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579068);
            SetOnCustomDoubleClick(this.tlZcbfwfDetail, null);
            this.tlZcbfwfDetail.OnGetNodeValue = null;
            this.tlZcbfwfDetail.OnSetNodeValue = null;
            SetAllowExpandOnDblClick(this.tlZcbfwfDetail.OptionsBehavior, false);
            this.tlZcbfwfDetail.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            SetResizeNodes(this.tlZcbfwfDetail.OptionsBehavior, false);
            SetAllowBandMoving(GetOptionsCustomization(this.tlZcbfwfDetail), false);
            SetAllowColumnMoving(GetOptionsCustomization(this.tlZcbfwfDetail), false);
            SetEnableColumnMenu(GetOptionsMenu(this.tlZcbfwfDetail), false);
            SetEnableAppearanceFocusedCell(GetOptionsSelection(this.tlZcbfwfDetail), false);
            SetKeepSelectedOnClick(GetOptionsSelection(this.tlZcbfwfDetail), false);
            SetMultiSelect(GetOptionsSelection(this.tlZcbfwfDetail), true);
            SetUseIndicatorForSelection(GetOptionsSelection(this.tlZcbfwfDetail), true);
            SetAutoWidth(GetOptionsView(this.tlZcbfwfDetail), false);
            SetShowColumns(GetOptionsView(this.tlZcbfwfDetail), false);
            SetShowFirstLines(GetOptionsView(this.tlZcbfwfDetail), false);
            this.tlZcbfwfDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riPopupContainerEdit,
            this.repositoryItemComboBox1});
            this.tlZcbfwfDetail.RowHeight = 24;
            this.tlZcbfwfDetail.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlZcbfwfDetail.Size = new System.Drawing.Size(1467, 411);
            this.tlZcbfwfDetail.TabIndex = 1;
            this.tlZcbfwfDetail.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlZcbfwfDetail.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.cxTreeList3_CustomDrawNodeCell);
            this.tlZcbfwfDetail.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlZcbfwfDetail_ShowingEditor);
            this.tlZcbfwfDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cxTreeList3_KeyDown);
            // 
            // treeListBand1
            // 
            this.treeListBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand1.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502);
            this.treeListBand1.Columns.Add(this.treeListColumn1);
            this.treeListBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245266);
            this.treeListBand1.OptionsBand.FixedWidth = true;
            this.treeListBand1.Width = 288;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502);
            this.treeListColumn1.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502);
            this.treeListColumn1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502);
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 288;
            // 
            // treeListBand2
            // 
            this.treeListBand2.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand2.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512434);
            this.treeListBand2.Columns.Add(this.treeListColumn2);
            this.treeListBand2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247244);
            this.treeListBand2.OptionsBand.FixedWidth = true;
            this.treeListBand2.Width = 78;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512434);
            this.treeListColumn2.ColumnEdit = this.repositoryItemTextEdit8;
            this.treeListColumn2.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269248);
            this.treeListColumn2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512434);
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 78;
            // 
            // treeListBand3
            // 
            this.treeListBand3.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand3.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand3.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277114);
            this.treeListBand3.Columns.Add(this.treeListColumn3);
            this.treeListBand3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245342);
            this.treeListBand3.OptionsBand.FixedWidth = true;
            this.treeListBand3.Width = 163;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn3.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277114);
            this.treeListColumn3.ColumnEdit = this.repositoryItemTextEdit2;
            this.treeListColumn3.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579100);
            this.treeListColumn3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277114);
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 163;
            // 
            // treeListBand4
            // 
            this.treeListBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand4.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246748);
            this.treeListBand4.Columns.Add(this.treeListColumn4);
            this.treeListBand4.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247340);
            this.treeListBand4.OptionsBand.FixedWidth = true;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246748);
            this.treeListColumn4.ColumnEdit = this.repositoryItemComboBox1;
            this.treeListColumn4.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579112);
            this.treeListColumn4.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246748);
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269410),
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269424),
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269440),
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592)});
            this.repositoryItemComboBox1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380578);
            // 
            // treeListBand5
            // 
            this.treeListBand5.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand5.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand5.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand6,
            this.treeListBand7,
            this.treeListBand8,
            this.treeListBand9});
            this.treeListBand5.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229560);
            this.treeListBand5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245956);
            this.treeListBand5.OptionsBand.FixedWidth = true;
            this.treeListBand5.Width = 458;
            // 
            // treeListBand6
            // 
            this.treeListBand6.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand6.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand6.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(342626);
            this.treeListBand6.Columns.Add(this.treeListColumn5);
            this.treeListBand6.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245994);
            this.treeListBand6.OptionsBand.FixedWidth = true;
            this.treeListBand6.Width = 91;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn5.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn5.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(342626);
            this.treeListColumn5.ColumnEdit = this.repositoryItemTextEdit3;
            this.treeListColumn5.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578138);
            this.treeListColumn5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579132);
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 91;
            // 
            // treeListBand7
            // 
            this.treeListBand7.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand7.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand7.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand7.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341766);
            this.treeListBand7.Columns.Add(this.treeListColumn6);
            this.treeListBand7.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247074);
            this.treeListBand7.OptionsBand.FixedWidth = true;
            this.treeListBand7.Width = 191;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn6.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn6.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341766);
            this.treeListColumn6.ColumnEdit = this.repositoryItemTextEdit4;
            this.treeListColumn6.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578150);
            this.treeListColumn6.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579144);
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            this.treeListColumn6.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 191;
            // 
            // treeListBand8
            // 
            this.treeListBand8.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand8.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand8.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand8.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512434);
            this.treeListBand8.Columns.Add(this.treeListColumn7);
            this.treeListBand8.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247104);
            this.treeListBand8.OptionsBand.FixedWidth = true;
            this.treeListBand8.Width = 93;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn7.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn7.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512434);
            this.treeListColumn7.ColumnEdit = this.repositoryItemTextEdit5;
            this.treeListColumn7.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(321836);
            this.treeListColumn7.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579160);
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            this.treeListColumn7.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            this.treeListColumn7.Width = 93;
            // 
            // treeListBand9
            // 
            this.treeListBand9.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand9.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand9.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand9.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986);
            this.treeListBand9.Columns.Add(this.treeListColumn8);
            this.treeListBand9.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247152);
            this.treeListBand9.Width = 83;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn8.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn8.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn8.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986);
            this.treeListColumn8.ColumnEdit = this.repositoryItemTextEdit6;
            this.treeListColumn8.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522536);
            this.treeListColumn8.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578920);
            this.treeListColumn8.OptionsColumn.AllowSort = false;
            this.treeListColumn8.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            this.treeListColumn8.Width = 83;
            // 
            // treeListBand10
            // 
            this.treeListBand10.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand10.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand10.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand10.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand11,
            this.treeListBand12,
            this.treeListBand13});
            this.treeListBand10.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(472624);
            this.treeListBand10.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247182);
            this.treeListBand10.OptionsBand.FixedWidth = true;
            this.treeListBand10.Width = 365;
            // 
            // treeListBand11
            // 
            this.treeListBand11.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand11.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand11.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand11.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(342626);
            this.treeListBand11.Columns.Add(this.treeListColumn9);
            this.treeListBand11.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247468);
            this.treeListBand11.OptionsBand.FixedWidth = true;
            this.treeListBand11.Width = 91;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn9.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn9.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn9.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(342626);
            this.treeListColumn9.ColumnEdit = this.repositoryItemTextEdit7;
            this.treeListColumn9.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233144);
            this.treeListColumn9.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408);
            this.treeListColumn9.OptionsColumn.AllowSort = false;
            this.treeListColumn9.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 8;
            this.treeListColumn9.Width = 91;
            // 
            // treeListBand12
            // 
            this.treeListBand12.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand12.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand12.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand12.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341766);
            this.treeListBand12.Columns.Add(this.treeListColumn10);
            this.treeListBand12.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247212);
            this.treeListBand12.OptionsBand.FixedWidth = true;
            this.treeListBand12.Width = 191;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn10.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn10.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn10.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn10.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341766);
            this.treeListColumn10.ColumnEdit = this.riPopupContainerEdit;
            this.treeListColumn10.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(240234);
            this.treeListColumn10.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341766);
            this.treeListColumn10.OptionsColumn.AllowSort = false;
            this.treeListColumn10.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn10.Visible = true;
            this.treeListColumn10.VisibleIndex = 9;
            this.treeListColumn10.Width = 191;
            // 
            // riPopupContainerEdit
            // 
            this.riPopupContainerEdit.AutoHeight = false;
            this.riPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riPopupContainerEdit.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380560);
            this.riPopupContainerEdit.PopupSizeable = false;
            this.riPopupContainerEdit.ShowPopupCloseButton = false;
            this.riPopupContainerEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // treeListBand13
            // 
            this.treeListBand13.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand13.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand13.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand13.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand13.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986);
            this.treeListBand13.Columns.Add(this.treeListColumn11);
            this.treeListBand13.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247276);
            this.treeListBand13.Width = 83;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn11.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn11.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn11.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn11.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986);
            this.treeListColumn11.ColumnEdit = this.repositoryItemTextEdit9;
            this.treeListColumn11.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248198);
            this.treeListColumn11.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986);
            this.treeListColumn11.OptionsColumn.AllowSort = false;
            this.treeListColumn11.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 10;
            this.treeListColumn11.Width = 83;
            // 
            // treeListBand14
            // 
            this.treeListBand14.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579176);
            this.treeListBand14.Columns.Add(this.treeListColumn12);
            this.treeListBand14.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247372);
            this.treeListBand14.Width = 109;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(512418);
            this.treeListColumn12.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522442);
            this.treeListColumn12.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245296);
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 11;
            this.treeListColumn12.Width = 109;
            // 
            // treeListBand15
            // 
            this.treeListBand15.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578190);
            this.treeListBand15.Columns.Add(this.treeListColumn13);
            this.treeListBand15.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247404);
            this.treeListBand15.Width = 83;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578190);
            this.treeListColumn13.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522428);
            this.treeListColumn13.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245372);
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 12;
            this.treeListColumn13.Width = 83;
            // 
            // treeListBand16
            // 
            this.treeListBand16.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand16.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand16.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand16.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand16.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082);
            this.treeListBand16.Columns.Add(this.treeListColumn14);
            this.treeListBand16.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247308);
            this.treeListBand16.Width = 57;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn14.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn14.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn14.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn14.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn14.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082);
            this.treeListColumn14.ColumnEdit = this.repositoryItemTextEdit10;
            this.treeListColumn14.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165490);
            this.treeListColumn14.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082);
            this.treeListColumn14.OptionsColumn.AllowSort = false;
            this.treeListColumn14.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 13;
            this.treeListColumn14.Width = 57;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripButton5});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246102);
            this.toolStrip.Size = new System.Drawing.Size(1467, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246102);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516328))));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516362);
            this.toolStripButton1.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton1.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579198);
            this.toolStripButton1.ToolTipText = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(261632);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578226))));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578276);
            this.toolStripButton2.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton2.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579218);
            this.toolStripButton2.ToolTipText = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(524428);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516384))));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516424);
            this.toolStripButton3.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton3.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579242);
            this.toolStripButton3.ToolTipText = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(261640);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(570330))));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(570370);
            this.toolStripButton4.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton4.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579262);
            this.toolStripButton4.ToolTipText = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(326396);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246324);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578378))));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578434);
            this.toolStripButton5.Size = new System.Drawing.Size(84, 22);
            this.toolStripButton5.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579282);
            this.toolStripButton5.ToolTipText = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(525788);
            // 
            // 总承包服务费窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1467, 436);
            this.Controls.Add(this.panel1);
            this.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579310);
            this.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579310);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlZcbfwfDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPopupContainerEdit)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
