namespace 材料汇总扩展
{
    partial class ClHzFrm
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
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlIcons = new System.Windows.Forms.Panel();
            this.tlMain = new RaldaZa.UIControl.cxTreeList();
            this.txNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txUnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txGGXHColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txNumberColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txPriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcQDZLXJColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcAddNumColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFzbj = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBjbfb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBeiZu = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colGczllb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFindXmbw = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splFlt = new RaldaZa.UIControl.cxSplitter();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.tvMain = new System.Windows.Forms.TreeView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlClear = new System.Windows.Forms.Panel();
            this.txtSel = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.cboFilter = new System.Windows.Forms.ComboBox();
            this.lbxmyt = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlClear.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlIcons);
            this.pnlMain.Controls.Add(this.splFlt);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(940, 282);
            this.pnlMain.TabIndex = 34;
            // 
            // pnlIcons
            // 
            this.pnlIcons.Controls.Add(this.tlMain);
            this.pnlIcons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIcons.Location = new System.Drawing.Point(248, 32);
            this.pnlIcons.Name = "pnlIcons";
            this.pnlIcons.Size = new System.Drawing.Size(692, 250);
            this.pnlIcons.TabIndex = 3;
            // 
            // tlMain
            // 
            this.tlMain.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlMain.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMain.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlMain.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.tlMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlMain.Appearance.HorzLine.BackColor = System.Drawing.Color.Transparent;
            this.tlMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMain.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlMain.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.tlMain.Appearance.OddRow.Options.UseBackColor = true;
            this.tlMain.Appearance.OddRow.Options.UseForeColor = true;
            this.tlMain.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.tlMain.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMain.BandPanelRowHeight = 18;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.txNameColumn,
            this.txCodeColumn,
            this.txUnitColumn,
            this.txGGXHColumn,
            this.txNumberColumn,
            this.txPriceColumn,
            this.tcQDZLXJColumn,
            this.tcAddNumColumn,
            this.colFzbj,
            this.colBjbfb,
            this.colBeiZu,
            this.colGczllb,
            this.colCount,
            this.colFindXmbw});
            this.tlMain.ContextMenuStrip = this.contextMenuStrip1;
            this.tlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.KeyFieldName = "ID";
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.LookAndFeel.SkinName = "Office 2013";
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.Editable = false;
            this.tlMain.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlMain.OptionsBehavior.EnableFiltering = true;
            this.tlMain.OptionsBehavior.SmartMouseHover = false;
            this.tlMain.OptionsCustomization.AllowColumnMoving = false;
            this.tlMain.OptionsCustomization.AllowFilter = false;
            this.tlMain.OptionsCustomization.AllowSort = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsMenu.EnableFooterMenu = false;
            this.tlMain.OptionsMenu.ShowAutoFilterRowItem = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.UseIndicatorForSelection = false;
            this.tlMain.OptionsSelection.InvertSelection = true;
            this.tlMain.OptionsSelection.MultiSelect = true;
            this.tlMain.OptionsView.ShowColumns = false;
            this.tlMain.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.tlMain.OptionsView.ShowHorzLines = false;
            this.tlMain.OptionsView.ShowVertLines = false;
            this.tlMain.RowHeight = 18;
            this.tlMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.tlMain.Size = new System.Drawing.Size(692, 250);
            this.tlMain.TabIndex = 2;
            this.tlMain.TreeLevelWidth = 12;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // txNameColumn
            // 
            this.txNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txNameColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txNameColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txNameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txNameColumn.Caption = "名称";
            this.txNameColumn.FieldName = "Name";
            this.txNameColumn.Name = "txNameColumn";
            this.txNameColumn.OptionsColumn.AllowSort = false;
            this.txNameColumn.Width = 150;
            // 
            // txCodeColumn
            // 
            this.txCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txCodeColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txCodeColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txCodeColumn.Caption = "清单编号";
            this.txCodeColumn.FieldName = "Code";
            this.txCodeColumn.Name = "txCodeColumn";
            this.txCodeColumn.OptionsColumn.AllowSort = false;
            this.txCodeColumn.Visible = true;
            this.txCodeColumn.VisibleIndex = 0;
            this.txCodeColumn.Width = 130;
            // 
            // txUnitColumn
            // 
            this.txUnitColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txUnitColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txUnitColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txUnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txUnitColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txUnitColumn.Caption = "单位";
            this.txUnitColumn.FieldName = "Unit";
            this.txUnitColumn.Name = "txUnitColumn";
            this.txUnitColumn.OptionsColumn.AllowSort = false;
            this.txUnitColumn.Visible = true;
            this.txUnitColumn.VisibleIndex = 1;
            this.txUnitColumn.Width = 100;
            // 
            // txGGXHColumn
            // 
            this.txGGXHColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txGGXHColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txGGXHColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txGGXHColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txGGXHColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txGGXHColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txGGXHColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txGGXHColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txGGXHColumn.Caption = "规格/型号";
            this.txGGXHColumn.FieldName = "GGXH";
            this.txGGXHColumn.Name = "txGGXHColumn";
            this.txGGXHColumn.OptionsColumn.AllowSort = false;
            this.txGGXHColumn.Visible = true;
            this.txGGXHColumn.VisibleIndex = 2;
            // 
            // txNumberColumn
            // 
            this.txNumberColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txNumberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txNumberColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txNumberColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txNumberColumn.Caption = "工程量";
            this.txNumberColumn.FieldName = "Number";
            this.txNumberColumn.Name = "txNumberColumn";
            this.txNumberColumn.OptionsColumn.AllowSort = false;
            this.txNumberColumn.Visible = true;
            this.txNumberColumn.VisibleIndex = 3;
            this.txNumberColumn.Width = 100;
            // 
            // txPriceColumn
            // 
            this.txPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.txPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txPriceColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.txPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txPriceColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txPriceColumn.Caption = "单价";
            this.txPriceColumn.FieldName = "Price";
            this.txPriceColumn.Name = "txPriceColumn";
            this.txPriceColumn.Visible = true;
            this.txPriceColumn.VisibleIndex = 4;
            this.txPriceColumn.Width = 100;
            // 
            // tcQDZLXJColumn
            // 
            this.tcQDZLXJColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tcQDZLXJColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tcQDZLXJColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tcQDZLXJColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tcQDZLXJColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tcQDZLXJColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tcQDZLXJColumn.Caption = "清单总量/单价";
            this.tcQDZLXJColumn.FieldName = "QDZLXJ";
            this.tcQDZLXJColumn.Name = "tcQDZLXJColumn";
            this.tcQDZLXJColumn.OptionsColumn.AllowSort = false;
            this.tcQDZLXJColumn.Visible = true;
            this.tcQDZLXJColumn.VisibleIndex = 5;
            this.tcQDZLXJColumn.Width = 90;
            // 
            // tcAddNumColumn
            // 
            this.tcAddNumColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tcAddNumColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tcAddNumColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tcAddNumColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tcAddNumColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tcAddNumColumn.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.tcAddNumColumn.Caption = "新增工程量";
            this.tcAddNumColumn.FieldName = "AddNum";
            this.tcAddNumColumn.Name = "tcAddNumColumn";
            this.tcAddNumColumn.OptionsColumn.AllowSort = false;
            this.tcAddNumColumn.Visible = true;
            this.tcAddNumColumn.VisibleIndex = 6;
            this.tcAddNumColumn.Width = 90;
            // 
            // colFzbj
            // 
            this.colFzbj.AppearanceCell.Options.UseTextOptions = true;
            this.colFzbj.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFzbj.AppearanceHeader.Options.UseTextOptions = true;
            this.colFzbj.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFzbj.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFzbj.Caption = "辅助";
            this.colFzbj.FieldName = "Fzbj";
            this.colFzbj.Name = "colFzbj";
            this.colFzbj.OptionsColumn.AllowSort = false;
            // 
            // colBjbfb
            // 
            this.colBjbfb.AppearanceCell.Options.UseTextOptions = true;
            this.colBjbfb.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBjbfb.AppearanceHeader.Options.UseTextOptions = true;
            this.colBjbfb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBjbfb.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBjbfb.Caption = "备注";
            this.colBjbfb.FieldName = "备注";
            this.colBjbfb.Name = "colBjbfb";
            this.colBjbfb.OptionsColumn.AllowSort = false;
            // 
            // colBeiZu
            // 
            this.colBeiZu.AppearanceCell.Options.UseTextOptions = true;
            this.colBeiZu.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBeiZu.AppearanceHeader.Options.UseTextOptions = true;
            this.colBeiZu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBeiZu.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBeiZu.Caption = "备注";
            this.colBeiZu.FieldName = "BeiZu";
            this.colBeiZu.Name = "colBeiZu";
            this.colBeiZu.OptionsColumn.AllowSort = false;
            this.colBeiZu.Visible = true;
            this.colBeiZu.VisibleIndex = 7;
            this.colBeiZu.Width = 84;
            // 
            // colGczllb
            // 
            this.colGczllb.AppearanceCell.Options.UseTextOptions = true;
            this.colGczllb.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colGczllb.AppearanceHeader.Options.UseTextOptions = true;
            this.colGczllb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGczllb.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colGczllb.Caption = "treeListColumn1";
            this.colGczllb.FieldName = "Gczllb";
            this.colGczllb.Name = "colGczllb";
            this.colGczllb.OptionsColumn.AllowSort = false;
            // 
            // colCount
            // 
            this.colCount.AppearanceCell.Options.UseTextOptions = true;
            this.colCount.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCount.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colCount.Caption = "colCount";
            this.colCount.FieldName = "Count";
            this.colCount.Name = "colCount";
            this.colCount.OptionsColumn.AllowSort = false;
            this.colCount.Visible = true;
            this.colCount.VisibleIndex = 8;
            // 
            // colFindXmbw
            // 
            this.colFindXmbw.AppearanceCell.Options.UseTextOptions = true;
            this.colFindXmbw.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFindXmbw.AppearanceHeader.Options.UseTextOptions = true;
            this.colFindXmbw.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFindXmbw.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFindXmbw.Caption = "查找范围";
            this.colFindXmbw.FieldName = "ym_gclmc";
            this.colFindXmbw.Name = "colFindXmbw";
            this.colFindXmbw.OptionsColumn.AllowSort = false;
            this.colFindXmbw.Visible = true;
            this.colFindXmbw.VisibleIndex = 9;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.刷新ToolStripMenuItem.Text = "刷新工程信息";
            this.刷新ToolStripMenuItem.ToolTipText = "刷新工程信息";
            // 
            // splFlt
            // 
            this.splFlt.AccessibleName = "pnlLeft";
            this.splFlt.BackColor = System.Drawing.Color.Transparent;
            this.splFlt.Cursor = System.Windows.Forms.Cursors.Default;
            this.splFlt.HotZoneStyle = RaldaZa.UIControl.cxSplitterHotZoneStyle.MediaPlayer8;
            this.splFlt.Location = new System.Drawing.Point(240, 32);
            this.splFlt.MinSize = 0;
            this.splFlt.Name = "splFlt";
            this.splFlt.Size = new System.Drawing.Size(8, 250);
            this.splFlt.SplitPosition = 100;
            this.splFlt.TabIndex = 4;
            this.splFlt.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlTree);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 32);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(240, 250);
            this.pnlLeft.TabIndex = 1;
            // 
            // pnlTree
            // 
            this.pnlTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.pnlTree.Controls.Add(this.tvMain);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlTree.Size = new System.Drawing.Size(240, 250);
            this.pnlTree.TabIndex = 2;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.Location = new System.Drawing.Point(5, 0);
            this.tvMain.Name = "tvMain";
            this.tvMain.Size = new System.Drawing.Size(230, 250);
            this.tvMain.TabIndex = 3;
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            // 
            // pnlTop
            // 
            this.pnlTop.AutoSize = true;
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.pnlTop.Controls.Add(this.pnlFilter);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(940, 32);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.pnlClear);
            this.pnlFilter.Controls.Add(this.btnFilter);
            this.pnlFilter.Controls.Add(this.cboFilter);
            this.pnlFilter.Controls.Add(this.lbxmyt);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(940, 32);
            this.pnlFilter.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(418, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(95, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新工程信息";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlClear
            // 
            this.pnlClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.pnlClear.Controls.Add(this.txtSel);
            this.pnlClear.Controls.Add(this.btnClose);
            this.pnlClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlClear.Location = new System.Drawing.Point(700, 0);
            this.pnlClear.Name = "pnlClear";
            this.pnlClear.Padding = new System.Windows.Forms.Padding(5);
            this.pnlClear.Size = new System.Drawing.Size(240, 32);
            this.pnlClear.TabIndex = 0;
            // 
            // txtSel
            // 
            this.txtSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSel.Location = new System.Drawing.Point(5, 5);
            this.txtSel.Name = "txtSel";
            this.txtSel.Size = new System.Drawing.Size(180, 21);
            this.txtSel.TabIndex = 0;
            this.txtSel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSel_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(185, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关 闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(341, 4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.Text = "筛 选";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cboFilter
            // 
            this.cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter.FormattingEnabled = true;
            this.cboFilter.Location = new System.Drawing.Point(57, 6);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(278, 20);
            this.cboFilter.TabIndex = 1;
            this.cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // lbxmyt
            // 
            this.lbxmyt.AutoSize = true;
            this.lbxmyt.Location = new System.Drawing.Point(7, 10);
            this.lbxmyt.Name = "lbxmyt";
            this.lbxmyt.Size = new System.Drawing.Size(53, 12);
            this.lbxmyt.TabIndex = 0;
            this.lbxmyt.Text = "筛选条件";
            // 
            // ClHzFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 282);
            this.Controls.Add(this.pnlMain);
            this.Name = "ClHzFrm";
            this.ShowInTaskbar = false;
            this.Text = "ClHzFrm";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlIcons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlClear.ResumeLayout(false);
            this.pnlClear.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RaldaZa.UIControl.cxTreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txCodeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txUnitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txGGXHColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txNumberColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn txPriceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFzbj;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBjbfb;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBeiZu;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlClear;
        private RaldaZa.UIControl.cxSplitter splFlt;
        private System.Windows.Forms.Panel pnlIcons;
        private System.Windows.Forms.Label lbxmyt;
        private System.Windows.Forms.ComboBox cboFilter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcQDZLXJColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcAddNumColumn;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnRefresh;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGczllb;
        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.TextBox txtSel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFindXmbw;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCount;
    }
}
