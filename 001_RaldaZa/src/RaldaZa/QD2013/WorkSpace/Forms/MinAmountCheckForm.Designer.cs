namespace RaldaZa.QD2013.WorkSpace.Forms
{
    partial class MinAmountCheckForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGc = new System.Windows.Forms.TabPage();
            this.tlMinAmountCheckForGc = new RaldaZa.UIControl.cxTreeList();
            this.bandGcTitle = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandGcCode = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcName = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcValue1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcValue1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcValue2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcValue2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcValue3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcValue3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcValue4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcValue4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandGcValue5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colGcValue5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEditGc = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tabPageDwgc = new System.Windows.Forms.TabPage();
            this.tlMinAmountCheckForDwgc = new RaldaZa.UIControl.cxTreeList();
            this.bandDwgcTitle = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandDwgcCode = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcName = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcValue1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcValue1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcValue2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcValue2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcValue3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcValue3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcValue4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcValue4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandDwgcValue5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colDwgcValue5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEditDwgc = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.btnExport = new VELMENEX.Framework.UIBase.ButtonEx();
            this.btnClose = new VELMENEX.Framework.UIBase.ButtonEx();
            this.tabControl.SuspendLayout();
            this.tabPageGc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMinAmountCheckForGc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditGc)).BeginInit();
            this.tabPageDwgc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMinAmountCheckForDwgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditDwgc)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageGc);
            this.tabControl.Controls.Add(this.tabPageDwgc);
            this.tabControl.Location = new System.Drawing.Point(1, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(888, 477);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
            // 
            // tabPageGc
            // 
            this.tabPageGc.Controls.Add(this.tlMinAmountCheckForGc);
            this.tabPageGc.Location = new System.Drawing.Point(4, 22);
            this.tabPageGc.Name = "tabPageGc";
            this.tabPageGc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGc.Size = new System.Drawing.Size(880, 451);
            this.tabPageGc.TabIndex = 0;
            this.tabPageGc.Text = "工程";
            this.tabPageGc.UseVisualStyleBackColor = true;
            // 
            // tlMinAmountCheckForGc
            // 
            this.tlMinAmountCheckForGc.AllowAddNode = false;
            this.tlMinAmountCheckForGc.AllowDeleteNode = false;
            this.tlMinAmountCheckForGc.AllowDragNode = false;
            this.tlMinAmountCheckForGc.AllowSort = true;
            this.tlMinAmountCheckForGc.Appearance.BandPanel.Options.UseFont = true;
            this.tlMinAmountCheckForGc.Appearance.BandPanel.Options.UseTextOptions = true;
            this.tlMinAmountCheckForGc.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlMinAmountCheckForGc.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForGc.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForGc.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMinAmountCheckForGc.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlMinAmountCheckForGc.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForGc.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForGc.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMinAmountCheckForGc.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlMinAmountCheckForGc.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlMinAmountCheckForGc.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMinAmountCheckForGc.Appearance.Row.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tlMinAmountCheckForGc.Appearance.Row.Options.UseFont = true;
            this.tlMinAmountCheckForGc.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForGc.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForGc.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlMinAmountCheckForGc.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlMinAmountCheckForGc.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlMinAmountCheckForGc.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMinAmountCheckForGc.BandPanelRowHeight = 18;
            this.tlMinAmountCheckForGc.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandGcTitle,
            this.bandGcCode,
            this.bandGcName,
            this.bandGcValue1,
            this.bandGcValue2,
            this.bandGcValue3,
            this.bandGcValue4,
            this.bandGcValue5});
            this.tlMinAmountCheckForGc.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMinAmountCheckForGc.CheckBoxVisible = false;
            this.tlMinAmountCheckForGc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colGcCode,
            this.colGcName,
            this.colGcValue1,
            this.colGcValue2,
            this.colGcValue3,
            this.colGcValue4,
            this.colGcValue5});
            this.tlMinAmountCheckForGc.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMinAmountCheckForGc.CustomComparer = null;
            this.tlMinAmountCheckForGc.CustomEditable = false;
            this.tlMinAmountCheckForGc.CustomExpand = false;
            this.tlMinAmountCheckForGc.CustomFooter = true;
            this.tlMinAmountCheckForGc.CustomizationFormBounds = new System.Drawing.Rectangle(629, 371, 222, 216);
            this.tlMinAmountCheckForGc.DataAutoExpand = true;
            this.tlMinAmountCheckForGc.DataSource = null;
            this.tlMinAmountCheckForGc.DataTextField = "Text";
            this.tlMinAmountCheckForGc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMinAmountCheckForGc.ImageIndexFieldName = "";
            this.tlMinAmountCheckForGc.ImmediatePost = true;
            this.tlMinAmountCheckForGc.IncludeHidden = false;
            this.tlMinAmountCheckForGc.IndicatorWidth = 35;
            this.tlMinAmountCheckForGc.IsReadOnly = false;
            this.tlMinAmountCheckForGc.KeyFieldName = "ID";
            this.tlMinAmountCheckForGc.Location = new System.Drawing.Point(3, 3);
            this.tlMinAmountCheckForGc.LookAndFeel.SkinName = "Office 2013";
            this.tlMinAmountCheckForGc.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMinAmountCheckForGc.Name = "tlMinAmountCheckForGc";
            this.tlMinAmountCheckForGc.ContextMenuStrip = null;
            this.tlMinAmountCheckForGc.OnGetNodeValue = null;
            this.tlMinAmountCheckForGc.OnSetNodeValue = null;
            this.tlMinAmountCheckForGc.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlMinAmountCheckForGc.OptionsCustomization.AllowBandMoving = false;
            this.tlMinAmountCheckForGc.OptionsCustomization.AllowColumnMoving = false;
            this.tlMinAmountCheckForGc.OptionsMenu.EnableColumnMenu = false;
            this.tlMinAmountCheckForGc.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMinAmountCheckForGc.OptionsSelection.MultiSelect = true;
            this.tlMinAmountCheckForGc.OptionsView.AutoWidth = false;
            this.tlMinAmountCheckForGc.OptionsView.ShowColumns = false;
            this.tlMinAmountCheckForGc.OptionsView.ShowRoot = false;
            this.tlMinAmountCheckForGc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEditGc});
            this.tlMinAmountCheckForGc.RowHeight = 18;
            this.tlMinAmountCheckForGc.Size = new System.Drawing.Size(874, 445);
            this.tlMinAmountCheckForGc.TabIndex = 25;
            this.tlMinAmountCheckForGc.TreeLevelWidth = 12;
            this.tlMinAmountCheckForGc.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlMinAmountCheckForGc.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            // 
            // bandGcTitle
            // 
            this.bandGcTitle.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcTitle.Caption = "全费用最高限价控制表";
            this.bandGcTitle.Name = "bandGcTitle";
            this.bandGcTitle.Visible = false;
            this.bandGcTitle.Width = 90;
            // 
            // bandGcCode
            // 
            this.bandGcCode.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcCode.Caption = "全费用控制备注";
            this.bandGcCode.Columns.Add(this.colGcCode);
            this.bandGcCode.Name = "bandGcCode";
            this.bandGcCode.Width = 59;
            // 
            // colGcCode
            // 
            this.colGcCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colGcCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGcCode.Caption = "全费用控制备注";
            this.colGcCode.FieldName = "Code";
            this.colGcCode.MinWidth = 30;
            this.colGcCode.Name = "colGcCode";
            this.colGcCode.OptionsColumn.AllowEdit = false;
            this.colGcCode.Visible = true;
            this.colGcCode.VisibleIndex = 0;
            this.colGcCode.Width = 59;
            // 
            // bandGcName
            // 
            this.bandGcName.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcName.Caption = "以下计算参数为本工程的真实值";
            this.bandGcName.Columns.Add(this.colGcName);
            this.bandGcName.Name = "bandGcName";
            this.bandGcName.Width = 294;
            // 
            // colGcName
            // 
            this.colGcName.AppearanceHeader.Options.UseTextOptions = true;
            this.colGcName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGcName.Caption = "以下计算参数为本工程的真实值";
            this.colGcName.FieldName = "Name";
            this.colGcName.Name = "colGcName";
            this.colGcName.OptionsColumn.AllowEdit = false;
            this.colGcName.Visible = true;
            this.colGcName.VisibleIndex = 1;
            this.colGcName.Width = 294;
            // 
            // bandGcValue1
            // 
            this.bandGcValue1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcValue1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcValue1.Caption = "计算式1：按图形算量规则计算";
            this.bandGcValue1.Columns.Add(this.colGcValue1);
            this.bandGcValue1.Name = "bandGcValue1";
            this.bandGcValue1.Width = 96;
            // 
            // colGcValue1
            // 
            this.colGcValue1.AppearanceCell.Options.UseTextOptions = true;
            this.colGcValue1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGcValue1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGcValue1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGcValue1.Caption = "计算式1：按图形算量规则计算";
            this.colGcValue1.FieldName = "Value1";
            this.colGcValue1.Name = "colGcValue1";
            this.colGcValue1.OptionsColumn.AllowEdit = false;
            this.colGcValue1.Visible = true;
            this.colGcValue1.VisibleIndex = 2;
            this.colGcValue1.Width = 96;
            // 
            // bandGcValue2
            // 
            this.bandGcValue2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcValue2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcValue2.Caption = "l=1.2m以内";
            this.bandGcValue2.Columns.Add(this.colGcValue2);
            this.bandGcValue2.Name = "bandGcValue2";
            this.bandGcValue2.Width = 110;
            // 
            // colGcValue2
            // 
            this.colGcValue2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGcValue2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGcValue2.Caption = "l=1.2m以内";
            this.colGcValue2.FieldName = "Value2";
            this.colGcValue2.Name = "colGcValue2";
            this.colGcValue2.OptionsColumn.AllowEdit = false;
            this.colGcValue2.Visible = true;
            this.colGcValue2.VisibleIndex = 3;
            this.colGcValue2.Width = 110;
            // 
            // bandGcValue3
            // 
            this.bandGcValue3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcValue3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcValue3.Caption = "l=1.2m以外";
            this.bandGcValue3.Columns.Add(this.colGcValue3);
            this.bandGcValue3.Name = "bandGcValue3";
            this.bandGcValue3.Width = 93;
            // 
            // colGcValue3
            // 
            this.colGcValue3.AppearanceHeader.Options.UseTextOptions = true;
            this.colGcValue3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGcValue3.Caption = "l=1.2m以外";
            this.colGcValue3.FieldName = "Value3";
            this.colGcValue3.Name = "colGcValue3";
            this.colGcValue3.OptionsColumn.AllowEdit = false;
            this.colGcValue3.Visible = true;
            this.colGcValue3.VisibleIndex = 4;
            this.colGcValue3.Width = 93;
            // 
            // bandGcValue4
            // 
            this.bandGcValue4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcValue4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcValue4.Caption = "计算式2：按预算规则计算";
            this.bandGcValue4.Columns.Add(this.colGcValue4);
            this.bandGcValue4.Name = "bandGcValue4";
            this.bandGcValue4.Width = 96;
            // 
            // colGcValue4
            // 
            this.colGcValue4.Caption = "计算式2：按预算规则计算";
            this.colGcValue4.FieldName = "Value4";
            this.colGcValue4.Name = "colGcValue4";
            this.colGcValue4.Visible = true;
            this.colGcValue4.VisibleIndex = 5;
            this.colGcValue4.Width = 96;
            // 
            // bandGcValue5
            // 
            this.bandGcValue5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGcValue5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGcValue5.Caption = "现浇周转材料参数";
            this.bandGcValue5.Columns.Add(this.colGcValue5);
            this.bandGcValue5.Name = "bandGcValue5";
            this.bandGcValue5.Width = 51;
            // 
            // colGcValue5
            // 
            this.colGcValue5.Caption = "现浇周转材料参数";
            this.colGcValue5.FieldName = "Value5";
            this.colGcValue5.Name = "colGcValue5";
            this.colGcValue5.Visible = true;
            this.colGcValue5.VisibleIndex = 6;
            this.colGcValue5.Width = 51;
            // 
            // repositoryItemMemoEditGc
            // 
            this.repositoryItemMemoEditGc.Name = "repositoryItemMemoEditGc";
            // 
            // tabPageDwgc
            // 
            this.tabPageDwgc.Controls.Add(this.tlMinAmountCheckForDwgc);
            this.tabPageDwgc.Location = new System.Drawing.Point(4, 22);
            this.tabPageDwgc.Name = "tabPageDwgc";
            this.tabPageDwgc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDwgc.Size = new System.Drawing.Size(880, 451);
            this.tabPageDwgc.TabIndex = 1;
            this.tabPageDwgc.Text = "单位工程";
            this.tabPageDwgc.UseVisualStyleBackColor = true;
            // 
            // tlMinAmountCheckForDwgc
            // 
            this.tlMinAmountCheckForDwgc.AllowAddNode = false;
            this.tlMinAmountCheckForDwgc.AllowDeleteNode = false;
            this.tlMinAmountCheckForDwgc.AllowDragNode = false;
            this.tlMinAmountCheckForDwgc.AllowSort = true;
            this.tlMinAmountCheckForDwgc.Appearance.BandPanel.Options.UseFont = true;
            this.tlMinAmountCheckForDwgc.Appearance.BandPanel.Options.UseTextOptions = true;
            this.tlMinAmountCheckForDwgc.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForDwgc.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForDwgc.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlMinAmountCheckForDwgc.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.Row.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tlMinAmountCheckForDwgc.Appearance.Row.Options.UseFont = true;
            this.tlMinAmountCheckForDwgc.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlMinAmountCheckForDwgc.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlMinAmountCheckForDwgc.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlMinAmountCheckForDwgc.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlMinAmountCheckForDwgc.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMinAmountCheckForDwgc.BandPanelRowHeight = 18;
            this.tlMinAmountCheckForDwgc.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandDwgcTitle,
            this.bandDwgcCode,
            this.bandDwgcName,
            this.bandDwgcValue1,
            this.bandDwgcValue2,
            this.bandDwgcValue3,
            this.bandDwgcValue4,
            this.bandDwgcValue5});
            this.tlMinAmountCheckForDwgc.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMinAmountCheckForDwgc.CheckBoxVisible = false;
            this.tlMinAmountCheckForDwgc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDwgcCode,
            this.colDwgcName,
            this.colDwgcValue1,
            this.colDwgcValue2,
            this.colDwgcValue3,
            this.colDwgcValue4,
            this.colDwgcValue5});
            this.tlMinAmountCheckForDwgc.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMinAmountCheckForDwgc.CustomComparer = null;
            this.tlMinAmountCheckForDwgc.CustomEditable = false;
            this.tlMinAmountCheckForDwgc.CustomExpand = false;
            this.tlMinAmountCheckForDwgc.CustomFooter = true;
            this.tlMinAmountCheckForDwgc.CustomizationFormBounds = new System.Drawing.Rectangle(629, 371, 222, 216);
            this.tlMinAmountCheckForDwgc.DataAutoExpand = true;
            this.tlMinAmountCheckForDwgc.DataSource = null;
            this.tlMinAmountCheckForDwgc.DataTextField = "Text";
            this.tlMinAmountCheckForDwgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMinAmountCheckForDwgc.ImageIndexFieldName = "";
            this.tlMinAmountCheckForDwgc.ImmediatePost = true;
            this.tlMinAmountCheckForDwgc.IncludeHidden = false;
            this.tlMinAmountCheckForDwgc.IndicatorWidth = 35;
            this.tlMinAmountCheckForDwgc.IsReadOnly = false;
            this.tlMinAmountCheckForDwgc.KeyFieldName = "ID";
            this.tlMinAmountCheckForDwgc.Location = new System.Drawing.Point(3, 3);
            this.tlMinAmountCheckForDwgc.LookAndFeel.SkinName = "Office 2013";
            this.tlMinAmountCheckForDwgc.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMinAmountCheckForDwgc.Name = "tlMinAmountCheckForDwgc";
            this.tlMinAmountCheckForDwgc.ContextMenuStrip = null;
            this.tlMinAmountCheckForDwgc.OnGetNodeValue = null;
            this.tlMinAmountCheckForDwgc.OnSetNodeValue = null;
            this.tlMinAmountCheckForDwgc.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlMinAmountCheckForDwgc.OptionsCustomization.AllowBandMoving = false;
            this.tlMinAmountCheckForDwgc.OptionsCustomization.AllowColumnMoving = false;
            this.tlMinAmountCheckForDwgc.OptionsMenu.EnableColumnMenu = false;
            this.tlMinAmountCheckForDwgc.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMinAmountCheckForDwgc.OptionsSelection.MultiSelect = true;
            this.tlMinAmountCheckForDwgc.OptionsView.AutoWidth = false;
            this.tlMinAmountCheckForDwgc.OptionsView.ShowColumns = false;
            this.tlMinAmountCheckForDwgc.OptionsView.ShowRoot = false;
            this.tlMinAmountCheckForDwgc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEditDwgc});
            this.tlMinAmountCheckForDwgc.RowHeight = 18;
            this.tlMinAmountCheckForDwgc.Size = new System.Drawing.Size(874, 445);
            this.tlMinAmountCheckForDwgc.TabIndex = 26;
            this.tlMinAmountCheckForDwgc.TreeLevelWidth = 12;
            this.tlMinAmountCheckForDwgc.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlMinAmountCheckForDwgc.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            // 
            // bandDwgcTitle
            // 
            this.bandDwgcTitle.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcTitle.Caption = "全费用最高限价控制表";
            this.bandDwgcTitle.Name = "bandDwgcTitle";
            this.bandDwgcTitle.Visible = false;
            this.bandDwgcTitle.Width = 90;
            // 
            // bandDwgcCode
            // 
            this.bandDwgcCode.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcCode.Caption = "全费用控制备注";
            this.bandDwgcCode.Columns.Add(this.colDwgcCode);
            this.bandDwgcCode.Name = "bandDwgcCode";
            this.bandDwgcCode.Width = 109;
            // 
            // colDwgcCode
            // 
            this.colDwgcCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colDwgcCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDwgcCode.Caption = "全费用控制备注";
            this.colDwgcCode.FieldName = "Code";
            this.colDwgcCode.MinWidth = 30;
            this.colDwgcCode.Name = "colDwgcCode";
            this.colDwgcCode.OptionsColumn.AllowEdit = false;
            this.colDwgcCode.Visible = true;
            this.colDwgcCode.VisibleIndex = 0;
            this.colDwgcCode.Width = 109;
            // 
            // bandDwgcName
            // 
            this.bandDwgcName.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcName.Caption = "以下计算参数为本工程的真实值";
            this.bandDwgcName.Columns.Add(this.colDwgcName);
            this.bandDwgcName.Name = "bandDwgcName";
            this.bandDwgcName.Width = 267;
            // 
            // colDwgcName
            // 
            this.colDwgcName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDwgcName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDwgcName.Caption = "以下计算参数为本工程的真实值";
            this.colDwgcName.FieldName = "Name";
            this.colDwgcName.Name = "colDwgcName";
            this.colDwgcName.OptionsColumn.AllowEdit = false;
            this.colDwgcName.Visible = true;
            this.colDwgcName.VisibleIndex = 1;
            this.colDwgcName.Width = 267;
            // 
            // bandDwgcValue1
            // 
            this.bandDwgcValue1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcValue1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcValue1.Caption = "计算式1：按图形算量规则计算";
            this.bandDwgcValue1.Columns.Add(this.colDwgcValue1);
            this.bandDwgcValue1.Name = "bandDwgcValue1";
            this.bandDwgcValue1.Width = 96;
            // 
            // colDwgcValue1
            // 
            this.colDwgcValue1.AppearanceCell.Options.UseTextOptions = true;
            this.colDwgcValue1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDwgcValue1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDwgcValue1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDwgcValue1.Caption = "计算式1：按图形算量规则计算";
            this.colDwgcValue1.FieldName = "Value1";
            this.colDwgcValue1.Name = "colDwgcValue1";
            this.colDwgcValue1.OptionsColumn.AllowEdit = false;
            this.colDwgcValue1.Visible = true;
            this.colDwgcValue1.VisibleIndex = 2;
            this.colDwgcValue1.Width = 96;
            // 
            // bandDwgcValue2
            // 
            this.bandDwgcValue2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcValue2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcValue2.Caption = "l=1.2m以内";
            this.bandDwgcValue2.Columns.Add(this.colDwgcValue2);
            this.bandDwgcValue2.Name = "bandDwgcValue2";
            this.bandDwgcValue2.Width = 91;
            // 
            // colDwgcValue2
            // 
            this.colDwgcValue2.AppearanceHeader.Options.UseTextOptions = true;
            this.colDwgcValue2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDwgcValue2.Caption = "l=1.2m以内";
            this.colDwgcValue2.FieldName = "Value2";
            this.colDwgcValue2.Name = "colDwgcValue2";
            this.colDwgcValue2.OptionsColumn.AllowEdit = false;
            this.colDwgcValue2.Visible = true;
            this.colDwgcValue2.VisibleIndex = 3;
            this.colDwgcValue2.Width = 91;
            // 
            // bandDwgcValue3
            // 
            this.bandDwgcValue3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcValue3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcValue3.Caption = "l=1.2m以外";
            this.bandDwgcValue3.Columns.Add(this.colDwgcValue3);
            this.bandDwgcValue3.Name = "bandDwgcValue3";
            this.bandDwgcValue3.Width = 96;
            // 
            // colDwgcValue3
            // 
            this.colDwgcValue3.AppearanceHeader.Options.UseTextOptions = true;
            this.colDwgcValue3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDwgcValue3.Caption = "l=1.2m以外";
            this.colDwgcValue3.FieldName = "Value3";
            this.colDwgcValue3.Name = "colDwgcValue3";
            this.colDwgcValue3.OptionsColumn.AllowEdit = false;
            this.colDwgcValue3.Visible = true;
            this.colDwgcValue3.VisibleIndex = 4;
            this.colDwgcValue3.Width = 96;
            // 
            // bandDwgcValue4
            // 
            this.bandDwgcValue4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcValue4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcValue4.Caption = "计算式2：按预算规则计算";
            this.bandDwgcValue4.Columns.Add(this.colDwgcValue4);
            this.bandDwgcValue4.Name = "bandDwgcValue4";
            this.bandDwgcValue4.Width = 94;
            // 
            // colDwgcValue4
            // 
            this.colDwgcValue4.Caption = "计算式2：按预算规则计算";
            this.colDwgcValue4.FieldName = "Value4";
            this.colDwgcValue4.Name = "colDwgcValue4";
            this.colDwgcValue4.Visible = true;
            this.colDwgcValue4.VisibleIndex = 5;
            this.colDwgcValue4.Width = 94;
            // 
            // bandDwgcValue5
            // 
            this.bandDwgcValue5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDwgcValue5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDwgcValue5.Caption = "现浇周转材料参数";
            this.bandDwgcValue5.Columns.Add(this.colDwgcValue5);
            this.bandDwgcValue5.Name = "bandDwgcValue5";
            this.bandDwgcValue5.Width = 52;
            // 
            // colDwgcValue5
            // 
            this.colDwgcValue5.Caption = "现浇周转材料参数";
            this.colDwgcValue5.FieldName = "Value5";
            this.colDwgcValue5.Name = "colDwgcValue5";
            this.colDwgcValue5.Visible = true;
            this.colDwgcValue5.VisibleIndex = 6;
            this.colDwgcValue5.Width = 52;
            // 
            // repositoryItemMemoEditDwgc
            // 
            this.repositoryItemMemoEditDwgc.Name = "repositoryItemMemoEditDwgc";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(653, 485);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(753, 484);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // MinAmountCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 520);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.tabControl);
            this.Name = "MinAmountCheckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "最小工程量检查";
            this.tabControl.ResumeLayout(false);
            this.tabPageGc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMinAmountCheckForGc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditGc)).EndInit();
            this.tabPageDwgc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMinAmountCheckForDwgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditDwgc)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGc;
		private System.Windows.Forms.TabPage tabPageDwgc;
		private RaldaZa.UIControl.cxTreeList tlMinAmountCheckForGc;
		private RaldaZa.UIControl.cxTreeList tlMinAmountCheckForDwgc;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcTitle;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcCode;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcName;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcValue1;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcValue2;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcValue3;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcValue4;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandGcValue5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcValue1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcValue2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcValue3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcValue4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colGcValue5;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcTitle;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcCode;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcName;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcValue1;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcValue2;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcValue3;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcValue4;
		private DevExpress.XtraTreeList.Columns.TreeListBand bandDwgcValue5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcValue1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcValue2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcValue3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcValue4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwgcValue5;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditGc;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditDwgc;
		private VELMENEX.Framework.UIBase.ButtonEx btnExport;
		private VELMENEX.Framework.UIBase.ButtonEx btnClose;
	}
}
