using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using 总价措施费扩展.共享;
using 总价措施费扩展.综合单价.接口;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    public partial class 综合单价窗体 : BaseZjCsFyExpansionView, IZhDjFormExpansion
    {
        /// <summary>
        /// Builds the banded tree, toolbar and hint panels; string-keyed names and captions come
        /// from ResourceStrings lookups.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(综合单价窗体));
            this.treeListControl = new RaldaZa.UIControl.cxTreeList();
            this.ItemNameBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ItemNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ItemCodeBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ItemCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.remarkMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.QuantityBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.QuantityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.PriceBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.UnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.AmountBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.UnitPriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RemarkBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.AmountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.HiddenBand = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.HiddenColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnCaption = new System.Windows.Forms.ToolStripButton();
            this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.btnInsert = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterExpand = new System.Windows.Forms.ToolStripSeparator();
            this.btnCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterCollapse = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterEdit = new System.Windows.Forms.ToolStripSeparator();
            this.btnSaveLayout = new System.Windows.Forms.ToolStripButton();
            this.btnRestoreLayout = new System.Windows.Forms.ToolStripButton();
            this.separatorEnd = new System.Windows.Forms.ToolStripSeparator();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.emptyHintLabel = new System.Windows.Forms.Label();
            this.emptyStatePanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.treeListControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkMemoEdit)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.emptyStatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeListControl
            // 
            this.treeListControl.AllowDragDrop = false;
            this.treeListControl.AllowCopy = true;
            this.treeListControl.AllowDelete = true;
            this.treeListControl.AllowInsert = true;
            this.treeListControl.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.treeListControl.Appearance.Empty.Options.UseBackColor = true;
            this.treeListControl.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeListControl.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeListControl.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListControl.Appearance.EvenRow.Options.UseForeColor = true;
            this.treeListControl.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListControl.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.treeListControl.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListControl.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListControl.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeListControl.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListControl.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListControl.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeListControl.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListControl.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeListControl.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeListControl.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListControl.BandPanelRowHeight = 18;
            this.treeListControl.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.ItemNameBand,
            this.ItemCodeBand,
            this.QuantityBand,
            this.PriceBand,
            this.AmountBand,
            this.RemarkBand,
            this.HiddenBand});
            this.treeListControl.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListControl.ColumnAutoHeight = true;
            this.treeListControl.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ItemNameColumn,
            this.ItemCodeColumn,
            this.QuantityColumn,
            this.UnitColumn,
            this.UnitPriceColumn,
            this.AmountColumn,
            this.HiddenColumn});
            this.treeListControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListControl.DataSource = null;
            this.treeListControl.DefaultExpanded = false;
            this.treeListControl.DeleteWithChildren = true;
            this.treeListControl.DisplayFocusRect = true;
            this.treeListControl.DisplayLevelColor = true;
            this.treeListControl.DisplayImageList = null;
            this.treeListControl.DisplayMember = ResourceStrings.ResourceStrings.Get(327438);
            this.treeListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListControl.KeyFieldName = ResourceStrings.ResourceStrings.Get(138700);
            this.treeListControl.LayoutAutoSave = true;
            this.treeListControl.LayoutLoadOnInit = false;
            this.treeListControl.LevelIndent = 35;
            this.treeListControl.LineWrap = false;
            this.treeListControl.LayoutName = ResourceStrings.ResourceStrings.Get(235748);
            this.treeListControl.Location = new System.Drawing.Point(0, 40);
            this.treeListControl.LookAndFeel.SkinName = ResourceStrings.ResourceStrings.Get(241148);
            this.treeListControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListControl.Name = ResourceStrings.ResourceStrings.Get(501140);
            this.treeListControl.BeginUnboundLoad();
            this.treeListControl.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
            this.treeListControl.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
            this.treeListControl.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, 1);
            this.treeListControl.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, 1);
            this.treeListControl.EndUnboundLoad();
            this.treeListControl.OnAfterEdit = null;
            this.treeListControl.OnGetNodeValue = null;
            this.treeListControl.OnSetNodeValue = null;
            this.treeListControl.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeListControl.OptionsCustomization.AllowBandMoving = false;
            this.treeListControl.OptionsCustomization.AllowColumnMoving = false;
            this.treeListControl.OptionsMenu.EnableColumnMenu = false;
            this.treeListControl.OptionsView.AutoWidth = false;
            this.treeListControl.OptionsView.ShowFocusedFrame = false;
            this.treeListControl.OptionsView.ShowIndicator = false;
            this.treeListControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.remarkMemoEdit});
            this.treeListControl.RowHeight = 21;
            this.treeListControl.Size = new System.Drawing.Size(767, 269);
            this.treeListControl.TabIndex = 1;
            this.treeListControl.TreeLevelWidth = 12;
            this.treeListControl.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.treeListControl.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnCustomDrawNodeCell);
            // 
            // ItemNameBand
            // 
            this.ItemNameBand.AppearanceHeader.Options.UseTextOptions = true;
            this.ItemNameBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemNameBand.Caption = ResourceStrings.ResourceStrings.Get(244048);
            this.ItemNameBand.Columns.Add(this.ItemNameColumn);
            this.ItemNameBand.MinWidth = 42;
            this.ItemNameBand.Name = ResourceStrings.ResourceStrings.Get(322532);
            this.ItemNameBand.Width = 50;
            // 
            // ItemNameColumn
            // 
            this.ItemNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ItemNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ItemNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemNameColumn.Caption = ResourceStrings.ResourceStrings.Get(244048);
            this.ItemNameColumn.FieldName = ResourceStrings.ResourceStrings.Get(166942);
            this.ItemNameColumn.MinWidth = 42;
            this.ItemNameColumn.Name = ResourceStrings.ResourceStrings.Get(241238);
            this.ItemNameColumn.OptionsColumn.AllowSort = false;
            this.ItemNameColumn.Visible = true;
            this.ItemNameColumn.VisibleIndex = 0;
            this.ItemNameColumn.Width = 50;
            // 
            // ItemCodeBand
            // 
            this.ItemCodeBand.AppearanceHeader.Options.UseTextOptions = true;
            this.ItemCodeBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemCodeBand.Caption = ResourceStrings.ResourceStrings.Get(147826);
            this.ItemCodeBand.Columns.Add(this.ItemCodeColumn);
            this.ItemCodeBand.Name = ResourceStrings.ResourceStrings.Get(243464);
            this.ItemCodeBand.Width = 175;
            // 
            // ItemCodeColumn
            // 
            this.ItemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ItemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemCodeColumn.Caption = ResourceStrings.ResourceStrings.Get(147826);
            this.ItemCodeColumn.ColumnEdit = this.remarkMemoEdit;
            this.ItemCodeColumn.FieldName = ResourceStrings.ResourceStrings.Get(166950);
            this.ItemCodeColumn.Name = ResourceStrings.ResourceStrings.Get(241314);
            this.ItemCodeColumn.OptionsColumn.AllowSort = false;
            this.ItemCodeColumn.Visible = true;
            this.ItemCodeColumn.VisibleIndex = 1;
            this.ItemCodeColumn.Width = 175;
            // 
            // remarkMemoEdit
            // 
            this.remarkMemoEdit.Name = ResourceStrings.ResourceStrings.Get(323012);
            // 
            // QuantityBand
            // 
            this.QuantityBand.AppearanceHeader.Options.UseTextOptions = true;
            this.QuantityBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.QuantityBand.Caption = ResourceStrings.ResourceStrings.Get(327848);
            this.QuantityBand.Columns.Add(this.QuantityColumn);
            this.QuantityBand.Name = ResourceStrings.ResourceStrings.Get(243524);
            this.QuantityBand.Width = 65;
            // 
            // QuantityColumn
            // 
            this.QuantityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.QuantityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.QuantityColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.QuantityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.QuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.QuantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.QuantityColumn.Caption = ResourceStrings.ResourceStrings.Get(327848);
            this.QuantityColumn.FieldName = ResourceStrings.ResourceStrings.Get(227870);
            this.QuantityColumn.Name = ResourceStrings.ResourceStrings.Get(241966);
            this.QuantityColumn.OptionsColumn.AllowSort = false;
            this.QuantityColumn.Visible = true;
            this.QuantityColumn.VisibleIndex = 2;
            this.QuantityColumn.Width = 65;
            // 
            // PriceBand
            // 
            this.PriceBand.AppearanceHeader.Options.UseTextOptions = true;
            this.PriceBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PriceBand.Caption = ResourceStrings.ResourceStrings.Get(164518);
            this.PriceBand.Columns.Add(this.UnitColumn);
            this.PriceBand.Name = ResourceStrings.ResourceStrings.Get(348214);
            // 
            // UnitColumn
            // 
            this.UnitColumn.AppearanceCell.Options.UseTextOptions = true;
            this.UnitColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.UnitColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.UnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UnitColumn.Caption = ResourceStrings.ResourceStrings.Get(164518);
            this.UnitColumn.FieldName = ResourceStrings.ResourceStrings.Get(244140);
            this.UnitColumn.Name = ResourceStrings.ResourceStrings.Get(312316);
            this.UnitColumn.OptionsColumn.AllowEdit = false;
            this.UnitColumn.OptionsColumn.AllowSort = false;
            this.UnitColumn.Visible = true;
            this.UnitColumn.VisibleIndex = 3;
            // 
            // AmountBand
            // 
            this.AmountBand.AppearanceHeader.Options.UseTextOptions = true;
            this.AmountBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AmountBand.Caption = ResourceStrings.ResourceStrings.Get(325886);
            this.AmountBand.Columns.Add(this.UnitPriceColumn);
            this.AmountBand.Name = ResourceStrings.ResourceStrings.Get(243616);
            this.AmountBand.Width = 170;
            // 
            // UnitPriceColumn
            // 
            this.UnitPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.UnitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.UnitPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UnitPriceColumn.Caption = ResourceStrings.ResourceStrings.Get(325886);
            this.UnitPriceColumn.FieldName = ResourceStrings.ResourceStrings.Get(250238);
            this.UnitPriceColumn.Name = ResourceStrings.ResourceStrings.Get(312350);
            this.UnitPriceColumn.OptionsColumn.AllowSort = false;
            this.UnitPriceColumn.Visible = true;
            this.UnitPriceColumn.VisibleIndex = 4;
            this.UnitPriceColumn.Width = 170;
            // 
            // RemarkBand
            // 
            this.RemarkBand.AppearanceHeader.Options.UseTextOptions = true;
            this.RemarkBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RemarkBand.Caption = ResourceStrings.ResourceStrings.Get(239780);
            this.RemarkBand.Columns.Add(this.AmountColumn);
            this.RemarkBand.Name = ResourceStrings.ResourceStrings.Get(243678);
            // 
            // AmountColumn
            // 
            this.AmountColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.AmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AmountColumn.Caption = ResourceStrings.ResourceStrings.Get(239780);
            this.AmountColumn.FieldName = ResourceStrings.ResourceStrings.Get(246410);
            this.AmountColumn.Name = ResourceStrings.ResourceStrings.Get(319496);
            this.AmountColumn.OptionsColumn.AllowSort = false;
            this.AmountColumn.Visible = true;
            this.AmountColumn.VisibleIndex = 5;
            // 
            // HiddenBand
            // 
            this.HiddenBand.Caption = ResourceStrings.ResourceStrings.Get(248944);
            this.HiddenBand.Columns.Add(this.HiddenColumn);
            this.HiddenBand.Name = ResourceStrings.ResourceStrings.Get(243494);
            this.HiddenBand.Visible = false;
            this.HiddenBand.Width = 50;
            // 
            // HiddenColumn
            // 
            this.HiddenColumn.Caption = ResourceStrings.ResourceStrings.Get(248944);
            this.HiddenColumn.FieldName = ResourceStrings.ResourceStrings.Get(254924);
            this.HiddenColumn.Name = ResourceStrings.ResourceStrings.Get(241774);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCaption,
            this.btnMoveUp,
            this.btnRefresh,
            this.btnMoveDown,
            this.btnInsert,
            this.btnExpandAll,
            this.separatorAfterExpand,
            this.btnCollapseAll,
            this.separatorAfterCollapse,
            this.btnDelete,
            this.btnCopy,
            this.separatorAfterEdit,
            this.btnSaveLayout,
            this.btnRestoreLayout,
            this.separatorEnd,
            this.btnApply});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = ResourceStrings.ResourceStrings.Get(242044);
            this.toolStrip.Size = new System.Drawing.Size(767, 40);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = ResourceStrings.ResourceStrings.Get(242044);
            // 
            // btnCaption
            // 
            this.btnCaption.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnCaption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCaption.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(242068))));
            this.btnCaption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCaption.Name = ResourceStrings.ResourceStrings.Get(242116);
            this.btnCaption.Size = new System.Drawing.Size(60, 37);
            this.btnCaption.Tag = ResourceStrings.ResourceStrings.Get(250182);
            this.btnCaption.Text = ResourceStrings.ResourceStrings.Get(250182);
            this.btnCaption.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCaption.Visible = false;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(320848))));
            this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveUp.Name = ResourceStrings.ResourceStrings.Get(320896);
            this.btnMoveUp.Size = new System.Drawing.Size(36, 37);
            this.btnMoveUp.Tag = ResourceStrings.ResourceStrings.Get(551166);
            this.btnMoveUp.Text = ResourceStrings.ResourceStrings.Get(256318);
            this.btnMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(341766))));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = ResourceStrings.ResourceStrings.Get(341814);
            this.btnRefresh.Size = new System.Drawing.Size(60, 37);
            this.btnRefresh.Tag = ResourceStrings.ResourceStrings.Get(551188);
            this.btnRefresh.Text = ResourceStrings.ResourceStrings.Get(499692);
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRefresh.Visible = false;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(341682))));
            this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveDown.Name = ResourceStrings.ResourceStrings.Get(341730);
            this.btnMoveDown.Size = new System.Drawing.Size(36, 37);
            this.btnMoveDown.Tag = ResourceStrings.ResourceStrings.Get(551214);
            this.btnMoveDown.Text = ResourceStrings.ResourceStrings.Get(312494);
            this.btnMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(341934))));
            this.btnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsert.Name = ResourceStrings.ResourceStrings.Get(341982);
            this.btnInsert.Size = new System.Drawing.Size(36, 37);
            this.btnInsert.Tag = ResourceStrings.ResourceStrings.Get(551236);
            this.btnInsert.Text = ResourceStrings.ResourceStrings.Get(312464);
            this.btnInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(444814))));
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = ResourceStrings.ResourceStrings.Get(444862);
            this.btnExpandAll.Size = new System.Drawing.Size(36, 37);
            this.btnExpandAll.Tag = ResourceStrings.ResourceStrings.Get(551258);
            this.btnExpandAll.Text = ResourceStrings.ResourceStrings.Get(308188);
            this.btnExpandAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // separatorAfterExpand
            // 
            this.separatorAfterExpand.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.separatorAfterExpand.Name = ResourceStrings.ResourceStrings.Get(242266);
            this.separatorAfterExpand.Size = new System.Drawing.Size(6, 40);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(342096))));
            this.btnCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCollapseAll.Name = ResourceStrings.ResourceStrings.Get(342146);
            this.btnCollapseAll.Size = new System.Drawing.Size(36, 37);
            this.btnCollapseAll.Tag = ResourceStrings.ResourceStrings.Get(551280);
            this.btnCollapseAll.Text = ResourceStrings.ResourceStrings.Get(340492);
            this.btnCollapseAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // separatorAfterCollapse
            // 
            this.separatorAfterCollapse.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.separatorAfterCollapse.Name = ResourceStrings.ResourceStrings.Get(373100);
            this.separatorAfterCollapse.Size = new System.Drawing.Size(6, 40);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(242168))));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = ResourceStrings.ResourceStrings.Get(242216);
            this.btnDelete.Size = new System.Drawing.Size(36, 37);
            this.btnDelete.Tag = ResourceStrings.ResourceStrings.Get(551302);
            this.btnDelete.Text = ResourceStrings.ResourceStrings.Get(141140);
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(320932))));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = ResourceStrings.ResourceStrings.Get(320980);
            this.btnCopy.Size = new System.Drawing.Size(36, 37);
            this.btnCopy.Tag = ResourceStrings.ResourceStrings.Get(551324);
            this.btnCopy.Text = ResourceStrings.ResourceStrings.Get(141370);
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // separatorAfterEdit
            // 
            this.separatorAfterEdit.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.separatorAfterEdit.Name = ResourceStrings.ResourceStrings.Get(371680);
            this.separatorAfterEdit.Size = new System.Drawing.Size(6, 40);
            // 
            // btnSaveLayout
            // 
            this.btnSaveLayout.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnSaveLayout.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(342360))));
            this.btnSaveLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveLayout.Name = ResourceStrings.ResourceStrings.Get(342410);
            this.btnSaveLayout.Size = new System.Drawing.Size(36, 37);
            this.btnSaveLayout.Tag = ResourceStrings.ResourceStrings.Get(551346);
            this.btnSaveLayout.Text = ResourceStrings.ResourceStrings.Get(271950);
            this.btnSaveLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnRestoreLayout
            // 
            this.btnRestoreLayout.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnRestoreLayout.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(342272))));
            this.btnRestoreLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreLayout.Name = ResourceStrings.ResourceStrings.Get(342322);
            this.btnRestoreLayout.Size = new System.Drawing.Size(36, 37);
            this.btnRestoreLayout.Tag = ResourceStrings.ResourceStrings.Get(551368);
            this.btnRestoreLayout.Text = ResourceStrings.ResourceStrings.Get(381318);
            this.btnRestoreLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // separatorEnd
            // 
            this.separatorEnd.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.separatorEnd.Name = ResourceStrings.ResourceStrings.Get(373484);
            this.separatorEnd.Size = new System.Drawing.Size(6, 40);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ResourceStrings.Get(341850))));
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = ResourceStrings.ResourceStrings.Get(341898);
            this.btnApply.Size = new System.Drawing.Size(84, 37);
            this.btnApply.Tag = ResourceStrings.ResourceStrings.Get(551390);
            this.btnApply.Text = ResourceStrings.ResourceStrings.Get(501250);
            this.btnApply.Visible = false;
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.emptyHintLabel);
            this.contentPanel.Location = new System.Drawing.Point(381, 115);
            this.contentPanel.Name = ResourceStrings.ResourceStrings.Get(551420);
            this.contentPanel.Size = new System.Drawing.Size(374, 182);
            this.contentPanel.TabIndex = 3;
            // 
            // emptyHintLabel
            // 
            this.emptyHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyHintLabel.Font = new System.Drawing.Font(ResourceStrings.ResourceStrings.Get(48), 23F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.emptyHintLabel.Location = new System.Drawing.Point(0, 0);
            this.emptyHintLabel.Name = ResourceStrings.ResourceStrings.Get(139258);
            this.emptyHintLabel.Size = new System.Drawing.Size(374, 182);
            this.emptyHintLabel.TabIndex = 0;
            this.emptyHintLabel.Text = ResourceStrings.ResourceStrings.Get(551432);
            this.emptyHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // emptyStatePanel
            // 
            this.emptyStatePanel.Controls.Add(this.treeListControl);
            this.emptyStatePanel.Controls.Add(this.toolStrip);
            this.emptyStatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyStatePanel.Location = new System.Drawing.Point(0, 0);
            this.emptyStatePanel.Name = ResourceStrings.ResourceStrings.Get(551446);
            this.emptyStatePanel.Size = new System.Drawing.Size(767, 309);
            this.emptyStatePanel.TabIndex = 4;
            // 
            // 综合单价窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 309);
            this.Controls.Add(this.emptyStatePanel);
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.ResourceStrings.Get(551458);
            this.Text = ResourceStrings.ResourceStrings.Get(235748);
            ((System.ComponentModel.ISupportInitialize)(this.treeListControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkMemoEdit)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.emptyStatePanel.ResumeLayout(false);
            this.emptyStatePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
