namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class MatchRationSelectForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.tlItems = new RaldaZa.UIControl.cxTreeListPlus();
            this.tlbColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlbColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reciMatchState = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.reciMaterialName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.reciMaterialMemo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.reciQuotaNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.reciMaterialUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.checkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.comboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.reciMatchStateColumnBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialMemoColumnBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tlbBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciQuotaNumberColumnBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tlbBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tlbBand5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialNameColumnBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialMemoColumnBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMatchStateColumnBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tlbBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialUnitColumnBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialUnitColumnBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciQuotaNumberColumnBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tlbBand3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.reciMaterialMemoColumnBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            ((System.ComponentModel.ISupportInitialize)(this.tlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMatchState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciQuotaNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(525, 327);
            this.btnCancel.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139650);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139672);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(422, 327);
            this.btnSelect.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139680);
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(400802);
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // tlItems
            // 
            this.tlItems.AllowDrop = true;
            this.tlItems.AllowEditNode = false;
            this.tlItems.AllowMoveNode = false;
            this.tlItems.AllowSelectAll = true;
            this.tlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlItems.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.tlItems.Appearance.Empty.Options.UseBackColor = true;
            this.tlItems.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.tlItems.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.tlItems.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(229, 234, 237);
            this.tlItems.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.FilterPanel.Options.UseBackColor = true;
            this.tlItems.Appearance.FilterPanel.Options.UseForeColor = true;
            this.tlItems.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.tlItems.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlItems.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlItems.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlItems.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlItems.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(229, 234, 237);
            this.tlItems.Appearance.FooterPanel.BorderColor = System.Drawing.Color.White;
            this.tlItems.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tlItems.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlItems.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlItems.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlItems.Appearance.GroupButton.BackColor = System.Drawing.Color.Silver;
            this.tlItems.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlItems.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlItems.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
            this.tlItems.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
            this.tlItems.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.tlItems.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.tlItems.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.tlItems.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(81, 109, 158);
            this.tlItems.Appearance.HeaderPanelBackground.BorderColor = System.Drawing.Color.FromArgb(81, 109, 158);
            this.tlItems.Appearance.HeaderPanelBackground.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this.tlItems.Appearance.HeaderPanelBackground.Options.UseBorderColor = true;
            this.tlItems.Appearance.HeaderPanelBackground.Options.UseForeColor = true;
            this.tlItems.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(128, 153, 195);
            this.tlItems.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlItems.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
            this.tlItems.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlItems.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(249, 251, 252);
            this.tlItems.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.OddRow.Options.UseBackColor = true;
            this.tlItems.Appearance.OddRow.Options.UseForeColor = true;
            this.tlItems.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(251, 250, 248);
            this.tlItems.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(57, 87, 138);
            this.tlItems.Appearance.Preview.Options.UseBackColor = true;
            this.tlItems.Appearance.Preview.Options.UseFont = true;
            this.tlItems.Appearance.Preview.Options.UseForeColor = true;
            this.tlItems.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(249, 251, 252);
            this.tlItems.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.Row.Options.UseBackColor = true;
            this.tlItems.Appearance.Row.Options.UseForeColor = true;
            this.tlItems.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlItems.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlItems.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlItems.Appearance.TreeLine.BackColor = System.Drawing.Color.Gray;
            this.tlItems.Appearance.TreeLine.Options.UseBackColor = true;
            this.tlItems.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(167, 178, 185);
            this.tlItems.Appearance.VertLine.Options.UseBackColor = true;
            this.tlItems.BandPanelRowHeight = 16;
            this.tlItems.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.reciMatchStateColumnBand,
            this.reciMaterialMemoColumnBand,
            this.tlbBand4,
            this.reciQuotaNumberColumnBand,
            this.tlbBand1,
            this.tlbBand5,
            this.reciMaterialNameColumnBand,
            this.reciMaterialMemoColumnBand1,
            this.reciMatchStateColumnBand1,
            this.tlbBand2,
            this.reciMaterialUnitColumnBand,
            this.reciMaterialUnitColumnBand1,
            this.reciQuotaNumberColumnBand1,
            this.tlbBand3,
            this.reciMaterialMemoColumnBand2});
            this.tlItems.BestFitMaxNodeCount = 0;
            this.tlItems.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlItems.ClickToEdit = true;
            this.tlItems.ColumnPanelRowHeight = 30;
            this.tlItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlbColumn1,
            this.tlbColumn2,
            this.bandColumn1,
            this.bandColumn2,
            this.bandColumn3});
            this.tlItems.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlItems.CustomDataSource = null;
            this.tlItems.CustomDrawBand = true;
            this.tlItems.CustomDrawColumn = true;
            this.tlItems.CustomDrawNode = true;
            this.tlItems.CustomizationFormBounds = new System.Drawing.Rectangle(377, 172, 222, 279);
            this.tlItems.CutCopyPasteEnabled = true;
            this.tlItems.DataSource = null;
            this.tlItems.DateFormat = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340218);
            this.tlItems.DecimalDigits = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026);
            this.tlItems.FirstDrawFocusRectanger = true;
            this.tlItems.Font = new System.Drawing.Font(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(376), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlItems.FooterPanelHeight = 18;
            this.tlItems.HighlightFocusedNode = false;
            this.tlItems.IndicatorWidth = 40;
            this.tlItems.KeepNodeState = false;
            this.tlItems.KeyFieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246864);
            this.tlItems.Location = new System.Drawing.Point(2, 1);
            this.tlItems.LookAndFeel.SkinName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245206);
            this.tlItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlItems.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(353426);
            this.tlItems.OnGetNodeDisplayValue = null;
            this.tlItems.OnGetNodeValue = null;
            this.tlItems.OnSetNodeValue = null;
            this.tlItems.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlItems.OptionsBehavior.AutoPopulateColumns = false;
            this.tlItems.OptionsBehavior.EnableFiltering = false;
            this.tlItems.OptionsBehavior.ResizeNodes = false;
            this.tlItems.OptionsCustomization.AllowFilter = false;
            this.tlItems.OptionsMenu.EnableColumnMenu = false;
            this.tlItems.OptionsNavigation.EnterMovesNextColumn = true;
            this.tlItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlItems.OptionsSelection.MultiSelect = true;
            this.tlItems.OptionsView.ShowHorzLines = false;
            this.tlItems.OptionsView.ShowIndicator = false;
            this.tlItems.OptionsView.ShowVertLines = false;
            this.tlItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reciMatchState,
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemMemoEdit1,
            this.reciMaterialName,
            this.reciMaterialMemo,
            this.reciQuotaNumber,
            this.reciMaterialUnit,
            this.checkEdit1,
            this.checkEdit2,
            this.comboBox1});
            this.tlItems.RowHeight = 18;
            this.tlItems.Size = new System.Drawing.Size(641, 320);
            this.tlItems.TabIndex = 2;
            this.tlItems.TreeLevelWidth = 12;
            this.tlItems.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlItems.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.customDrawClComputeField);
            this.tlItems.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlItems_ShowingEditor);
            this.tlItems.BandWidthChanged += new DevExpress.XtraTreeList.BandEventHandler(this.tlItems_BandWidthChanged);
            this.tlItems.ColumnChanged += new System.EventHandler(this.tlItems_ColumnChanged);
            // 
            // tlbColumn1
            // 
            this.tlbColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.tlbColumn1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tlbColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbColumn1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbColumn1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293912);
            this.tlbColumn1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167494);
            this.tlbColumn1.MinWidth = 55;
            this.tlbColumn1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245296);
            this.tlbColumn1.OptionsColumn.AllowEdit = false;
            this.tlbColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.tlbColumn1.Visible = true;
            this.tlbColumn1.VisibleIndex = 0;
            this.tlbColumn1.Width = 120;
            // 
            // tlbColumn2
            // 
            this.tlbColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.tlbColumn2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tlbColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbColumn2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbColumn2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502);
            this.tlbColumn2.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502);
            this.tlbColumn2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245832);
            this.tlbColumn2.OptionsColumn.AllowEdit = false;
            this.tlbColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.tlbColumn2.Visible = true;
            this.tlbColumn2.VisibleIndex = 1;
            this.tlbColumn2.Width = 224;
            // 
            // bandColumn1
            // 
            this.bandColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.bandColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandColumn1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandColumn1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandColumn1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092);
            this.bandColumn1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704);
            this.bandColumn1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246024);
            this.bandColumn1.OptionsColumn.AllowEdit = false;
            this.bandColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.bandColumn1.Visible = true;
            this.bandColumn1.VisibleIndex = 2;
            this.bandColumn1.Width = 47;
            // 
            // bandColumn2
            // 
            this.bandColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.bandColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandColumn2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandColumn2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandColumn2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830);
            this.bandColumn2.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181454);
            this.bandColumn2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337258);
            this.bandColumn2.OptionsColumn.AllowEdit = false;
            this.bandColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.bandColumn2.Visible = true;
            this.bandColumn2.VisibleIndex = 3;
            this.bandColumn2.Width = 73;
            // 
            // bandColumn3
            // 
            this.bandColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.bandColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bandColumn3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandColumn3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bandColumn3.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246748);
            this.bandColumn3.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193078);
            this.bandColumn3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337690);
            this.bandColumn3.OptionsColumn.AllowEdit = false;
            this.bandColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.bandColumn3.Visible = true;
            this.bandColumn3.VisibleIndex = 4;
            this.bandColumn3.Width = 120;
            // 
            // reciMatchState
            // 
            this.reciMatchState.AutoHeight = false;
            this.reciMatchState.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340610);
            this.reciMatchState.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254476);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340654);
            this.repositoryItemCheckEdit1.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340698);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.repositoryItemComboBox1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340556);
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AutoHeight = false;
            this.repositoryItemMemoEdit1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337330);
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.repositoryItemMemoEdit1.WordWrap = true;
            // 
            // reciMaterialName
            // 
            this.reciMaterialName.AutoHeight = false;
            this.reciMaterialName.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340314);
            this.reciMaterialName.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340358);
            // 
            // reciMaterialMemo
            // 
            this.reciMaterialMemo.Appearance.Options.UseFont = true;
            this.reciMaterialMemo.AutoHeight = false;
            this.reciMaterialMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reciMaterialMemo.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340730);
            this.reciMaterialMemo.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704);
            // 
            // reciQuotaNumber
            // 
            this.reciQuotaNumber.AutoHeight = false;
            this.reciQuotaNumber.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340760);
            this.reciQuotaNumber.ReadOnly = true;
            // 
            // reciMaterialUnit
            // 
            this.reciMaterialUnit.AutoHeight = false;
            this.reciMaterialUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reciMaterialUnit.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340776);
            // 
            // checkEdit1
            // 
            this.checkEdit1.AutoHeight = false;
            this.checkEdit1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340788);
            this.checkEdit1.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340826);
            // 
            // checkEdit2
            // 
            this.checkEdit2.AutoHeight = false;
            this.checkEdit2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340840);
            this.checkEdit2.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340876);
            // 
            // comboBox1
            // 
            this.comboBox1.AutoHeight = false;
            this.comboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox1.Items.AddRange(new object[] {
            "",
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253230),
            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253266)});
            this.comboBox1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340888);
            this.comboBox1.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340924);
            // 
            // reciMatchStateColumnBand
            // 
            this.reciMatchStateColumnBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMatchStateColumnBand.AppearanceHeader.Options.UseForeColor = true;
            this.reciMatchStateColumnBand.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMatchStateColumnBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMatchStateColumnBand.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMatchStateColumnBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMatchStateColumnBand.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293912);
            this.reciMatchStateColumnBand.Columns.Add(this.tlbColumn1);
            this.reciMatchStateColumnBand.MinWidth = 55;
            this.reciMatchStateColumnBand.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245266);
            this.reciMatchStateColumnBand.OptionsBand.FixedWidth = true;
            this.reciMatchStateColumnBand.Width = 120;
            // 
            // reciMaterialMemoColumnBand
            // 
            this.reciMaterialMemoColumnBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialMemoColumnBand.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialMemoColumnBand.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialMemoColumnBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialMemoColumnBand.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialMemoColumnBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialMemoColumnBand.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502);
            this.reciMaterialMemoColumnBand.Columns.Add(this.tlbColumn2);
            this.reciMaterialMemoColumnBand.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245956);
            this.reciMaterialMemoColumnBand.OptionsBand.FixedWidth = true;
            this.reciMaterialMemoColumnBand.Width = 224;
            // 
            // tlbBand4
            // 
            this.tlbBand4.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.tlbBand4.AppearanceHeader.Options.UseForeColor = true;
            this.tlbBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.tlbBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbBand4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbBand4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbBand4.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092);
            this.tlbBand4.Columns.Add(this.bandColumn1);
            this.tlbBand4.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245994);
            this.tlbBand4.OptionsBand.FixedWidth = true;
            this.tlbBand4.Width = 47;
            // 
            // reciQuotaNumberColumnBand
            // 
            this.reciQuotaNumberColumnBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciQuotaNumberColumnBand.AppearanceHeader.Options.UseForeColor = true;
            this.reciQuotaNumberColumnBand.AppearanceHeader.Options.UseTextOptions = true;
            this.reciQuotaNumberColumnBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciQuotaNumberColumnBand.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciQuotaNumberColumnBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciQuotaNumberColumnBand.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341074);
            this.reciQuotaNumberColumnBand.CustomizationCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341082);
            this.reciQuotaNumberColumnBand.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247074);
            this.reciQuotaNumberColumnBand.OptionsBand.FixedWidth = true;
            this.reciQuotaNumberColumnBand.Visible = false;
            this.reciQuotaNumberColumnBand.Width = 613;
            // 
            // tlbBand1
            // 
            this.tlbBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.tlbBand1.AppearanceHeader.Options.UseForeColor = true;
            this.tlbBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.tlbBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131744);
            this.tlbBand1.CustomizationCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341090);
            this.tlbBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247276);
            this.tlbBand1.OptionsBand.FixedWidth = true;
            this.tlbBand1.Visible = false;
            this.tlbBand1.Width = 221;
            // 
            // tlbBand5
            // 
            this.tlbBand5.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.tlbBand5.AppearanceHeader.Options.UseForeColor = true;
            this.tlbBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.tlbBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbBand5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbBand5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbBand5.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340480);
            this.tlbBand5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246946);
            this.tlbBand5.OptionsBand.FixedWidth = true;
            this.tlbBand5.Visible = false;
            this.tlbBand5.Width = 91;
            // 
            // reciMaterialNameColumnBand
            // 
            this.reciMaterialNameColumnBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialNameColumnBand.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialNameColumnBand.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialNameColumnBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialNameColumnBand.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialNameColumnBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialNameColumnBand.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830);
            this.reciMaterialNameColumnBand.Columns.Add(this.bandColumn2);
            this.reciMaterialNameColumnBand.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323200);
            this.reciMaterialNameColumnBand.OptionsBand.FixedWidth = true;
            this.reciMaterialNameColumnBand.Width = 73;
            // 
            // reciMaterialMemoColumnBand1
            // 
            this.reciMaterialMemoColumnBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialMemoColumnBand1.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialMemoColumnBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialMemoColumnBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialMemoColumnBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialMemoColumnBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialMemoColumnBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340490);
            this.reciMaterialMemoColumnBand1.CustomizationCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340502);
            this.reciMaterialMemoColumnBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323264);
            this.reciMaterialMemoColumnBand1.OptionsBand.FixedWidth = true;
            this.reciMaterialMemoColumnBand1.Visible = false;
            this.reciMaterialMemoColumnBand1.Width = 63;
            // 
            // reciMatchStateColumnBand1
            // 
            this.reciMatchStateColumnBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMatchStateColumnBand1.AppearanceHeader.Options.UseForeColor = true;
            this.reciMatchStateColumnBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMatchStateColumnBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMatchStateColumnBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMatchStateColumnBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMatchStateColumnBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265726);
            this.reciMatchStateColumnBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247870);
            this.reciMatchStateColumnBand1.OptionsBand.FixedWidth = true;
            this.reciMatchStateColumnBand1.Visible = false;
            this.reciMatchStateColumnBand1.Width = 70;
            // 
            // tlbBand2
            // 
            this.tlbBand2.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.tlbBand2.AppearanceHeader.Options.UseForeColor = true;
            this.tlbBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.tlbBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbBand2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbBand2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340532);
            this.tlbBand2.CustomizationCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340502);
            this.tlbBand2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247902);
            this.tlbBand2.OptionsBand.FixedWidth = true;
            this.tlbBand2.Visible = false;
            this.tlbBand2.Width = 58;
            // 
            // reciMaterialUnitColumnBand
            // 
            this.reciMaterialUnitColumnBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialUnitColumnBand.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialUnitColumnBand.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialUnitColumnBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialUnitColumnBand.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialUnitColumnBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialUnitColumnBand.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265692);
            this.reciMaterialUnitColumnBand.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247934);
            this.reciMaterialUnitColumnBand.OptionsBand.FixedWidth = true;
            this.reciMaterialUnitColumnBand.Visible = false;
            this.reciMaterialUnitColumnBand.Width = 70;
            // 
            // reciMaterialUnitColumnBand1
            // 
            this.reciMaterialUnitColumnBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialUnitColumnBand1.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialUnitColumnBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialUnitColumnBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialUnitColumnBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialUnitColumnBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialUnitColumnBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246748);
            this.reciMaterialUnitColumnBand1.Columns.Add(this.bandColumn3);
            this.reciMaterialUnitColumnBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323518);
            this.reciMaterialUnitColumnBand1.OptionsBand.FixedWidth = true;
            this.reciMaterialUnitColumnBand1.Width = 118;
            // 
            // reciQuotaNumberColumnBand1
            // 
            this.reciQuotaNumberColumnBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciQuotaNumberColumnBand1.AppearanceHeader.Options.UseForeColor = true;
            this.reciQuotaNumberColumnBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.reciQuotaNumberColumnBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciQuotaNumberColumnBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciQuotaNumberColumnBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciQuotaNumberColumnBand1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(447792);
            this.reciQuotaNumberColumnBand1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323338);
            this.reciQuotaNumberColumnBand1.OptionsBand.FixedWidth = true;
            this.reciQuotaNumberColumnBand1.Visible = false;
            this.reciQuotaNumberColumnBand1.Width = 70;
            // 
            // tlbBand3
            // 
            this.tlbBand3.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.tlbBand3.AppearanceHeader.Options.UseForeColor = true;
            this.tlbBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.tlbBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlbBand3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tlbBand3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlbBand3.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(422192);
            this.tlbBand3.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323692);
            this.tlbBand3.OptionsBand.FixedWidth = true;
            this.tlbBand3.Visible = false;
            this.tlbBand3.Width = 35;
            // 
            // reciMaterialMemoColumnBand2
            // 
            this.reciMaterialMemoColumnBand2.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.reciMaterialMemoColumnBand2.AppearanceHeader.Options.UseForeColor = true;
            this.reciMaterialMemoColumnBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.reciMaterialMemoColumnBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reciMaterialMemoColumnBand2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.reciMaterialMemoColumnBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.reciMaterialMemoColumnBand2.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323308);
            this.reciMaterialMemoColumnBand2.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323772);
            this.reciMaterialMemoColumnBand2.OptionsBand.FixedWidth = true;
            this.reciMaterialMemoColumnBand2.Visible = false;
            // 
            // MatchRationSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 360);
            this.Controls.Add(this.tlItems);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.MinimumSize = new System.Drawing.Size(100, 39);
            this.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(552662);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(552708);
            ((System.ComponentModel.ISupportInitialize)(this.tlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMatchState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciQuotaNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reciMaterialUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
