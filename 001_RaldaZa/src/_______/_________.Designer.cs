namespace 专业工程暂估价
{
    partial class 专业工程暂估价窗体
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(专业工程暂估价窗体));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnNewZyzgj = new System.Windows.Forms.ToolStripButton();
            this.btnAssignToItem = new System.Windows.Forms.ToolStripButton();
            this.btnRefZyQd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolStripBottom = new System.Windows.Forms.ToolStrip();
            this.btnImportXml = new System.Windows.Forms.ToolStripButton();
            this.tlzyzgjDetail = new RaldaZa.UIControl.cxTreeList();
            this.colZyzgjPart = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBianMa = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChoice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colComtentFj = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bandTitle = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandBianMa = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandQuantity = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFormula = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAmount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandChoice = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandExtra = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandExtra2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandBianMa2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.toolStripMain.SuspendLayout();
            this.toolStripBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewZyzgj,
            this.btnAssignToItem,
            this.btnRefZyQd,
            this.toolStripSeparator1});
            this.toolStripMain.Location = new System.Drawing.Point(0, 33);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1453, 23);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // btnNewZyzgj
            // 
            this.btnNewZyzgj.Image = ((System.Drawing.Image)(resources.GetObject("VteaNHtKKGC.Image")));
            this.btnNewZyzgj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewZyzgj.Name = "btnNewZyzgj";
            this.btnNewZyzgj.Size = new System.Drawing.Size(125, 20);
            this.btnNewZyzgj.Text = "新建专业工程暂估价";
            // 
            // btnAssignToItem
            // 
            this.btnAssignToItem.Image = ((System.Drawing.Image)(resources.GetObject("iMJaNQnk3I3.Image")));
            this.btnAssignToItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAssignToItem.Name = "btnAssignToItem";
            this.btnAssignToItem.Size = new System.Drawing.Size(85, 20);
            this.btnAssignToItem.Text = "指定给子目";
            // 
            // btnRefZyQd
            // 
            this.btnRefZyQd.Image = ((System.Drawing.Image)(resources.GetObject("XruaN3K9gxa.Image")));
            this.btnRefZyQd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefZyQd.Name = "btnRefZyQd";
            this.btnRefZyQd.Size = new System.Drawing.Size(100, 20);
            this.btnRefZyQd.Text = "引用专业清单";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1453, 33);
            this.panelTop.TabIndex = 1;
            // 
            // toolStripBottom
            // 
            this.toolStripBottom.Font = new System.Drawing.Font("宋体", 28F);
            this.toolStripBottom.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.toolStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImportXml});
            this.toolStripBottom.Location = new System.Drawing.Point(0, 700);
            this.toolStripBottom.Name = "toolStripBottom";
            this.toolStripBottom.Size = new System.Drawing.Size(1453, 47);
            this.toolStripBottom.TabIndex = 2;
            this.toolStripBottom.Text = "toolStrip1";
            // 
            // btnImportXml
            // 
            this.btnImportXml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImportXml.Image = ((System.Drawing.Image)(resources.GetObject("yiOaNiXUymq.Image")));
            this.btnImportXml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImportXml.Name = "btnImportXml";
            this.btnImportXml.Size = new System.Drawing.Size(69, 44);
            this.btnImportXml.Text = "导入XML";
            this.btnImportXml.ToolTipText = "导入XML";
            // 
            // tlzyzgjDetail
            // 
            this.tlzyzgjDetail.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandTitle,
            this.bandQuantity,
            this.bandChoice});
            this.tlzyzgjDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTitle,
            this.colZyzgjPart,
            this.colBianMa,
            this.colUnit,
            this.colFormula,
            this.colNum,
            this.colAmount,
            this.colChoice,
            this.colComtentFj});
            this.tlzyzgjDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlzyzgjDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlzyzgjDetail.Location = new System.Drawing.Point(0, 56);
            this.tlzyzgjDetail.Name = "tlzyzgjDetail";
            this.tlzyzgjDetail.OptionsCustomization.AllowBandMoving = false;
            this.tlzyzgjDetail.OptionsCustomization.AllowChangeRelationsToColumns = true;
            this.tlzyzgjDetail.OptionsCustomization.AllowPartialColumnScrolling = true;
            this.tlzyzgjDetail.OptionsInc.EnterMoveNextColumn = true;
            this.tlzyzgjDetail.OptionsInc.ShowAutoDropDown = true;
            this.tlzyzgjDetail.OptionsInc.ShowShortStringExtension = true;
            this.tlzyzgjDetail.OptionsInc.ShowWhenPaintIndexIndicator = true;
            this.tlzyzgjDetail.OptionsNodeAllocation.IndentWidth = 1;
            this.tlzyzgjDetail.OptionsScrollAnnotations.ShowCallouts = false;
            this.tlzyzgjDetail.OptionsScrollAnnotations.ShowFocusedNode = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlzyzgjDetail.OptionsSelection.EnableAppearanceHideSelection = false;
            this.tlzyzgjDetail.OptionsSelection.MultiSelect = true;
            this.tlzyzgjDetail.OptionsView.AutoWidth = false;
            this.tlzyzgjDetail.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tlzyzgjDetail.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Check;
            this.tlzyzgjDetail.OptionsView.ShowIndicator = false;
            this.tlzyzgjDetail.OptionsView.ShowIndicatorImages = true;
            this.tlzyzgjDetail.OptionsView.ShowIndicatorModifiedMark = RaldaZa.UIControl.cxTreeList.IndicatorShowType.ShowModifiedMark;
            this.tlzyzgjDetail.OptionsView.ShowIndicatorShortString = true;
            this.tlzyzgjDetail.OptionsView.ShowIndicatorShortStringExtension = true;
            this.tlzyzgjDetail.OptionsView.ShowVertLines = true;
            this.tlzyzgjDetail.Popuper.IsShortcutSelectMode = false;
            this.tlzyzgjDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemComboBox1});
            this.tlzyzgjDetail.SelectImageList = null;
            this.tlzyzgjDetail.ShowTreeChecks = false;
            this.tlzyzgjDetail.Size = new System.Drawing.Size(1453, 644);
            this.tlzyzgjDetail.SwitchTreeCheckItemRecStatus = true;
            this.tlzyzgjDetail.TabIndex = 4;
            this.tlzyzgjDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTreeListKeyDown);
            // 
            // colZyzgjPart
            // 
            this.colZyzgjPart.Caption = "一、专业工程暂估价部分";
            this.colZyzgjPart.FieldName = "cBianMa";
            this.colZyzgjPart.Name = "colZyzgjPart";
            this.colZyzgjPart.OptionsColumn.FixedWidth = true;
            this.colZyzgjPart.ToolTip = "一、专业工程暂估价部分";
            this.colZyzgjPart.Visible = true;
            this.colZyzgjPart.VisibleIndex = 2;
            this.colZyzgjPart.Width = 90;
            // 
            // colBianMa
            // 
            this.colBianMa.Caption = "编码";
            this.colBianMa.FieldName = "cBianMa";
            this.colBianMa.Name = "colBianMa";
            this.colBianMa.OptionsColumn.FixedWidth = true;
            this.colBianMa.ToolTip = "编码";
            this.colBianMa.Visible = true;
            this.colBianMa.VisibleIndex = 1;
            this.colBianMa.Width = 120;
            // 
            // colChoice
            // 
            this.colChoice.Caption = "选项";
            this.colChoice.FieldName = "choice";
            this.colChoice.Name = "colChoice";
            this.colChoice.OptionsColumn.FixedWidth = true;
            this.colChoice.RealWidth = 73;
            this.colChoice.ToolTip = "选项";
            this.colChoice.Visible = true;
            this.colChoice.VisibleIndex = 8;
            // 
            // colComtentFj
            // 
            this.colComtentFj.ColumnEdit = this.repositoryItemPopupContainerEdit1;
            this.colComtentFj.FieldName = "comtentfj";
            this.colComtentFj.Name = "colComtentFj";
            this.colComtentFj.OptionsColumn.FixedWidth = true;
            this.colComtentFj.RealWidth = 42;
            this.colComtentFj.Visible = true;
            this.colComtentFj.VisibleIndex = 9;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.CloseOnLostFocus = false;
            this.repositoryItemPopupContainerEdit1.CloseOnOuterMouseClick = false;
            this.repositoryItemPopupContainerEdit1.ExpandOnHover = true;
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupSizeable = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Appearance.Font = new System.Drawing.Font("宋体", 7.5F);
            this.repositoryItemComboBox1.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.DropDownStyle = DevExpress.XtraEditors.Controls.ComboBoxStyle.DropDownList;
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // bandTitle
            // 
            this.bandTitle.Caption = "";
            this.bandTitle.Columns.Add(this.colTitle);
            this.bandTitle.Name = "bandTitle";
            this.bandTitle.OptionsBand.FixedWidth = true;
            this.bandTitle.Width = 220;
            // 
            // bandBianMa
            // 
            this.bandBianMa.Caption = "";
            this.bandBianMa.Columns.Add(this.colZyzgjPart);
            this.bandBianMa.Columns.Add(this.colBianMa);
            this.bandBianMa.Name = "bandBianMa";
            this.bandBianMa.OptionsBand.FixedWidth = true;
            this.bandBianMa.RealWidth = 220;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "工程及费用项目名称";
            this.colTitle.FieldName = "cTitle";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.FixedWidth = true;
            this.colTitle.ToolTip = "工程及费用项目名称";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 0;
            this.colTitle.Width = 220;
            // 
            // bandQuantity
            // 
            this.bandQuantity.Caption = "";
            this.bandQuantity.Columns.Add(this.colFormula);
            this.bandQuantity.Columns.Add(this.colUnit);
            this.bandQuantity.Columns.Add(this.colAmount);
            this.bandQuantity.Columns.Add(this.colNum);
            this.bandQuantity.Name = "bandQuantity";
            this.bandQuantity.OptionsBand.FixedWidth = true;
            this.bandQuantity.Width = 350;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "cUnit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.FixedWidth = true;
            this.colUnit.RealWidth = 45;
            this.colUnit.ToolTip = "单位";
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 3;
            // 
            // colFormula
            // 
            this.colFormula.Caption = "工程量计算式";
            this.colFormula.FieldName = "cFormula";
            this.colFormula.Name = "colFormula";
            this.colFormula.OptionsColumn.FixedWidth = true;
            this.colFormula.OptionsColumn.ReadOnly = true;
            this.colFormula.ToolTip = "工程量计算式";
            this.colFormula.Visible = true;
            this.colFormula.VisibleIndex = 2;
            this.colFormula.Width = 87;
            // 
            // colNum
            // 
            this.colNum.Caption = "工程量(暂估价)";
            this.colNum.FieldName = "dNum";
            this.colNum.Name = "colNum";
            this.colNum.OptionsColumn.FixedWidth = true;
            this.colNum.RealWidth = 100;
            this.colNum.ToolTip = "工程量(暂估价)";
            this.colNum.Visible = true;
            this.colNum.VisibleIndex = 4;
            this.colNum.Width = 100;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "金额(暂估价)";
            this.colAmount.FieldName = "dAmount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.FixedWidth = true;
            this.colAmount.ToolTip = "金额(暂估价)";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            this.colAmount.Width = 115;
            // 
            // bandChoice
            // 
            this.bandChoice.Caption = "";
            this.bandChoice.Columns.Add(this.colChoice);
            this.bandChoice.Columns.Add(this.colComtentFj);
            this.bandChoice.Name = "bandChoice";
            this.bandChoice.OptionsBand.FixedWidth = true;
            this.bandChoice.RealWidth = 661;
            // 
            // bandExtra
            // 
            this.bandExtra.Name = "bandExtra";
            // 
            // bandExtra2
            // 
            this.bandExtra2.Name = "bandExtra2";
            // 
            // bandBianMa2
            // 
            this.bandBianMa2.Caption = "";
            this.bandBianMa2.Columns.Add(this.colZyzgjPart);
            this.bandBianMa2.Columns.Add(this.colBianMa);
            this.bandBianMa2.Name = "bandBianMa2";
            this.bandBianMa2.OptionsBand.FixedWidth = true;
            this.bandBianMa2.RealWidth = 220;
            // 
            // 专业工程暂估价窗体
            // 
            this.Controls.Add(this.tlzyzgjDetail);
            this.Controls.Add(this.toolStripBottom);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.panelTop);
            this.Name = "专业工程暂估价窗体";
            this.Size = new System.Drawing.Size(1453, 747);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.toolStripBottom.ResumeLayout(false);
            this.toolStripBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlzyzgjDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ToolStripButton btnNewZyzgj;
        private System.Windows.Forms.ToolStripButton btnAssignToItem;
        private System.Windows.Forms.ToolStripButton btnRefZyQd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStripBottom;
        private System.Windows.Forms.ToolStripButton btnImportXml;
        public RaldaZa.UIControl.cxTreeList tlzyzgjDetail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTitle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colZyzgjPart;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBianMa;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFormula;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNum;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAmount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChoice;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colComtentFj;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandTitle;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandQuantity;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBianMa;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandExtra2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandExtra;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandChoice;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBianMa2;
    }
}
