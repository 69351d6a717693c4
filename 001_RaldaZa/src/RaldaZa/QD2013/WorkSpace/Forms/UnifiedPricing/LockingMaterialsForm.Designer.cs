namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.groupButton6 = new System.Windows.Forms.Button();
            this.groupButton5 = new System.Windows.Forms.Button();
            this.groupButton4 = new System.Windows.Forms.Button();
            this.groupButton3 = new System.Windows.Forms.Button();
            this.groupButton2 = new System.Windows.Forms.Button();
            this.groupButton1 = new System.Windows.Forms.Button();
            this.textBox = new System.Windows.Forms.TextBox();
            this.bottomButton5 = new System.Windows.Forms.Button();
            this.bottomButton4 = new System.Windows.Forms.Button();
            this.bottomButton3 = new System.Windows.Forms.Button();
            this.bottomButton2 = new System.Windows.Forms.Button();
            this.bottomButton1 = new System.Windows.Forms.Button();
            this.treePanel = new System.Windows.Forms.Panel();
            this.gllist = new RaldaZa.UIControl.cxTreeList();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand9 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand10 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand11 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand12 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand13 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand14 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListBand15 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand16 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.treePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gllist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = StringTable.Get(319006);
            this.splitContainer.Panel1.Controls.Add(this.groupBox);
            this.splitContainer.Panel2.Controls.Add(this.textBox);
            this.splitContainer.Panel2.Controls.Add(this.bottomButton5);
            this.splitContainer.Panel2.Controls.Add(this.bottomButton4);
            this.splitContainer.Panel2.Controls.Add(this.bottomButton3);
            this.splitContainer.Panel2.Controls.Add(this.bottomButton2);
            this.splitContainer.Panel2.Controls.Add(this.bottomButton1);
            this.splitContainer.Panel2.Controls.Add(this.treePanel);
            this.splitContainer.Size = new System.Drawing.Size(1220, 535);
            this.splitContainer.SplitterDistance = 166;
            this.splitContainer.TabIndex = 0;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupButton6);
            this.groupBox.Controls.Add(this.groupButton5);
            this.groupBox.Controls.Add(this.groupButton4);
            this.groupBox.Controls.Add(this.groupButton3);
            this.groupBox.Controls.Add(this.groupButton2);
            this.groupBox.Controls.Add(this.groupButton1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = StringTable.Get(318984);
            this.groupBox.Size = new System.Drawing.Size(166, 535);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = StringTable.Get(460492);
            // 
            // groupButton6
            // 
            this.groupButton6.Location = new System.Drawing.Point(28, 259);
            this.groupButton6.Name = StringTable.Get(347862);
            this.groupButton6.Size = new System.Drawing.Size(75, 23);
            this.groupButton6.TabIndex = 5;
            this.groupButton6.Text = StringTable.Get(180426);
            this.groupButton6.UseVisualStyleBackColor = true;
            this.groupButton6.Click += new System.EventHandler(this.groupButton6_Click);
            // 
            // groupButton5
            // 
            this.groupButton5.Location = new System.Drawing.Point(28, 214);
            this.groupButton5.Name = StringTable.Get(347844);
            this.groupButton5.Size = new System.Drawing.Size(75, 23);
            this.groupButton5.TabIndex = 4;
            this.groupButton5.Text = StringTable.Get(180616);
            this.groupButton5.UseVisualStyleBackColor = true;
            this.groupButton5.Click += new System.EventHandler(this.groupButton5_Click);
            // 
            // groupButton4
            // 
            this.groupButton4.Location = new System.Drawing.Point(28, 170);
            this.groupButton4.Name = StringTable.Get(347826);
            this.groupButton4.Size = new System.Drawing.Size(75, 23);
            this.groupButton4.TabIndex = 3;
            this.groupButton4.Text = StringTable.Get(180510);
            this.groupButton4.UseVisualStyleBackColor = true;
            this.groupButton4.Click += new System.EventHandler(this.groupButton4_Click);
            // 
            // groupButton3
            // 
            this.groupButton3.Location = new System.Drawing.Point(28, 121);
            this.groupButton3.Name = StringTable.Get(322392);
            this.groupButton3.Size = new System.Drawing.Size(75, 23);
            this.groupButton3.TabIndex = 2;
            this.groupButton3.Text = StringTable.Get(180434);
            this.groupButton3.UseVisualStyleBackColor = true;
            this.groupButton3.Click += new System.EventHandler(this.groupButton3_Click);
            // 
            // groupButton2
            // 
            this.groupButton2.Location = new System.Drawing.Point(28, 76);
            this.groupButton2.Name = StringTable.Get(281484);
            this.groupButton2.Size = new System.Drawing.Size(75, 23);
            this.groupButton2.TabIndex = 1;
            this.groupButton2.Text = StringTable.Get(180502);
            this.groupButton2.UseVisualStyleBackColor = true;
            this.groupButton2.Click += new System.EventHandler(this.groupButton2_Click);
            // 
            // groupButton1
            // 
            this.groupButton1.Location = new System.Drawing.Point(28, 33);
            this.groupButton1.Name = StringTable.Get(144174);
            this.groupButton1.Size = new System.Drawing.Size(75, 23);
            this.groupButton1.TabIndex = 0;
            this.groupButton1.Text = StringTable.Get(460478);
            this.groupButton1.UseVisualStyleBackColor = true;
            this.groupButton1.Click += new System.EventHandler(this.groupButton1_Click);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(311, 500);
            this.textBox.Name = StringTable.Get(460506);
            this.textBox.Size = new System.Drawing.Size(197, 21);
            this.textBox.TabIndex = 6;
            this.textBox.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // bottomButton5
            // 
            this.bottomButton5.Location = new System.Drawing.Point(745, 499);
            this.bottomButton5.Name = StringTable.Get(449446);
            this.bottomButton5.Size = new System.Drawing.Size(75, 23);
            this.bottomButton5.TabIndex = 5;
            this.bottomButton5.Text = StringTable.Get(139672);
            this.bottomButton5.UseVisualStyleBackColor = true;
            this.bottomButton5.Click += new System.EventHandler(this.bottomButton5_Click);
            // 
            // bottomButton4
            // 
            this.bottomButton4.Location = new System.Drawing.Point(652, 500);
            this.bottomButton4.Name = StringTable.Get(449432);
            this.bottomButton4.Size = new System.Drawing.Size(75, 23);
            this.bottomButton4.TabIndex = 4;
            this.bottomButton4.Text = StringTable.Get(139694);
            this.bottomButton4.UseVisualStyleBackColor = true;
            this.bottomButton4.Click += new System.EventHandler(this.bottomButton4_Click);
            // 
            // bottomButton3
            // 
            this.bottomButton3.Location = new System.Drawing.Point(526, 499);
            this.bottomButton3.Name = StringTable.Get(460530);
            this.bottomButton3.Size = new System.Drawing.Size(75, 23);
            this.bottomButton3.TabIndex = 3;
            this.bottomButton3.Text = StringTable.Get(460558);
            this.bottomButton3.UseVisualStyleBackColor = true;
            this.bottomButton3.Click += new System.EventHandler(this.bottomButton3_Click);
            // 
            // bottomButton2
            // 
            this.bottomButton2.Location = new System.Drawing.Point(121, 500);
            this.bottomButton2.Name = StringTable.Get(460572);
            this.bottomButton2.Size = new System.Drawing.Size(75, 23);
            this.bottomButton2.TabIndex = 2;
            this.bottomButton2.Text = StringTable.Get(460466);
            this.bottomButton2.UseVisualStyleBackColor = true;
            this.bottomButton2.Click += new System.EventHandler(this.bottomButton2_Click);
            // 
            // bottomButton1
            // 
            this.bottomButton1.Location = new System.Drawing.Point(19, 500);
            this.bottomButton1.Name = StringTable.Get(460594);
            this.bottomButton1.Size = new System.Drawing.Size(75, 23);
            this.bottomButton1.TabIndex = 1;
            this.bottomButton1.Text = StringTable.Get(449258);
            this.bottomButton1.UseVisualStyleBackColor = true;
            this.bottomButton1.Click += new System.EventHandler(this.bottomButton1_Click);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.gllist);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = StringTable.Get(57396);
            this.treePanel.Size = new System.Drawing.Size(1050, 479);
            this.treePanel.TabIndex = 0;
            // 
            // gllist
            // 
            this.gllist.AllowAddNode = false;
            this.gllist.AllowDeleteNode = false;
            this.gllist.AllowInsertNode = false;
            this.gllist.AllowMoveNode = true;
            this.gllist.Appearance.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gllist.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gllist.Appearance.EvenRow.Options.UseBackColor = true;
            this.gllist.Appearance.EvenRow.Options.UseForeColor = true;
            this.gllist.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gllist.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gllist.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gllist.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gllist.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.gllist.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gllist.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gllist.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gllist.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.gllist.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gllist.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
            this.gllist.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gllist.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gllist.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gllist.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.gllist.Appearance.OddRow.Options.UseBackColor = true;
            this.gllist.BandPanelRowHeight = 18;
            this.gllist.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1,
            this.treeListBand2,
            this.treeListBand3,
            this.treeListBand4,
            this.treeListBand5,
            this.treeListBand6,
            this.treeListBand7,
            this.treeListBand8,
            this.treeListBand9,
            this.treeListBand10,
            this.treeListBand11,
            this.treeListBand12,
            this.treeListBand13,
            this.treeListBand14,
            this.treeListBand15,
            this.treeListBand16});
            this.gllist.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.gllist.CheckOnClick = true;
            this.gllist.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn8,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn7,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn9});
            this.gllist.ColumnsBackColor = System.Drawing.Color.Gainsboro;
            this.gllist.ContextMenuStrip = null;
            this.gllist.CopyEnabled = true;
            this.gllist.CutEnabled = true;
            this.gllist.AllowEdit = true;
            this.gllist.DataRefreshEnabled = true;
            this.gllist.DataSource = null;
            this.gllist.DisplayFieldName = StringTable.Get(323082);
            this.gllist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gllist.ImageIndexFieldName = StringTable.Get(139026);
            this.gllist.ImmediatePost = true;
            this.gllist.ImportEnabled = false;
            this.gllist.IndicatorWidth = 40;
            this.gllist.IsReadOnly = false;
            this.gllist.KeyFieldName = "";
            this.gllist.Location = new System.Drawing.Point(0, 0);
            this.gllist.LookAndFeel.SkinName = StringTable.Get(245206);
            this.gllist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gllist.Name = StringTable.Get(460616);
            this.gllist.OnFocusedNodeChanged -= null;
            this.gllist.OnGetNodeValue = null;
            this.gllist.OnSetNodeValue = null;
            this.gllist.OptionsBehavior.AllowExpandOnDblClick = false;
            this.gllist.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.gllist.OptionsBehavior.ImmediateEditor = false;
            this.gllist.OptionsBehavior.ShowToolTips = false;
            this.gllist.OptionsCustomization.AllowColumnMoving = false;
            this.gllist.OptionsCustomization.AllowQuickHideColumns = false;
            this.gllist.OptionsMenu.EnableColumnMenu = false;
            this.gllist.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gllist.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gllist.OptionsSelection.InvertSelection = true;
            this.gllist.OptionsSelection.MultiSelect = true;
            this.gllist.OptionsView.AutoWidth = false;
            this.gllist.OptionsView.ShowIndicator = false;
            this.gllist.OptionsView.ShowRoot = false;
            this.gllist.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEdit});
            this.gllist.RowHeight = 18;
            this.gllist.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.gllist.Size = new System.Drawing.Size(1050, 479);
            this.gllist.TabIndex = 11;
            this.gllist.TreeLevelWidth = 12;
            this.gllist.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // treeListBand1
            // 
            this.treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand1.Caption = StringTable.Get(237572);
            this.treeListBand1.Columns.Add(this.treeListColumn1);
            this.treeListBand1.Name = StringTable.Get(245342);
            this.treeListBand1.Width = 145;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = StringTable.Get(237572);
            this.treeListColumn1.FieldName = StringTable.Get(167494);
            this.treeListColumn1.Name = StringTable.Get(245296);
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 145;
            // 
            // treeListBand2
            // 
            this.treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand2.Caption = StringTable.Get(323150);
            this.treeListBand2.Name = StringTable.Get(245956);
            this.treeListBand2.Visible = false;
            this.treeListBand2.Width = 211;
            // 
            // treeListBand3
            // 
            this.treeListBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand3.Caption = StringTable.Get(148164);
            this.treeListBand3.Columns.Add(this.treeListColumn2);
            this.treeListBand3.Name = StringTable.Get(245994);
            this.treeListBand3.Width = 194;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.Caption = StringTable.Get(148164);
            this.treeListColumn2.FieldName = StringTable.Get(167502);
            this.treeListColumn2.Name = StringTable.Get(245832);
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 194;
            // 
            // treeListBand4
            // 
            this.treeListBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand4.Caption = StringTable.Get(295264);
            this.treeListBand4.Columns.Add(this.treeListColumn3);
            this.treeListBand4.Name = StringTable.Get(247074);
            this.treeListBand4.Width = 139;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListColumn3.AppearanceHeader.Options.UseForeColor = true;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.Caption = StringTable.Get(295264);
            this.treeListColumn3.FieldName = StringTable.Get(183684);
            this.treeListColumn3.Name = StringTable.Get(337258);
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 139;
            // 
            // treeListBand5
            // 
            this.treeListBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand5.Caption = StringTable.Get(237564);
            this.treeListBand5.Name = StringTable.Get(247104);
            this.treeListBand5.Visible = false;
            this.treeListBand5.Width = 48;
            // 
            // treeListBand6
            // 
            this.treeListBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand6.Caption = StringTable.Get(181092);
            this.treeListBand6.Columns.Add(this.treeListColumn4);
            this.treeListBand6.Name = StringTable.Get(247152);
            this.treeListBand6.Width = 33;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.Caption = StringTable.Get(181092);
            this.treeListColumn4.FieldName = StringTable.Get(183704);
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn4.Name = StringTable.Get(337346);
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 33;
            // 
            // treeListBand7
            // 
            this.treeListBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand7.Caption = StringTable.Get(323160);
            this.treeListBand7.Name = StringTable.Get(247182);
            this.treeListBand7.Visible = false;
            this.treeListBand7.Width = 65;
            // 
            // treeListBand8
            // 
            this.treeListBand8.AppearanceHeader.BackColor = System.Drawing.Color.LightYellow;
            this.treeListBand8.AppearanceHeader.Options.UseBackColor = true;
            this.treeListBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand8.Caption = StringTable.Get(142842);
            this.treeListBand8.Columns.Add(this.treeListColumn5);
            this.treeListBand8.Name = StringTable.Get(247468);
            this.treeListBand8.Width = 139;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn5.Caption = StringTable.Get(142842);
            this.treeListColumn5.FieldName = StringTable.Get(235286);
            this.treeListColumn5.Name = StringTable.Get(337294);
            this.treeListColumn5.OptionsColumn.ReadOnly = true;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 139;
            // 
            // treeListBand9
            // 
            this.treeListBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand9.Caption = StringTable.Get(323170);
            this.treeListBand9.Name = StringTable.Get(247212);
            this.treeListBand9.Visible = false;
            this.treeListBand9.Width = 76;
            // 
            // treeListBand10
            // 
            this.treeListBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand10.Caption = StringTable.Get(278886);
            this.treeListBand10.Columns.Add(this.treeListColumn6);
            this.treeListBand10.Name = StringTable.Get(247244);
            this.treeListBand10.Width = 104;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn6.Caption = StringTable.Get(278886);
            this.treeListColumn6.FieldName = StringTable.Get(181454);
            this.treeListColumn6.Name = StringTable.Get(337382);
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            this.treeListColumn6.OptionsColumn.ReadOnly = true;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 104;
            // 
            // treeListBand11
            // 
            this.treeListBand11.Caption = StringTable.Get(175028);
            this.treeListBand11.Name = StringTable.Get(247276);
            this.treeListBand11.Visible = false;
            // 
            // treeListBand12
            // 
            this.treeListBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand12.Caption = StringTable.Get(278874);
            this.treeListBand12.Columns.Add(this.treeListColumn7);
            this.treeListBand12.Name = StringTable.Get(247308);
            this.treeListBand12.Width = 96;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn7.Caption = StringTable.Get(278874);
            this.treeListColumn7.FieldName = StringTable.Get(345696);
            this.treeListColumn7.Name = StringTable.Get(337568);
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            this.treeListColumn7.OptionsColumn.ReadOnly = true;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            this.treeListColumn7.Width = 96;
            // 
            // treeListBand13
            // 
            this.treeListBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand13.Caption = StringTable.Get(246748);
            this.treeListBand13.Columns.Add(this.treeListColumn8);
            this.treeListBand13.Name = StringTable.Get(247340);
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn8.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.treeListColumn8.AppearanceHeader.Options.UseForeColor = true;
            this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn8.Caption = StringTable.Get(246748);
            this.treeListColumn8.FieldName = StringTable.Get(193078);
            this.treeListColumn8.Name = StringTable.Get(337604);
            this.treeListColumn8.OptionsColumn.AllowSort = false;
            this.treeListColumn8.OptionsColumn.ReadOnly = true;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            // 
            // treeListBand14
            // 
            this.treeListBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand14.Caption = StringTable.Get(460632);
            this.treeListBand14.Columns.Add(this.treeListColumn9);
            this.treeListBand14.Name = StringTable.Get(245266);
            this.treeListBand14.Width = 56;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn9.Caption = StringTable.Get(460632);
            this.treeListColumn9.ColumnEdit = this.checkEdit;
            this.treeListColumn9.FieldName = StringTable.Get(322960);
            this.treeListColumn9.Name = StringTable.Get(245372);
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 8;
            this.treeListColumn9.Width = 56;
            // 
            // checkEdit
            // 
            this.checkEdit.AutoHeight = false;
            this.checkEdit.Name = StringTable.Get(333688);
            this.checkEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // treeListBand15
            // 
            this.treeListBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand15.Caption = StringTable.Get(278874);
            this.treeListBand15.Name = StringTable.Get(247372);
            this.treeListBand15.Visible = false;
            this.treeListBand15.Width = 58;
            // 
            // treeListBand16
            // 
            this.treeListBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand16.Caption = StringTable.Get(323308);
            this.treeListBand16.Name = StringTable.Get(323200);
            this.treeListBand16.Visible = false;
            // 
            // LockingMaterialsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 535);
            this.Controls.Add(this.splitContainer);
            this.Name = StringTable.Get(460640);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(450144);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gllist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private RaldaZa.UIControl.cxTreeList gllist;
        private System.Windows.Forms.GroupBox groupBox;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private System.Windows.Forms.Button bottomButton4;
        private System.Windows.Forms.Button groupButton2;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.Button bottomButton2;
        private System.Windows.Forms.Button groupButton5;
        private System.Windows.Forms.Button bottomButton1;
        private System.Windows.Forms.Button bottomButton5;
        private System.Windows.Forms.Button bottomButton3;
        private System.Windows.Forms.Button groupButton6;
        private System.Windows.Forms.Button groupButton4;
        private System.Windows.Forms.Button groupButton3;
        private System.Windows.Forms.Button groupButton1;
        private System.Windows.Forms.TextBox textBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand16;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
    }
}
