namespace 签证及索赔计价表
{
    partial class 签证及索赔计价表窗体
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(签证及索赔计价表窗体));
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSend = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnSumWorkAmount = new System.Windows.Forms.ToolStripButton();
            this.tchBillState = new System.Windows.Forms.ToolStripButton();
            this.tsbSync = new System.Windows.Forms.ToolStripButton();
            this.IDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ParentIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CsItemSNColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CDataTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CItemSNColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CItemFeatureDescColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.AUnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.CZLXColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CFBFXSNAMEColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CDLABORPRICEColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cLABORPRICEColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cLABORPRICE1Column1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CZCXXNAMEColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.kRZGJCColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlQzjspDetail = new RaldaZa.UIControl.cxTreeList();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CSorQLX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.treeListBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CItemNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CUnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CQuantityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CPriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CAmountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand9 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.AQuantityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand10 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.APriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand11 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.AAmountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand12 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CommentsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlQzjspDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AllowMouseWheel = false;
            this.repositoryItemComboBox2.AutoComplete = false;
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.tlQzjspDetail_CloseUp);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // repositoryItemTextEdit7
            // 
            this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // repositoryItemTextEdit8
            // 
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSend,
            this.tsbCopy,
            this.toolStripButton2,
            this.toolStripSeparator6,
            this.tbtnSumWorkAmount,
            this.tchBillState,
            this.tsbSync});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSend
            // 
            this.tsbSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSend.Image = ((System.Drawing.Image)(resources.GetObject("tsbSend.Image")));
            this.tsbSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSend.Name = "tsbSend";
            this.tsbSend.Size = new System.Drawing.Size(36, 22);
            this.tsbSend.Text = "发送";
            this.tsbSend.ToolTipText = "发送";
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(36, 22);
            this.tsbCopy.Text = "关联";
            this.tsbCopy.ToolTipText = "关联";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton2.Text = "输出";
            this.toolStripButton2.ToolTipText = "输出";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnSumWorkAmount
            // 
            this.tbtnSumWorkAmount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtnSumWorkAmount.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSumWorkAmount.Image")));
            this.tbtnSumWorkAmount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSumWorkAmount.Name = "tbtnSumWorkAmount";
            this.tbtnSumWorkAmount.Size = new System.Drawing.Size(72, 22);
            this.tbtnSumWorkAmount.Text = "工程量汇总";
            this.tbtnSumWorkAmount.ToolTipText = "工程量汇总";
            this.tbtnSumWorkAmount.Visible = false;
            // 
            // tchBillState
            // 
            this.tchBillState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tchBillState.Image = ((System.Drawing.Image)(resources.GetObject("tchBillState.Image")));
            this.tchBillState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tchBillState.Name = "tchBillState";
            this.tchBillState.Size = new System.Drawing.Size(60, 22);
            this.tchBillState.Text = "工程计价";
            this.tchBillState.ToolTipText = "工程计价";
            this.tchBillState.Visible = false;
            // 
            // tsbSync
            // 
            this.tsbSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSync.Image = ((System.Drawing.Image)(resources.GetObject("tsbSync.Image")));
            this.tsbSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSync.Name = "tsbSync";
            this.tsbSync.Size = new System.Drawing.Size(84, 22);
            this.tsbSync.Text = "同步数据/流程";
            this.tsbSync.ToolTipText = "同步数据/流程";
            this.tsbSync.Visible = false;
            // 
            // IDColumn
            // 
            this.IDColumn.Name = "IDColumn";
            // 
            // ParentIDColumn
            // 
            this.ParentIDColumn.Name = "ParentIDColumn";
            // 
            // CsItemSNColumn
            // 
            this.CsItemSNColumn.Name = "CsItemSNColumn";
            // 
            // CDataTypeColumn
            // 
            this.CDataTypeColumn.Name = "CDataTypeColumn";
            // 
            // CItemSNColumn
            // 
            this.CItemSNColumn.Name = "CItemSNColumn";
            // 
            // CItemFeatureDescColumn
            // 
            this.CItemFeatureDescColumn.Name = "CItemFeatureDescColumn";
            // 
            // AUnitColumn
            // 
            this.AUnitColumn.Name = "AUnitColumn";
            // 
            // repositoryItemPopupContainerEdit3
            // 
            this.repositoryItemPopupContainerEdit3.AutoHeight = false;
            this.repositoryItemPopupContainerEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit3.Name = "repositoryItemPopupContainerEdit3";
            this.repositoryItemPopupContainerEdit3.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit3.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // CZLXColumn
            // 
            this.CZLXColumn.Name = "CZLXColumn";
            // 
            // CFBFXSNAMEColumn
            // 
            this.CFBFXSNAMEColumn.Name = "CFBFXSNAMEColumn";
            // 
            // CDLABORPRICEColumn
            // 
            this.CDLABORPRICEColumn.Name = "CDLABORPRICEColumn";
            // 
            // cLABORPRICEColumn1
            // 
            this.cLABORPRICEColumn1.Name = "cLABORPRICEColumn1";
            // 
            // cLABORPRICE1Column1
            // 
            this.cLABORPRICE1Column1.Name = "cLABORPRICE1Column1";
            // 
            // CZCXXNAMEColumn
            // 
            this.CZCXXNAMEColumn.Name = "CZCXXNAMEColumn";
            // 
            // kRZGJCColumn
            // 
            this.kRZGJCColumn.Name = "kRZGJCColumn";
            // 
            // tlQzjspDetail
            // 
            this.tlQzjspDetail.Appearance.BandPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tlQzjspDetail.Appearance.BandPanel.Options.UseFont = true;
            this.tlQzjspDetail.Appearance.Empty.Options.UseBackColor = true;
            this.tlQzjspDetail.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlQzjspDetail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlQzjspDetail.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlQzjspDetail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlQzjspDetail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlQzjspDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlQzjspDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlQzjspDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlQzjspDetail.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlQzjspDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlQzjspDetail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlQzjspDetail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlQzjspDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlQzjspDetail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlQzjspDetail.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlQzjspDetail.Appearance.VertLine.Options.UseBackColor = true;
            this.tlQzjspDetail.BandPanelRowHeight = 18;
            this.tlQzjspDetail.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1,
            this.treeListBand2,
            this.treeListBand3,
            this.treeListBand4,
            this.treeListBand8,
            this.treeListBand12});
            this.tlQzjspDetail.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlQzjspDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.CSorQLX,
            this.CItemNameColumn,
            this.CUnitColumn,
            this.CQuantityColumn,
            this.CPriceColumn,
            this.CAmountColumn,
            this.AQuantityColumn,
            this.APriceColumn,
            this.AAmountColumn,
            this.CommentsColumn});
            this.tlQzjspDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlQzjspDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlQzjspDetail.Location = new System.Drawing.Point(0, 25);
            this.tlQzjspDetail.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tlQzjspDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlQzjspDetail.Name = "tlQzjspDetail";
            this.tlQzjspDetail.OnBrowserRefreshCompleted = null;
            this.tlQzjspDetail.OnGetNodeValue = null;
            this.tlQzjspDetail.OnSetNodeValue = null;
            this.tlQzjspDetail.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlQzjspDetail.OptionsBehavior.AutoPopulateColumns = false;
            this.tlQzjspDetail.OptionsCustomization.AllowBandMoving = false;
            this.tlQzjspDetail.OptionsCustomization.AllowColumnMoving = false;
            this.tlQzjspDetail.OptionsMenu.EnableColumnMenu = false;
            this.tlQzjspDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlQzjspDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlQzjspDetail.OptionsSelection.InvertSelection = true;
            this.tlQzjspDetail.OptionsSelection.MultiSelect = true;
            this.tlQzjspDetail.OptionsView.AutoWidth = false;
            this.tlQzjspDetail.OptionsView.ShowFocusedFrame = false;
            this.tlQzjspDetail.OptionsView.ShowIndicator = false;
            this.tlQzjspDetail.OptionsView.ShowRoot = false;
            this.tlQzjspDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemPopupContainerEdit2,
            this.repositoryItemComboBox1});
            this.tlQzjspDetail.RowHeight = 24;
            this.tlQzjspDetail.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlQzjspDetail.Size = new System.Drawing.Size(984, 291);
            this.tlQzjspDetail.TabIndex = 2;
            this.tlQzjspDetail.OnFocusedNodeChanged += new System.Action<object, DevExpress.XtraTreeList.Nodes.TreeListNode, DevExpress.XtraTreeList.Nodes.TreeListNode>(this.tlQzjspDetail_FocusedNodeChanged);
            this.tlQzjspDetail.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlQzjspDetail_DrawFyItemRed);
            this.tlQzjspDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlQzjspDetail_KeyDown);
            // 
            // treeListBand1
            // 
            this.treeListBand1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand1.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand1.Caption = "计算方式";
            this.treeListBand1.Columns.Add(this.CSorQLX);
            this.treeListBand1.Name = "treeListBand1";
            this.treeListBand1.OptionsBand.FixedWidth = true;
            this.treeListBand1.Width = 100;
            // 
            // CSorQLX
            // 
            this.CSorQLX.AppearanceCell.Options.UseTextOptions = true;
            this.CSorQLX.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CSorQLX.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CSorQLX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CSorQLX.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CSorQLX.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CSorQLX.Caption = "计算方式";
            this.CSorQLX.ColumnEdit = this.repositoryItemComboBox1;
            this.CSorQLX.FieldName = "CSorQLX";
            this.CSorQLX.Name = "CSorQLX";
            this.CSorQLX.OptionsColumn.AllowSort = false;
            this.CSorQLX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CSorQLX.Visible = true;
            this.CSorQLX.VisibleIndex = 0;
            this.CSorQLX.Width = 100;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // treeListBand2
            // 
            this.treeListBand2.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand2.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand2.Caption = "项目名称";
            this.treeListBand2.Columns.Add(this.CItemNameColumn);
            this.treeListBand2.Name = "treeListBand2";
            this.treeListBand2.OptionsBand.FixedWidth = true;
            this.treeListBand2.Width = 200;
            // 
            // CItemNameColumn
            // 
            this.CItemNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CItemNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CItemNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CItemNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CItemNameColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CItemNameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CItemNameColumn.Caption = "项目名称";
            this.CItemNameColumn.ColumnEdit = this.repositoryItemTextEdit4;
            this.CItemNameColumn.FieldName = "cItemName";
            this.CItemNameColumn.Name = "CItemNameColumn";
            this.CItemNameColumn.OptionsColumn.AllowSort = false;
            this.CItemNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CItemNameColumn.Visible = true;
            this.CItemNameColumn.VisibleIndex = 1;
            this.CItemNameColumn.Width = 200;
            // 
            // treeListBand3
            // 
            this.treeListBand3.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand3.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand3.Caption = "单位";
            this.treeListBand3.Columns.Add(this.CUnitColumn);
            this.treeListBand3.Name = "treeListBand3";
            this.treeListBand3.OptionsBand.FixedWidth = true;
            this.treeListBand3.Width = 57;
            // 
            // CUnitColumn
            // 
            this.CUnitColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CUnitColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CUnitColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CUnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CUnitColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CUnitColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CUnitColumn.Caption = "单位";
            this.CUnitColumn.ColumnEdit = this.repositoryItemComboBox2;
            this.CUnitColumn.FieldName = "cUnit";
            this.CUnitColumn.Name = "CUnitColumn";
            this.CUnitColumn.OptionsColumn.AllowSort = false;
            this.CUnitColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CUnitColumn.Visible = true;
            this.CUnitColumn.VisibleIndex = 2;
            this.CUnitColumn.Width = 57;
            // 
            // treeListBand4
            // 
            this.treeListBand4.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand4.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand4.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand5,
            this.treeListBand6,
            this.treeListBand7});
            this.treeListBand4.Caption = "申报";
            this.treeListBand4.Name = "treeListBand4";
            this.treeListBand4.OptionsBand.FixedWidth = true;
            this.treeListBand4.Width = 300;
            // 
            // treeListBand5
            // 
            this.treeListBand5.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand5.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand5.Caption = "数量";
            this.treeListBand5.Columns.Add(this.CQuantityColumn);
            this.treeListBand5.Name = "treeListBand5";
            this.treeListBand5.OptionsBand.FixedWidth = true;
            this.treeListBand5.Width = 100;
            // 
            // CQuantityColumn
            // 
            this.CQuantityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CQuantityColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CQuantityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CQuantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CQuantityColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CQuantityColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CQuantityColumn.Caption = "数量";
            this.CQuantityColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.CQuantityColumn.FieldName = "cQuantity";
            this.CQuantityColumn.Name = "CQuantityColumn";
            this.CQuantityColumn.OptionsColumn.AllowEdit = false;
            this.CQuantityColumn.OptionsColumn.AllowSort = false;
            this.CQuantityColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CQuantityColumn.Visible = true;
            this.CQuantityColumn.VisibleIndex = 3;
            this.CQuantityColumn.Width = 100;
            // 
            // treeListBand6
            // 
            this.treeListBand6.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand6.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand6.Caption = "综合单价";
            this.treeListBand6.Columns.Add(this.CPriceColumn);
            this.treeListBand6.Name = "treeListBand6";
            this.treeListBand6.OptionsBand.FixedWidth = true;
            this.treeListBand6.Width = 100;
            // 
            // CPriceColumn
            // 
            this.CPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CPriceColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CPriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CPriceColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CPriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CPriceColumn.Caption = "综合单价";
            this.CPriceColumn.ColumnEdit = this.repositoryItemTextEdit2;
            this.CPriceColumn.FieldName = "cPrice";
            this.CPriceColumn.Name = "CPriceColumn";
            this.CPriceColumn.OptionsColumn.AllowEdit = false;
            this.CPriceColumn.OptionsColumn.AllowSort = false;
            this.CPriceColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CPriceColumn.Visible = true;
            this.CPriceColumn.VisibleIndex = 4;
            this.CPriceColumn.Width = 100;
            // 
            // treeListBand7
            // 
            this.treeListBand7.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.treeListBand7.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand7.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand7.Caption = "合价";
            this.treeListBand7.Columns.Add(this.CAmountColumn);
            this.treeListBand7.Name = "treeListBand7";
            this.treeListBand7.Width = 100;
            // 
            // CAmountColumn
            // 
            this.CAmountColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.CAmountColumn.AppearanceCell.Options.UseBackColor = true;
            this.CAmountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CAmountColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CAmountColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CAmountColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CAmountColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CAmountColumn.Caption = "合价";
            this.CAmountColumn.ColumnEdit = this.repositoryItemTextEdit3;
            this.CAmountColumn.FieldName = "cAmount";
            this.CAmountColumn.Name = "CAmountColumn";
            this.CAmountColumn.OptionsColumn.AllowEdit = false;
            this.CAmountColumn.OptionsColumn.AllowSort = false;
            this.CAmountColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CAmountColumn.Visible = true;
            this.CAmountColumn.VisibleIndex = 5;
            this.CAmountColumn.Width = 100;
            // 
            // treeListBand8
            // 
            this.treeListBand8.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand8.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand8.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand8.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand9,
            this.treeListBand10,
            this.treeListBand11});
            this.treeListBand8.Caption = "审定";
            this.treeListBand8.Name = "treeListBand8";
            this.treeListBand8.OptionsBand.FixedWidth = true;
            this.treeListBand8.Width = 300;
            // 
            // treeListBand9
            // 
            this.treeListBand9.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand9.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand9.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand9.Caption = "数量";
            this.treeListBand9.Columns.Add(this.AQuantityColumn);
            this.treeListBand9.Name = "treeListBand9";
            this.treeListBand9.OptionsBand.FixedWidth = true;
            this.treeListBand9.Width = 100;
            // 
            // AQuantityColumn
            // 
            this.AQuantityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.AQuantityColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.AQuantityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.AQuantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AQuantityColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.AQuantityColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.AQuantityColumn.Caption = "数量";
            this.AQuantityColumn.ColumnEdit = this.repositoryItemTextEdit5;
            this.AQuantityColumn.FieldName = "aQuantity";
            this.AQuantityColumn.Name = "AQuantityColumn";
            this.AQuantityColumn.OptionsColumn.AllowSort = false;
            this.AQuantityColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.AQuantityColumn.Visible = true;
            this.AQuantityColumn.VisibleIndex = 6;
            this.AQuantityColumn.Width = 100;
            // 
            // treeListBand10
            // 
            this.treeListBand10.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand10.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand10.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand10.Caption = "综合单价";
            this.treeListBand10.Columns.Add(this.APriceColumn);
            this.treeListBand10.Name = "treeListBand10";
            this.treeListBand10.OptionsBand.FixedWidth = true;
            this.treeListBand10.Width = 100;
            // 
            // APriceColumn
            // 
            this.APriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.APriceColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.APriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.APriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.APriceColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.APriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.APriceColumn.Caption = "综合单价";
            this.APriceColumn.ColumnEdit = this.repositoryItemTextEdit6;
            this.APriceColumn.FieldName = "aPrice";
            this.APriceColumn.Name = "APriceColumn";
            this.APriceColumn.OptionsColumn.AllowSort = false;
            this.APriceColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.APriceColumn.Visible = true;
            this.APriceColumn.VisibleIndex = 7;
            this.APriceColumn.Width = 100;
            // 
            // treeListBand11
            // 
            this.treeListBand11.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.treeListBand11.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand11.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand11.Caption = "合价";
            this.treeListBand11.Columns.Add(this.AAmountColumn);
            this.treeListBand11.Name = "treeListBand11";
            this.treeListBand11.Width = 100;
            // 
            // AAmountColumn
            // 
            this.AAmountColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.AAmountColumn.AppearanceCell.Options.UseBackColor = true;
            this.AAmountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.AAmountColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.AAmountColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.AAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AAmountColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.AAmountColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.AAmountColumn.Caption = "合价";
            this.AAmountColumn.ColumnEdit = this.repositoryItemTextEdit7;
            this.AAmountColumn.FieldName = "aAmount";
            this.AAmountColumn.Name = "AAmountColumn";
            this.AAmountColumn.OptionsColumn.AllowEdit = false;
            this.AAmountColumn.OptionsColumn.AllowSort = false;
            this.AAmountColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.AAmountColumn.Visible = true;
            this.AAmountColumn.VisibleIndex = 8;
            this.AAmountColumn.Width = 100;
            // 
            // treeListBand12
            // 
            this.treeListBand12.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListBand12.AppearanceHeader.Options.UseForeColor = true;
            this.treeListBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand12.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListBand12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListBand12.Caption = "备注";
            this.treeListBand12.Columns.Add(this.CommentsColumn);
            this.treeListBand12.Name = "treeListBand12";
            this.treeListBand12.Width = 200;
            // 
            // CommentsColumn
            // 
            this.CommentsColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CommentsColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CommentsColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CommentsColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CommentsColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.CommentsColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CommentsColumn.Caption = "备注";
            this.CommentsColumn.ColumnEdit = this.repositoryItemTextEdit8;
            this.CommentsColumn.FieldName = "comments";
            this.CommentsColumn.Name = "CommentsColumn";
            this.CommentsColumn.OptionsColumn.AllowSort = false;
            this.CommentsColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.CommentsColumn.Visible = true;
            this.CommentsColumn.VisibleIndex = 9;
            this.CommentsColumn.Width = 200;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // repositoryItemPopupContainerEdit2
            // 
            this.repositoryItemPopupContainerEdit2.AutoHeight = false;
            this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
            // 
            // 签证及索赔计价表窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 316);
            this.Controls.Add(this.tlQzjspDetail);
            this.Controls.Add(this.toolStrip1);
            this.Name = "签证及索赔计价表窗体";
            this.Text = "签证及索赔计价表窗体";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlQzjspDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
#if SECOND_COPY
        public RaldaZa.UIControl.cxTreeList tlQzjspDetail;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn CUnitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CQuantityColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CPriceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CAmountColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn AUnitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn AQuantityColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn APriceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn AAmountColumn;
#if SECOND_COPY
        private System.Windows.Forms.ToolStrip toolStrip1;
#endif
        private System.Windows.Forms.ToolStripButton tsbSend;
        private System.Windows.Forms.ToolStripButton tsbSync;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tchBillState;
        private System.Windows.Forms.ToolStripButton tbtnSumWorkAmount;
#if SECOND_COPY
        private System.Windows.Forms.ToolStripButton toolStripButton2;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn CSorQLX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CZCXXNAMEColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn kRZGJCColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CFBFXSNAMEColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CDLABORPRICEColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cLABORPRICEColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cLABORPRICE1Column1;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn CommentsColumn;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn IDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ParentIDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CsItemSNColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CDataTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CItemSNColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CItemNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CItemFeatureDescColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CZLXColumn;
    }
}
