namespace 专项技术措施暂估价
{
    using System.Windows.Forms;
    using RaldaZa.UIControl;
    using DevExpress.Utils;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Localization;
    using RaldaZa.QD2013.QDCommon;

    partial class 专项技术措施暂估价窗体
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(专项技术措施暂估价窗体));
            this.btnToolbarInsertZXJSCSZGJ = new System.Windows.Forms.ToolStripButton();
            this.btnToolbarAddZXJSCSZGJ = new System.Windows.Forms.ToolStripButton();
            this.btnToolbarDeleteZXJSCSZGJ = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolbarSetUniName = new System.Windows.Forms.ToolStripButton();
            this.tlzyzgjDetail = new RaldaZa.UIControl.cxTreeList();
            this.colFyNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colXmmc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCategory1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnitName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colQuantity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCategory2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMoney = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnToolbarInsertZXJSCSZGJ
            // 
            this.btnToolbarInsertZXJSCSZGJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolbarInsertZXJSCSZGJ.Name = "btnToolbarInsertZXJSCSZGJ";
            this.btnToolbarInsertZXJSCSZGJ.Size = new System.Drawing.Size(36, 22);
            this.btnToolbarInsertZXJSCSZGJ.Tag = "专项技术措施暂估价.插入";
            this.btnToolbarInsertZXJSCSZGJ.Text = "插入";
            this.btnToolbarInsertZXJSCSZGJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToolbarInsertZXJSCSZGJ.Image = (System.Drawing.Image)resources.GetObject("btnToolbarInsertZXJSCSZGJ.Image");
            // 
            // btnToolbarAddZXJSCSZGJ
            // 
            this.btnToolbarAddZXJSCSZGJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolbarAddZXJSCSZGJ.Name = "btnToolbarAddZXJSCSZGJ";
            this.btnToolbarAddZXJSCSZGJ.Size = new System.Drawing.Size(36, 22);
            this.btnToolbarAddZXJSCSZGJ.Tag = "专项技术措施暂估价.增加";
            this.btnToolbarAddZXJSCSZGJ.Text = "增加";
            this.btnToolbarAddZXJSCSZGJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToolbarAddZXJSCSZGJ.Image = (System.Drawing.Image)resources.GetObject("btnToolbarAddZXJSCSZGJ.Image");
            // 
            // btnToolbarDeleteZXJSCSZGJ
            // 
            this.btnToolbarDeleteZXJSCSZGJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolbarDeleteZXJSCSZGJ.Name = "btnToolbarDeleteZXJSCSZGJ";
            this.btnToolbarDeleteZXJSCSZGJ.Size = new System.Drawing.Size(36, 22);
            this.btnToolbarDeleteZXJSCSZGJ.Tag = "专项技术措施暂估价.删除";
            this.btnToolbarDeleteZXJSCSZGJ.Text = "删除";
            this.btnToolbarDeleteZXJSCSZGJ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToolbarDeleteZXJSCSZGJ.Image = (System.Drawing.Image)resources.GetObject("btnToolbarDeleteZXJSCSZGJ.Image");
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Location = new System.Drawing.Point(123, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(743, 25);
            this.toolStrip2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolbarAddZXJSCSZGJ,
            this.btnToolbarDeleteZXJSCSZGJ,
            this.btnToolbarInsertZXJSCSZGJ,
            this.toolStripSeparator1,
            this.btnToolbarSetUniName});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(743, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolbarSetUniName
            // 
            this.btnToolbarSetUniName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolbarSetUniName.Name = "btnToolbarSetUniName";
            this.btnToolbarSetUniName.Size = new System.Drawing.Size(84, 22);
            this.btnToolbarSetUniName.Text = "设置单位";
            this.btnToolbarSetUniName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToolbarSetUniName.Image = (System.Drawing.Image)resources.GetObject("btnToolbarSetUniName.Image");
            this.btnToolbarSetUniName.Visible = false;
            // 
            // tlzyzgjDetail
            // 
            this.tlzyzgjDetail.Appearance.Empty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tlzyzgjDetail.Appearance.Empty.Options.UseFont = true;
            this.tlzyzgjDetail.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlzyzgjDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.tlzyzgjDetail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlzyzgjDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlzyzgjDetail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlzyzgjDetail.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlzyzgjDetail.Appearance.VertLine.Options.UseBackColor = true;
            this.tlzyzgjDetail.BandPanelRowHeight = 18;
            this.tlzyzgjDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFyNumber,
            this.colXmmc,
            this.colCategory1,
            this.colCategory2,
            this.colQuantity,
            this.colUnitName,
            this.colMoney});
            this.tlzyzgjDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlzyzgjDetail.CustomColorDictionary = null;
            this.tlzyzgjDetail.DataSourcePlus = null;
            this.tlzyzgjDetail.DecimalsColumns = null;
            this.tlzyzgjDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlzyzgjDetail.FixedColCaption = "固定列";
            this.tlzyzgjDetail.IndicatorWidth = 50;
            this.tlzyzgjDetail.LayoutName = "ZXJSCSZGJ";
            this.tlzyzgjDetail.Location = new System.Drawing.Point(0, 25);
            this.tlzyzgjDetail.LookAndFeel.SkinName = "Blue";
            this.tlzyzgjDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlzyzgjDetail.Name = "tlzyzgjDetail";
            this.tlzyzgjDetail.OnCustomDoubleClick = null;
            this.tlzyzgjDetail.OnGetNodeValue = null;
            this.tlzyzgjDetail.OnSetNodeValue = null;
            this.tlzyzgjDetail.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlzyzgjDetail.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlzyzgjDetail.OptionsBehavior.ResizeNodes = false;
            this.tlzyzgjDetail.OptionsCustomization.AllowBandMoving = false;
            this.tlzyzgjDetail.OptionsCustomization.AllowColumnMoving = false;
            this.tlzyzgjDetail.OptionsMenu.EnableColumnMenu = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlzyzgjDetail.OptionsSelection.KeepSelectedOnClick = false;
            this.tlzyzgjDetail.OptionsSelection.MultiSelect = true;
            this.tlzyzgjDetail.OptionsSelection.UseIndicatorForSelection = true;
            this.tlzyzgjDetail.OptionsView.AutoWidth = false;
            this.tlzyzgjDetail.OptionsView.ShowFirstLines = false;
            this.tlzyzgjDetail.OptionsView.ShowRoot = false;
            this.tlzyzgjDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1});
            this.tlzyzgjDetail.RowHeight = 24;
            this.tlzyzgjDetail.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlzyzgjDetail.Size = new System.Drawing.Size(743, 412);
            this.tlzyzgjDetail.TabIndex = 2;
            this.tlzyzgjDetail.AllowAutoBestFitRows = false;
            this.tlzyzgjDetail.AllowCustomDrawColumnHeader = true;
            this.tlzyzgjDetail.AllowCustomDrawIndicatorImage = false;
            this.tlzyzgjDetail.AllowCustomDrawIndicatorText = true;
            this.tlzyzgjDetail.ChangeEditStateOnColHeaderClick = false;
            this.tlzyzgjDetail.CustomCursorOfColumnButton = true;
            this.tlzyzgjDetail.CustomCursorOfRowIndicator = true;
            this.tlzyzgjDetail.CustomDrawTreeLine = false;
            this.tlzyzgjDetail.CustomNodeIndicator = true;
            this.tlzyzgjDetail.FixedNodeCellLine = true;
            this.tlzyzgjDetail.HideButtonWhenEmptyItems = false;
            this.tlzyzgjDetail.KeepAutoControlColumnVisible = false;
            this.tlzyzgjDetail.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlzyzgjDetail.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            this.tlzyzgjDetail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyUp);
            // 
            // colFyNumber
            // 
            this.colFyNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colFyNumber.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFyNumber.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFyNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colFyNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFyNumber.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colFyNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFyNumber.Caption = "序号";
            this.colFyNumber.FieldName = "FyNumber";
            this.colFyNumber.Name = "序号";
            this.colFyNumber.OptionsColumn.AllowSort = false;
            this.colFyNumber.OptionsFilter.AllowAutoFilter = false;
            this.colFyNumber.OptionsFilter.AllowFilter = false;
            this.colFyNumber.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colFyNumber.Visible = true;
            this.colFyNumber.VisibleIndex = 0;
            this.colFyNumber.Width = 162;
            // 
            // colXmmc
            // 
            this.colXmmc.AppearanceCell.Options.UseTextOptions = true;
            this.colXmmc.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colXmmc.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXmmc.AppearanceHeader.Options.UseTextOptions = true;
            this.colXmmc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXmmc.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colXmmc.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXmmc.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colXmmc.Caption = "项目名称";
            this.colXmmc.FieldName = "XMMC";
            this.colXmmc.Name = "项目名称";
            this.colXmmc.OptionsColumn.AllowSort = false;
            this.colXmmc.OptionsFilter.AllowAutoFilter = false;
            this.colXmmc.OptionsFilter.AllowFilter = false;
            this.colXmmc.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colXmmc.Visible = true;
            this.colXmmc.VisibleIndex = 1;
            this.colXmmc.Width = 93;
            // 
            // colCategory1
            // 
            this.colCategory1.Caption = "一级类别";
            this.colCategory1.FieldName = "SecondCategoryName";
            this.colCategory1.Name = "一级类别";
            // 
            // colUnitName
            // 
            this.colUnitName.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colUnitName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colUnitName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitName.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colUnitName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colUnitName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colUnitName.Caption = "单位";
            this.colUnitName.FieldName = "UNIT_NAME";
            this.colUnitName.Name = "工作内容";
            this.colUnitName.OptionsColumn.AllowSort = false;
            this.colUnitName.OptionsFilter.AllowAutoFilter = false;
            this.colUnitName.OptionsFilter.AllowFilter = false;
            this.colUnitName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colUnitName.Visible = true;
            this.colUnitName.VisibleIndex = 3;
            this.colUnitName.Width = 98;
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Options.UseTextOptions = true;
            this.colQuantity.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colQuantity.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuantity.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colQuantity.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colQuantity.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colQuantity.Caption = "工程量";
            this.colQuantity.FieldName = "QUANTITY";
            this.colQuantity.Name = "工程量";
            this.colQuantity.OptionsColumn.AllowSort = false;
            this.colQuantity.OptionsFilter.AllowAutoFilter = false;
            this.colQuantity.OptionsFilter.AllowFilter = false;
            this.colQuantity.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 2;
            // 
            // colCategory2
            // 
            this.colCategory2.Caption = "二级类别";
            this.colCategory2.FieldName = "ThreeCategoryName";
            this.colCategory2.Name = "二级类别";
            // 
            // colMoney
            // 
            this.colMoney.AppearanceCell.Options.UseTextOptions = true;
            this.colMoney.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colMoney.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMoney.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoney.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMoney.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colMoney.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMoney.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMoney.Caption = "金额";
            this.colMoney.FieldName = "Money";
            this.colMoney.Name = "金额";
            this.colMoney.OptionsColumn.AllowSort = false;
            this.colMoney.OptionsFilter.AllowAutoFilter = false;
            this.colMoney.OptionsFilter.AllowFilter = false;
            this.colMoney.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colMoney.Visible = true;
            this.colMoney.VisibleIndex = 4;
            this.colMoney.Width = 188;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tlzyzgjDetail);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 437);
            this.panel1.TabIndex = 0;
            // 
            // 专项技术措施暂估价窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 437);
            this.Controls.Add(this.panel1);
            this.Name = "专项技术措施暂估价窗体";
            this.Text = "专项技术措施暂估价";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        public cxTreeList tlzyzgjDetail;
        private ToolStripButton btnToolbarInsertZXJSCSZGJ;
        private ToolStripButton btnToolbarAddZXJSCSZGJ;
        private ToolStripButton btnToolbarDeleteZXJSCSZGJ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFyNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colXmmc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnitName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMoney;
        private ToolStrip toolStrip2;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private ToolStripButton btnToolbarSetUniName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCategory1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCategory2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colQuantity;
    }
}
