using RaldaZa.BLL;
using RaldaZa.BLL.JsonModels.Json;
using RaldaZa.BLL.JsonModels.Json.BaseDataModels;
using RaldaZa.BLL.JsonModels.Json.OutModels;
using RaldaZa.BLL.JsonModels.Json.ProjectModel;
using RaldaZa.BLL.JsonModels.Json.System;
using RaldaZa.Constant;
using RaldaZa.ControlExpand;
using RaldaZa.Controls.Common;
using RaldaZa.Common;
using RaldaZa.Interface;
using RaldaZa.MessageDelivery;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.UIControl;

namespace 专业工程暂估价
{
    public partial class 专业工程暂估价窗体 : BaseQtFyExpansionView, IBaseZyzgjFormExpansion
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(专业工程暂估价窗体));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tlzyzgjDetail = new RaldaZa.UIControl.cxTreeList();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBand7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolButton4 = new System.Windows.Forms.ToolStripButton();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Location = new System.Drawing.Point(123, 3);
            this.toolStrip2.Name = StringStore.Strings.Get(578656);
            this.toolStrip2.Size = new System.Drawing.Size(743, 25);
            this.toolStrip2.TabIndex = 0;
            // 
            // toolButton1
            // 
            this.toolButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringStore.Strings.Get(578686))));
            this.toolButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton1.Name = StringStore.Strings.Get(578712);
            this.toolButton1.Size = new System.Drawing.Size(36, 22);
            this.toolButton1.Text = StringStore.Strings.Get(578726);
            this.toolButton1.ToolTipText = StringStore.Strings.Get(261632);
            // 
            // toolButton2
            // 
            this.toolButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton2.Image = ((System.Drawing.Image)(resources.GetObject(StringStore.Strings.Get(578746))));
            this.toolButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton2.Name = StringStore.Strings.Get(578778);
            this.toolButton2.Size = new System.Drawing.Size(36, 22);
            this.toolButton2.Text = StringStore.Strings.Get(578798);
            this.toolButton2.ToolTipText = StringStore.Strings.Get(261640);
            // 
            // toolButton3
            // 
            this.toolButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton3.Image = ((System.Drawing.Image)(resources.GetObject(StringStore.Strings.Get(578818))));
            this.toolButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton3.Name = StringStore.Strings.Get(578850);
            this.toolButton3.Size = new System.Drawing.Size(36, 22);
            this.toolButton3.Text = StringStore.Strings.Get(578870);
            this.toolButton3.ToolTipText = StringStore.Strings.Get(326396);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Name = StringStore.Strings.Get(246324);
            this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tlzyzgjDetail);
            this.panelMain.Controls.Add(this.toolStrip1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = StringStore.Strings.Get(57396);
            this.panelMain.Size = new System.Drawing.Size(743, 437);
            this.panelMain.TabIndex = 0;
            // 
            // tlzyzgjDetail
            // 
            this.tlzyzgjDetail.Appearance.BandPanel.Font = new System.Drawing.Font(StringStore.Strings.Get(150404), 9F, System.Drawing.FontStyle.Bold);
            this.tlzyzgjDetail.Appearance.BandPanel.Options.UseFont = true;
            this.tlzyzgjDetail.Appearance.Empty.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.tlzyzgjDetail.Appearance.Row.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
            this.tlzyzgjDetail.Appearance.TreeLine.Options.UseBackColor = true;
            this.tlzyzgjDetail.BandPanelRowHeight = 18;
            this.tlzyzgjDetail.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1,
            this.treeListBand2,
            this.treeListBand3,
            this.treeListBand4,
            this.treeListBand5,
            this.treeListBand6,
            this.treeListBand7});
            this.tlzyzgjDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9});
            this.tlzyzgjDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlzyzgjDetail.DataSource = null;
            this.tlzyzgjDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlzyzgjDetail.KeyFieldName = StringStore.Strings.Get(263604);
            this.tlzyzgjDetail.Location = new System.Drawing.Point(0, 25);
            this.tlzyzgjDetail.LookAndFeel.SkinName = StringStore.Strings.Get(245206);
            this.tlzyzgjDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlzyzgjDetail.Name = StringStore.Strings.Get(578890);
            this.tlzyzgjDetail.OnGetNodeValue = null;
            this.tlzyzgjDetail.OnSetNodeValue = null;
            this.tlzyzgjDetail.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlzyzgjDetail.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlzyzgjDetail.OptionsBehavior.ImmediateEditor = false;
            this.tlzyzgjDetail.OptionsCustomization.AllowBandMoving = false;
            this.tlzyzgjDetail.OptionsCustomization.AllowColumnMoving = false;
            this.tlzyzgjDetail.OptionsMenu.EnableColumnMenu = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlzyzgjDetail.OptionsSelection.InvertSelection = true;
            this.tlzyzgjDetail.OptionsSelection.MultiSelect = true;
            this.tlzyzgjDetail.OptionsView.AutoWidth = false;
            this.tlzyzgjDetail.OptionsView.ShowHorzLines = false;
            this.tlzyzgjDetail.OptionsView.ShowRoot = false;
            this.tlzyzgjDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemComboBox1});
            this.tlzyzgjDetail.RowHeight = 24;
            this.tlzyzgjDetail.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlzyzgjDetail.Size = new System.Drawing.Size(743, 412);
            this.tlzyzgjDetail.TabIndex = 3;
            this.tlzyzgjDetail.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlzyzgjDetail.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlzyzgjDetail_ShowingEditor);
            // 
            // treeListBand1
            // 
            this.treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand1.Caption = StringStore.Strings.Get(148164);
            this.treeListBand1.Columns.Add(this.treeListColumn2);
            this.treeListBand1.Name = StringStore.Strings.Get(245266);
            this.treeListBand1.Width = 136;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn2.Caption = StringStore.Strings.Get(148164);
            this.treeListColumn2.FieldName = StringStore.Strings.Get(167502);
            this.treeListColumn2.Name = StringStore.Strings.Get(148164);
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn2.OptionsFilter.AllowFilter = false;
            this.treeListColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            this.treeListColumn2.Width = 136;
            // 
            // treeListBand2
            // 
            this.treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand2.Caption = StringStore.Strings.Get(277050);
            this.treeListBand2.Columns.Add(this.treeListColumn3);
            this.treeListBand2.Name = StringStore.Strings.Get(245342);
            this.treeListBand2.Width = 108;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn3.Caption = StringStore.Strings.Get(277050);
            this.treeListColumn3.FieldName = StringStore.Strings.Get(249122);
            this.treeListColumn3.Name = StringStore.Strings.Get(277050);
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn3.OptionsFilter.AllowFilter = false;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 108;
            // 
            // treeListBand3
            // 
            this.treeListBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand3.Caption = StringStore.Strings.Get(578920);
            this.treeListBand3.Columns.Add(this.treeListColumn6);
            this.treeListBand3.Name = StringStore.Strings.Get(245994);
            this.treeListBand3.Width = 130;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn6.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn6.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn6.Caption = StringStore.Strings.Get(578920);
            this.treeListColumn6.FieldName = StringStore.Strings.Get(522536);
            this.treeListColumn6.Name = StringStore.Strings.Get(578920);
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn6.OptionsFilter.AllowFilter = false;
            this.treeListColumn6.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 2;
            this.treeListColumn6.Width = 190;
            // 
            // treeListBand4
            // 
            this.treeListBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand4.Caption = StringStore.Strings.Get(578620);
            this.treeListBand4.Columns.Add(this.treeListColumn7);
            this.treeListBand4.Name = StringStore.Strings.Get(247074);
            this.treeListBand4.Width = 110;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn7.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn7.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn7.Caption = StringStore.Strings.Get(245986);
            this.treeListColumn7.FieldName = StringStore.Strings.Get(248198);
            this.treeListColumn7.Name = StringStore.Strings.Get(245986);
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn7.OptionsFilter.AllowFilter = false;
            this.treeListColumn7.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 3;
            this.treeListColumn7.Width = 109;
            // 
            // treeListBand5
            // 
            this.treeListBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand5.Caption = StringStore.Strings.Get(578178);
            this.treeListBand5.Columns.Add(this.treeListColumn1);
            this.treeListBand5.Name = StringStore.Strings.Get(245956);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.Caption = StringStore.Strings.Get(578178);
            this.treeListColumn1.FieldName = StringStore.Strings.Get(248198);
            this.treeListColumn1.Name = StringStore.Strings.Get(578178);
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 4;
            // 
            // treeListBand6
            // 
            this.treeListBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand6.Caption = StringStore.Strings.Get(578190);
            this.treeListBand6.Columns.Add(this.treeListColumn9);
            this.treeListBand6.Name = StringStore.Strings.Get(247372);
            this.treeListBand6.Width = 113;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn9.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn9.Caption = StringStore.Strings.Get(578190);
            this.treeListColumn9.FieldName = StringStore.Strings.Get(522428);
            this.treeListColumn9.Name = StringStore.Strings.Get(578190);
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 5;
            this.treeListColumn9.Width = 113;
            // 
            // treeListBand7
            // 
            this.treeListBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand7.Caption = StringStore.Strings.Get(256082);
            this.treeListBand7.Columns.Add(this.treeListColumn8);
            this.treeListBand7.Name = StringStore.Strings.Get(247152);
            this.treeListBand7.Width = 119;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn8.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn8.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn8.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn8.Caption = StringStore.Strings.Get(256082);
            this.treeListColumn8.FieldName = StringStore.Strings.Get(165490);
            this.treeListColumn8.Name = StringStore.Strings.Get(256082);
            this.treeListColumn8.OptionsColumn.AllowMove = false;
            this.treeListColumn8.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn8.OptionsFilter.AllowFilter = false;
            this.treeListColumn8.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 6;
            this.treeListColumn8.Width = 119;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn4.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn4.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn4.Caption = StringStore.Strings.Get(246864);
            this.treeListColumn4.FieldName = StringStore.Strings.Get(235286);
            this.treeListColumn4.Name = StringStore.Strings.Get(246864);
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn4.OptionsFilter.AllowFilter = false;
            this.treeListColumn4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn4.Width = 127;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn5.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.treeListColumn5.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.treeListColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListColumn5.Caption = StringStore.Strings.Get(142850);
            this.treeListColumn5.FieldName = StringStore.Strings.Get(181454);
            this.treeListColumn5.Name = StringStore.Strings.Get(142850);
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn5.OptionsFilter.AllowFilter = false;
            this.treeListColumn5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn5.Width = 102;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = StringStore.Strings.Get(245016);
            this.repositoryItemPopupContainerEdit1.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AllowMouseWheel = false;
            this.repositoryItemComboBox1.AutoComplete = false;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.repositoryItemComboBox1.Name = StringStore.Strings.Get(340776);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButton1,
            this.toolButton2,
            this.toolButton3,
            this.toolSeparator1,
            this.toolButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringStore.Strings.Get(246102);
            this.toolStrip1.Size = new System.Drawing.Size(743, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringStore.Strings.Get(246102);
            // 
            // toolButton4
            // 
            this.toolButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton4.Image = ((System.Drawing.Image)(resources.GetObject(StringStore.Strings.Get(246126))));
            this.toolButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton4.Name = StringStore.Strings.Get(246174);
            this.toolButton4.Size = new System.Drawing.Size(84, 22);
            this.toolButton4.Text = StringStore.Strings.Get(578932);
            this.toolButton4.Visible = false;
            // 
            // 专业工程暂估价窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 437);
            this.Controls.Add(this.panelMain);
            this.Name = StringStore.Strings.Get(578948);
            this.Text = StringStore.Strings.Get(578948);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolButton1;
        private System.Windows.Forms.ToolStripButton toolButton2;
        private System.Windows.Forms.ToolStripButton toolButton3;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton toolButton4;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private RaldaZa.UIControl.cxTreeList tlzyzgjDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
    }
}
