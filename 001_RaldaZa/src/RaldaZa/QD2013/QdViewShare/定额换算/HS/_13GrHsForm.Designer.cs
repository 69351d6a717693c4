using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : System.Windows.Forms.Form
    {
        #region 窗体设计代码

        /// <summary>
        /// 设计器生成,不需修改,如需修改,直接修改下面代码
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.repositoryItemMemoEditPrice = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.pnlRations = new System.Windows.Forms.Panel();
			this.tlRations = new RaldaZa.UIControl.cxTreeList();
			this.bandReviewPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colReviewPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandRation2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandUserPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colUserPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandRation4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation9 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation10 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation11 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation12 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation13 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation14 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation15 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation16 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation17 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation18 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandRation19 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandGuidePrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colGuidePrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemComboBoxPrice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.bandGovGuidePrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colGovGuidePrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandMarketPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colMarketPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandBudgetPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colBudgetPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandCustomPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colCustomPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandSettlementPrice = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colSettlementPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.chkOption = new System.Windows.Forms.CheckBox();
			this.btnShowColumns = new DevExpress.XtraEditors.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnPS = new DevExpress.XtraEditors.SimpleButton();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.pnlHint = new System.Windows.Forms.Panel();
			this.lblHint = new System.Windows.Forms.Label();
			this.grpSelection = new System.Windows.Forms.GroupBox();
			this.pnlMode = new System.Windows.Forms.Panel();
			this.rdoOriginValue = new System.Windows.Forms.RadioButton();
			this.rdoSimple = new System.Windows.Forms.RadioButton();
			this.lblMode = new System.Windows.Forms.Label();
			this.xmSelection = new XmSelectionControl();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.splitLeft = new System.Windows.Forms.SplitContainer();
			this.tlRationGroups = new RaldaZa.UIControl.cxTreeList();
			this.colContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEditSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemMemoEditCode = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.repositoryItemTextEditNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.pnlPriority = new System.Windows.Forms.Panel();
			this.tlNr = new RaldaZa.UIControl.cxTreeList();
			this.bandNr1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNrName = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colPriorityItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bandNrPriority = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.colPriorityLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemComboBoxPriority = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.bandNr4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr9 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr10 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr11 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr12 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr13 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr14 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr15 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr16 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr17 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr18 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.bandNr19 = new DevExpress.XtraTreeList.Columns.TreeListBand();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTopHint = new System.Windows.Forms.Label();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.chkShowQdGlj = new System.Windows.Forms.CheckBox();
			this.btnSetToOriginValue = new DevExpress.XtraEditors.SimpleButton();
			this.btnRedoLoadRations = new DevExpress.XtraEditors.SimpleButton();
			this.btnEv = new DevExpress.XtraEditors.SimpleButton();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditPrice)).BeginInit();
			this.pnlRight.SuspendLayout();
			this.pnlRations.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlRations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPrice)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.pnlHint.SuspendLayout();
			this.grpSelection.SuspendLayout();
			this.pnlMode.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitLeft)).BeginInit();
			this.splitLeft.Panel1.SuspendLayout();
			this.splitLeft.Panel2.SuspendLayout();
			this.splitLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlRationGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumber)).BeginInit();
			this.pnlPriority.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPriority)).BeginInit();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// repositoryItemMemoEditPrice
			// 
			this.repositoryItemMemoEditPrice.Name = "repositoryItemMemoEditPrice";
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.pnlRations);
			this.pnlRight.Controls.Add(this.pnlButtons);
			this.pnlRight.Controls.Add(this.pnlHint);
			this.pnlRight.Controls.Add(this.grpSelection);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRight.Location = new System.Drawing.Point(0, 0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(571, 547);
			this.pnlRight.TabIndex = 0;
			// 
			// pnlRations
			// 
			this.pnlRations.Controls.Add(this.tlRations);
			this.pnlRations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRations.Location = new System.Drawing.Point(0, 165);
			this.pnlRations.Name = "pnlRations";
			this.pnlRations.Size = new System.Drawing.Size(571, 382);
			this.pnlRations.TabIndex = 3;
			// 
			// tlRations
			// 
			this.tlRations.AllowAddNode = false;
			this.tlRations.AllowDeleteNode = false;
			this.tlRations.AllowDragNode = false;
			this.tlRations.AllowEditNode = true;
			this.tlRations.Appearance.BandPanel.BackColor = System.Drawing.Color.White;
			this.tlRations.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
			this.tlRations.Appearance.BandPanel.Options.UseBackColor = true;
			this.tlRations.Appearance.BandPanel.Options.UseForeColor = true;
			this.tlRations.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
			this.tlRations.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.tlRations.Appearance.FocusedCell.Options.UseBackColor = true;
			this.tlRations.Appearance.FocusedCell.Options.UseForeColor = true;
			this.tlRations.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
			this.tlRations.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.tlRations.Appearance.FocusedRow.Options.UseBackColor = true;
			this.tlRations.Appearance.FocusedRow.Options.UseForeColor = true;
			this.tlRations.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
			this.tlRations.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.tlRations.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSkyBlue;
			this.tlRations.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.tlRations.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.tlRations.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.tlRations.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
			this.tlRations.Appearance.Row.Options.UseBackColor = true;
			this.tlRations.BandPanelRowHeight = 18;
			this.tlRations.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandReviewPrice,
            this.bandRation2,
            this.bandUserPrice,
            this.bandRation4,
            this.bandRation5,
            this.bandRation6,
            this.bandRation7,
            this.bandRation8,
            this.bandRation9,
            this.bandRation10,
            this.bandRation11,
            this.bandRation12,
            this.bandRation13,
            this.bandRation14,
            this.bandRation15,
            this.bandRation16,
            this.bandRation17,
            this.bandRation18,
            this.bandRation19,
            this.bandGuidePrice,
            this.bandGovGuidePrice,
            this.bandMarketPrice,
            this.bandBudgetPrice,
            this.bandCustomPrice,
            this.bandSettlementPrice});
			this.tlRations.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
			this.tlRations.ColumnAutoResize = true;
			this.tlRations.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUserPrice,
            this.colReviewPrice,
            this.colMarketPrice,
            this.colGovGuidePrice,
            this.colGuidePrice,
            this.colBudgetPrice,
            this.colCustomPrice,
            this.colSettlementPrice});
			this.tlRations.Cursor = System.Windows.Forms.Cursors.Default;
			this.tlRations.CustomColumns = null;
			this.tlRations.CustomDrawBand = true;
			this.tlRations.CustomDrawCell = true;
			this.tlRations.CustomDrawFooter = true;
			this.tlRations.CustomDrawHeader = true;
			this.tlRations.DataSource = null;
			this.tlRations.DataTableName = "";
			this.tlRations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlRations.ImageIndexFieldName = "";
			this.tlRations.ImmediatePost = true;
			this.tlRations.IncludeHidden = false;
			this.tlRations.IndicatorWidth = 40;
			this.tlRations.IsReadOnly = false;
			this.tlRations.KeyFieldName = "";
			this.tlRations.Location = new System.Drawing.Point(0, 0);
			this.tlRations.LookAndFeel.SkinName = "Office 2010 Black";
			this.tlRations.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tlRations.Name = "tlRations";
			this.tlRations.NodeImageList = null;
			this.tlRations.OnGetNodeValue = null;
			this.tlRations.OnSetNodeValue = null;
			this.tlRations.OptionsBehavior.AutoPopulateColumns = false;
			this.tlRations.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
			this.tlRations.OptionsBehavior.ImmediateEditor = false;
			this.tlRations.OptionsBehavior.ShowToolTips = false;
			this.tlRations.OptionsMenu.EnableColumnMenu = false;
			this.tlRations.OptionsMenu.EnableFooterMenu = false;
			this.tlRations.OptionsPrint.UsePrintStyles = false;
			this.tlRations.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlRations.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.tlRations.OptionsSelection.InvertSelection = true;
			this.tlRations.OptionsSelection.MultiSelect = true;
			this.tlRations.OptionsView.AutoWidth = false;
			this.tlRations.OptionsView.EnableAppearanceEvenRow = true;
			this.tlRations.OptionsView.ShowHorzLines = false;
			this.tlRations.OptionsView.ShowIndicator = false;
			this.tlRations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxPrice});
			this.tlRations.RowHeight = 18;
			this.tlRations.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
			this.tlRations.Size = new System.Drawing.Size(571, 382);
			this.tlRations.TabIndex = 5;
			this.tlRations.TreeLevelWidth = 12;
			this.tlRations.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			this.tlRations.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlRations_FocusedNodeChanged);
			this.tlRations.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.tlRations_FocusedColumnChanged);
			// 
			// bandReviewPrice
			// 
			this.bandReviewPrice.AppearanceHeader.Options.UseTextOptions = true;
			this.bandReviewPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandReviewPrice.Caption = "评审价";
			this.bandReviewPrice.Columns.Add(this.colReviewPrice);
			this.bandReviewPrice.Name = "bandReviewPrice";
			this.bandReviewPrice.Width = 175;
			// 
			// colReviewPrice
			// 
			this.colReviewPrice.AppearanceCell.Options.UseTextOptions = true;
			this.colReviewPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colReviewPrice.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.colReviewPrice.Caption = "评审价";
			this.colReviewPrice.ColumnEdit = this.repositoryItemMemoEditPrice;
			this.colReviewPrice.FieldName = "PSJ";
			this.colReviewPrice.Name = "colReviewPrice";
			this.colReviewPrice.Visible = true;
			this.colReviewPrice.VisibleIndex = 0;
			this.colReviewPrice.Width = 175;
			// 
			// bandRation2
			// 
			this.bandRation2.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation2.Caption = "材料预算价格";
			this.bandRation2.Name = "bandRation2";
			this.bandRation2.Visible = false;
			this.bandRation2.Width = 211;
			// 
			// bandUserPrice
			// 
			this.bandUserPrice.AppearanceHeader.Options.UseTextOptions = true;
			this.bandUserPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandUserPrice.Caption = "空";
			this.bandUserPrice.Columns.Add(this.colUserPrice);
			this.bandUserPrice.Name = "bandUserPrice";
			this.bandUserPrice.Width = 153;
			// 
			// colUserPrice
			// 
			this.colUserPrice.AppearanceCell.Options.UseTextOptions = true;
			this.colUserPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colUserPrice.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.colUserPrice.AppearanceHeader.Options.UseTextOptions = true;
			this.colUserPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colUserPrice.Caption = "空";
			this.colUserPrice.ColumnEdit = this.repositoryItemMemoEditPrice;
			this.colUserPrice.FieldName = "YHZDJ";
			this.colUserPrice.Name = "colUserPrice";
			this.colUserPrice.OptionsColumn.AllowSort = false;
			this.colUserPrice.Visible = true;
			this.colUserPrice.VisibleIndex = 1;
			this.colUserPrice.Width = 153;
			// 
			// bandRation4
			// 
			this.bandRation4.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation4.Caption = "定额结算价格";
			this.bandRation4.Name = "bandRation4";
			this.bandRation4.Visible = false;
			this.bandRation4.Width = 139;
			// 
			// bandRation5
			// 
			this.bandRation5.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation5.Caption = "用户金额";
			this.bandRation5.Name = "bandRation5";
			this.bandRation5.Visible = false;
			this.bandRation5.Width = 48;
			// 
			// bandRation6
			// 
			this.bandRation6.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation6.Caption = "单位";
			this.bandRation6.Name = "bandRation6";
			this.bandRation6.Visible = false;
			this.bandRation6.Width = 33;
			// 
			// bandRation7
			// 
			this.bandRation7.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation7.Caption = "设置";
			this.bandRation7.Name = "bandRation7";
			this.bandRation7.Visible = false;
			this.bandRation7.Width = 65;
			// 
			// bandRation8
			// 
			this.bandRation8.AppearanceHeader.BackColor = System.Drawing.Color.LightYellow;
			this.bandRation8.AppearanceHeader.Options.UseBackColor = true;
			this.bandRation8.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation8.Caption = "优先级";
			this.bandRation8.Name = "bandRation8";
			this.bandRation8.Visible = false;
			this.bandRation8.Width = 139;
			// 
			// bandRation9
			// 
			this.bandRation9.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation9.Caption = "序号";
			this.bandRation9.Name = "bandRation9";
			this.bandRation9.Visible = false;
			this.bandRation9.Width = 76;
			// 
			// bandRation10
			// 
			this.bandRation10.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation10.Caption = "编号";
			this.bandRation10.Name = "bandRation10";
			this.bandRation10.Visible = false;
			this.bandRation10.Width = 73;
			// 
			// bandRation11
			// 
			this.bandRation11.Caption = "名称";
			this.bandRation11.Name = "bandRation11";
			this.bandRation11.Visible = false;
			// 
			// bandRation12
			// 
			this.bandRation12.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation12.Caption = "规格型号";
			this.bandRation12.Name = "bandRation12";
			this.bandRation12.Visible = false;
			this.bandRation12.Width = 96;
			// 
			// bandRation13
			// 
			this.bandRation13.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation13.Caption = "分摊系数";
			this.bandRation13.Name = "bandRation13";
			this.bandRation13.Visible = false;
			this.bandRation13.Width = 56;
			// 
			// bandRation14
			// 
			this.bandRation14.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation14.Caption = "材料溢价系数";
			this.bandRation14.Name = "bandRation14";
			this.bandRation14.Visible = false;
			// 
			// bandRation15
			// 
			this.bandRation15.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation15.Caption = "供应商";
			this.bandRation15.Name = "bandRation15";
			this.bandRation15.Visible = false;
			this.bandRation15.Width = 58;
			// 
			// bandRation16
			// 
			this.bandRation16.Caption = "父项ID";
			this.bandRation16.Name = "bandRation16";
			this.bandRation16.Visible = false;
			this.bandRation16.Width = 70;
			// 
			// bandRation17
			// 
			this.bandRation17.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation17.Caption = "是否换算";
			this.bandRation17.Name = "bandRation17";
			this.bandRation17.Visible = false;
			this.bandRation17.Width = 62;
			// 
			// bandRation18
			// 
			this.bandRation18.Caption = "拆分人材机";
			this.bandRation18.Name = "bandRation18";
			this.bandRation18.Visible = false;
			this.bandRation18.Width = 139;
			// 
			// bandRation19
			// 
			this.bandRation19.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRation19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRation19.Caption = "占清单比例";
			this.bandRation19.Name = "bandRation19";
			this.bandRation19.Visible = false;
			// 
			// bandGuidePrice
			// 
			this.bandGuidePrice.Caption = "指导价";
			this.bandGuidePrice.Columns.Add(this.colGuidePrice);
			this.bandGuidePrice.Name = "bandGuidePrice";
			this.bandGuidePrice.Visible = false;
			this.bandGuidePrice.Width = 142;
			// 
			// colGuidePrice
			// 
			this.colGuidePrice.Caption = "指导价";
			this.colGuidePrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colGuidePrice.FieldName = "PARAM2STR";
			this.colGuidePrice.Name = "colGuidePrice";
			this.colGuidePrice.Visible = true;
			this.colGuidePrice.VisibleIndex = 2;
			this.colGuidePrice.Width = 142;
			// 
			// repositoryItemComboBoxPrice
			// 
			this.repositoryItemComboBoxPrice.AutoHeight = false;
			this.repositoryItemComboBoxPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.repositoryItemComboBoxPrice.Name = "repositoryItemComboBoxPrice";
			this.repositoryItemComboBoxPrice.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBoxPrice_SelectedIndexChanged);
			// 
			// bandGovGuidePrice
			// 
			this.bandGovGuidePrice.Caption = "政府指导价";
			this.bandGovGuidePrice.Columns.Add(this.colGovGuidePrice);
			this.bandGovGuidePrice.Name = "bandGovGuidePrice";
			this.bandGovGuidePrice.Visible = false;
			this.bandGovGuidePrice.Width = 153;
			// 
			// colGovGuidePrice
			// 
			this.colGovGuidePrice.Caption = "政府指导价";
			this.colGovGuidePrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colGovGuidePrice.FieldName = "ZFZDJ";
			this.colGovGuidePrice.Name = "colGovGuidePrice";
			this.colGovGuidePrice.Visible = true;
			this.colGovGuidePrice.VisibleIndex = 3;
			this.colGovGuidePrice.Width = 153;
			// 
			// bandMarketPrice
			// 
			this.bandMarketPrice.Caption = "市场价";
			this.bandMarketPrice.Columns.Add(this.colMarketPrice);
			this.bandMarketPrice.Name = "bandMarketPrice";
			this.bandMarketPrice.Visible = false;
			this.bandMarketPrice.Width = 137;
			// 
			// colMarketPrice
			// 
			this.colMarketPrice.Caption = "市场价";
			this.colMarketPrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colMarketPrice.FieldName = "SCJ";
			this.colMarketPrice.Name = "colMarketPrice";
			this.colMarketPrice.Visible = true;
			this.colMarketPrice.VisibleIndex = 4;
			this.colMarketPrice.Width = 137;
			// 
			// bandBudgetPrice
			// 
			this.bandBudgetPrice.Caption = "预算单价";
			this.bandBudgetPrice.Columns.Add(this.colBudgetPrice);
			this.bandBudgetPrice.Name = "bandBudgetPrice";
			this.bandBudgetPrice.Visible = false;
			this.bandBudgetPrice.Width = 177;
			// 
			// colBudgetPrice
			// 
			this.colBudgetPrice.Caption = "预算单价";
			this.colBudgetPrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colBudgetPrice.FieldName = "YSDJ";
			this.colBudgetPrice.Name = "colBudgetPrice";
			this.colBudgetPrice.SortOrder = System.Windows.Forms.SortOrder.Descending;
			this.colBudgetPrice.Visible = true;
			this.colBudgetPrice.VisibleIndex = 5;
			this.colBudgetPrice.Width = 177;
			// 
			// bandCustomPrice
			// 
			this.bandCustomPrice.Caption = "自定义";
			this.bandCustomPrice.Columns.Add(this.colCustomPrice);
			this.bandCustomPrice.Name = "bandCustomPrice";
			this.bandCustomPrice.Visible = false;
			this.bandCustomPrice.Width = 156;
			// 
			// colCustomPrice
			// 
			this.colCustomPrice.Caption = "自定义";
			this.colCustomPrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colCustomPrice.FieldName = "ZDY";
			this.colCustomPrice.Name = "colCustomPrice";
			this.colCustomPrice.Visible = true;
			this.colCustomPrice.VisibleIndex = 6;
			this.colCustomPrice.Width = 156;
			// 
			// bandSettlementPrice
			// 
			this.bandSettlementPrice.Caption = "结算价";
			this.bandSettlementPrice.Columns.Add(this.colSettlementPrice);
			this.bandSettlementPrice.Name = "bandSettlementPrice";
			this.bandSettlementPrice.Visible = false;
			this.bandSettlementPrice.Width = 156;
			// 
			// colSettlementPrice
			// 
			this.colSettlementPrice.Caption = "结算价";
			this.colSettlementPrice.ColumnEdit = this.repositoryItemComboBoxPrice;
			this.colSettlementPrice.FieldName = "JSJ";
			this.colSettlementPrice.Name = "colSettlementPrice";
			this.colSettlementPrice.Visible = true;
			this.colSettlementPrice.VisibleIndex = 7;
			this.colSettlementPrice.Width = 156;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.chkOption);
			this.pnlButtons.Controls.Add(this.btnShowColumns);
			this.pnlButtons.Controls.Add(this.btnPS);
			this.pnlButtons.Controls.Add(this.btnPrint);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Location = new System.Drawing.Point(0, 134);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(571, 31);
			this.pnlButtons.TabIndex = 2;
			// 
			// chkOption
			// 
			this.chkOption.AutoSize = true;
			this.chkOption.Location = new System.Drawing.Point(209, 8);
			this.chkOption.Name = "chkOption";
			this.chkOption.Size = new System.Drawing.Size(72, 16);
			this.chkOption.TabIndex = 3;
			this.chkOption.Text = "显示全部";
			this.chkOption.UseVisualStyleBackColor = true;
			this.chkOption.CheckedChanged += new System.EventHandler(this.chkOption_CheckedChanged);
			// 
			// btnShowColumns
			// 
			this.btnShowColumns.ImageOptions.ImageList = this.imageList;
			this.btnShowColumns.Location = new System.Drawing.Point(57, 1);
			this.btnShowColumns.Name = "btnShowColumns";
			this.btnShowColumns.Size = new System.Drawing.Size(57, 25);
			this.btnShowColumns.TabIndex = 2;
			this.btnShowColumns.Text = "显示列";
			this.btnShowColumns.Click += new System.EventHandler(this.btnShowColumns_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnPS
			// 
			this.btnPS.ImageOptions.ImageList = this.imageList;
			this.btnPS.Location = new System.Drawing.Point(113, 1);
			this.btnPS.Name = "btnPS";
			this.btnPS.Size = new System.Drawing.Size(82, 25);
			this.btnPS.TabIndex = 1;
			this.btnPS.Text = "显示评审价";
			this.btnPS.Click += new System.EventHandler(this.btnPS_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.ImageOptions.ImageList = this.imageList;
			this.btnPrint.Location = new System.Drawing.Point(1, 1);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(57, 25);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "打印预览";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// pnlHint
			// 
			this.pnlHint.Controls.Add(this.lblHint);
			this.pnlHint.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHint.Location = new System.Drawing.Point(0, 107);
			this.pnlHint.Name = "pnlHint";
			this.pnlHint.Size = new System.Drawing.Size(571, 27);
			this.pnlHint.TabIndex = 1;
			// 
			// lblHint
			// 
			this.lblHint.AutoSize = true;
			this.lblHint.Location = new System.Drawing.Point(102, 6);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(53, 12);
			this.lblHint.TabIndex = 0;
			this.lblHint.Text = "双击修改";
			// 
			// grpSelection
			// 
			this.grpSelection.Controls.Add(this.pnlMode);
			this.grpSelection.Controls.Add(this.xmSelection);
			this.grpSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpSelection.Location = new System.Drawing.Point(0, 0);
			this.grpSelection.Name = "grpSelection";
			this.grpSelection.Size = new System.Drawing.Size(571, 107);
			this.grpSelection.TabIndex = 3;
			this.grpSelection.TabStop = false;
			this.grpSelection.Text = "选择范围";
			// 
			// pnlMode
			// 
			this.pnlMode.Controls.Add(this.rdoOriginValue);
			this.pnlMode.Controls.Add(this.rdoSimple);
			this.pnlMode.Controls.Add(this.lblMode);
			this.pnlMode.Location = new System.Drawing.Point(6, 71);
			this.pnlMode.Name = "pnlMode";
			this.pnlMode.Size = new System.Drawing.Size(420, 26);
			this.pnlMode.TabIndex = 1;
			// 
			// rdoOriginValue
			// 
			this.rdoOriginValue.AutoSize = true;
			this.rdoOriginValue.Location = new System.Drawing.Point(150, 5);
			this.rdoOriginValue.Name = "rdoOriginValue";
			this.rdoOriginValue.Size = new System.Drawing.Size(71, 16);
			this.rdoOriginValue.TabIndex = 2;
			this.rdoOriginValue.Text = "双击赋原值";
			this.rdoOriginValue.UseVisualStyleBackColor = true;
			// 
			// rdoSimple
			// 
			this.rdoSimple.AutoSize = true;
			this.rdoSimple.Checked = true;
			this.rdoSimple.Location = new System.Drawing.Point(74, 5);
			this.rdoSimple.Name = "rdoSimple";
			this.rdoSimple.Size = new System.Drawing.Size(47, 16);
			this.rdoSimple.TabIndex = 1;
			this.rdoSimple.TabStop = true;
			this.rdoSimple.Text = "简洁";
			this.rdoSimple.UseVisualStyleBackColor = true;
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(3, 7);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(65, 12);
			this.lblMode.TabIndex = 0;
			this.lblMode.Text = "作用域模式:";
			// 
			// xmSelection
			// 
			this.xmSelection.AllowEdit = false;
			this.xmSelection.AutoExpand = true;
			this.xmSelection.CanSelectGroup = false;
			this.xmSelection.CheckAll = false;
			this.xmSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this.xmSelection.EnableSearch = true;
			this.xmSelection.Location = new System.Drawing.Point(3, 17);
			this.xmSelection.Name = "xmSelection";
			this.xmSelection.ShowCheckBox = false;
			this.xmSelection.ShowHeader = false;
			this.xmSelection.Size = new System.Drawing.Size(565, 78);
			this.xmSelection.TabIndex = 0;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.splitLeft);
			this.pnlLeft.Controls.Add(this.pnlTop);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(759, 547);
			this.pnlLeft.TabIndex = 1;
			// 
			// splitLeft
			// 
			this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitLeft.Location = new System.Drawing.Point(0, 25);
			this.splitLeft.Name = "splitLeft";
			// 
			// splitLeft.Panel1
			// 
			this.splitLeft.Panel1.Controls.Add(this.tlRationGroups);
			// 
			// splitLeft.Panel2
			// 
			this.splitLeft.Panel2.Controls.Add(this.pnlPriority);
			this.splitLeft.Size = new System.Drawing.Size(759, 522);
			this.splitLeft.SplitterDistance = 212;
			this.splitLeft.TabIndex = 6;
			// 
			// tlRationGroups
			// 
			this.tlRationGroups.AllowAddNode = false;
			this.tlRationGroups.AllowDeleteNode = false;
			this.tlRationGroups.AllowDragNode = false;
			this.tlRationGroups.AllowEditNode = false;
			this.tlRationGroups.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
			this.tlRationGroups.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.tlRationGroups.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.tlRationGroups.Appearance.Row.Options.UseBackColor = true;
			this.tlRationGroups.BandPanelRowHeight = 18;
			this.tlRationGroups.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
			this.tlRationGroups.ColumnAutoResize = false;
			this.tlRationGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colContent,
            this.colCode});
			this.tlRationGroups.Cursor = System.Windows.Forms.Cursors.Default;
			this.tlRationGroups.CustomColumns = null;
			this.tlRationGroups.CustomDrawBand = false;
			this.tlRationGroups.CustomDrawCell = false;
			this.tlRationGroups.CustomDrawFooter = false;
			this.tlRationGroups.CustomDrawHeader = false;
			this.tlRationGroups.DataSource = null;
			this.tlRationGroups.DataTableName = null;
			this.tlRationGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlRationGroups.ImageIndexFieldName = "";
			this.tlRationGroups.ImageIndexLevel = 1;
			this.tlRationGroups.ImmediatePost = false;
			this.tlRationGroups.IncludeHidden = false;
			this.tlRationGroups.IndicatorWidth = 18;
			this.tlRationGroups.IsReadOnly = false;
			this.tlRationGroups.KeyFieldName = null;
			this.tlRationGroups.Location = new System.Drawing.Point(0, 0);
			this.tlRationGroups.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tlRationGroups.Name = "tlRationGroups";
			this.tlRationGroups.NodeImageList = null;
			this.tlRationGroups.OnGetNodeValue = null;
			this.tlRationGroups.OnSetNodeValue = null;
			this.tlRationGroups.OptionsMenu.EnableColumnMenu = false;
			this.tlRationGroups.OptionsMenu.EnableFooterMenu = false;
			this.tlRationGroups.OptionsPrint.UsePrintStyles = false;
			this.tlRationGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlRationGroups.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.True;
			this.tlRationGroups.OptionsView.ShowHorzLines = false;
			this.tlRationGroups.OptionsView.ShowIndicator = false;
			this.tlRationGroups.OptionsView.ShowVertLines = false;
			this.tlRationGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditNumber,
            this.repositoryItemMemoEditCode,
            this.repositoryItemCheckEditSelect});
			this.tlRationGroups.RowHeight = 22;
			this.tlRationGroups.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
			this.tlRationGroups.Size = new System.Drawing.Size(212, 522);
			this.tlRationGroups.TabIndex = 7;
			this.tlRationGroups.TreeLevelWidth = 12;
			this.tlRationGroups.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			this.tlRationGroups.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlRationGroups_FocusedNodeChanged);
			// 
			// colContent
			// 
			this.colContent.AppearanceCell.Options.UseTextOptions = true;
			this.colContent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colContent.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.colContent.Caption = "项目内容";
			this.colContent.ColumnEdit = this.repositoryItemCheckEditSelect;
			this.colContent.FieldName = "mc";
			this.colContent.Name = "colContent";
			this.colContent.Visible = true;
			this.colContent.VisibleIndex = 0;
			this.colContent.Width = 31;
			// 
			// repositoryItemCheckEditSelect
			// 
			this.repositoryItemCheckEditSelect.AutoHeight = false;
			this.repositoryItemCheckEditSelect.Name = "repositoryItemCheckEditSelect";
			this.repositoryItemCheckEditSelect.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditSelect_CheckedChanged);
			// 
			// colCode
			// 
			this.colCode.AppearanceCell.Options.UseTextOptions = true;
			this.colCode.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.colCode.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.colCode.AppearanceHeader.Options.UseTextOptions = true;
			this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCode.Caption = "项目内容";
			this.colCode.ColumnEdit = this.repositoryItemMemoEditCode;
			this.colCode.FieldName = "YHZDJ";
			this.colCode.Name = "colCode";
			this.colCode.OptionsColumn.AllowEdit = false;
			this.colCode.OptionsColumn.AllowSort = false;
			this.colCode.Visible = true;
			this.colCode.VisibleIndex = 1;
			this.colCode.Width = 179;
			// 
			// repositoryItemMemoEditCode
			// 
			this.repositoryItemMemoEditCode.Name = "repositoryItemMemoEditCode";
			// 
			// repositoryItemTextEditNumber
			// 
			this.repositoryItemTextEditNumber.AutoHeight = false;
			this.repositoryItemTextEditNumber.DisplayFormat.FormatString = "0.00";
			this.repositoryItemTextEditNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditNumber.Name = "repositoryItemTextEditNumber";
			// 
			// pnlPriority
			// 
			this.pnlPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPriority.Controls.Add(this.tlNr);
			this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPriority.Location = new System.Drawing.Point(0, 0);
			this.pnlPriority.Name = "pnlPriority";
			this.pnlPriority.Size = new System.Drawing.Size(543, 522);
			this.pnlPriority.TabIndex = 5;
			// 
			// tlNr
			// 
			this.tlNr.AllowAddNode = false;
			this.tlNr.AllowDeleteNode = false;
			this.tlNr.AllowDragNode = false;
			this.tlNr.AllowEditNode = true;
			this.tlNr.Appearance.BandPanel.BackColor = System.Drawing.Color.White;
			this.tlNr.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
			this.tlNr.Appearance.BandPanel.Options.UseBackColor = true;
			this.tlNr.Appearance.BandPanel.Options.UseForeColor = true;
			this.tlNr.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
			this.tlNr.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.tlNr.Appearance.FocusedCell.Options.UseBackColor = true;
			this.tlNr.Appearance.FocusedCell.Options.UseForeColor = true;
			this.tlNr.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
			this.tlNr.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.tlNr.Appearance.FocusedRow.Options.UseBackColor = true;
			this.tlNr.Appearance.FocusedRow.Options.UseForeColor = true;
			this.tlNr.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
			this.tlNr.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.tlNr.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.tlNr.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.tlNr.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSkyBlue;
			this.tlNr.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.tlNr.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.tlNr.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.tlNr.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
			this.tlNr.Appearance.Row.Options.UseBackColor = true;
			this.tlNr.BandPanelRowHeight = 18;
			this.tlNr.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandNr1,
            this.bandNrName,
            this.bandNrPriority,
            this.bandNr4,
            this.bandNr5,
            this.bandNr6,
            this.bandNr7,
            this.bandNr8,
            this.bandNr9,
            this.bandNr10,
            this.bandNr11,
            this.bandNr12,
            this.bandNr13,
            this.bandNr14,
            this.bandNr15,
            this.bandNr16,
            this.bandNr17,
            this.bandNr18,
            this.bandNr19});
			this.tlNr.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
			this.tlNr.ColumnAutoResize = true;
			this.tlNr.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPriorityItem,
            this.colPriorityLevel});
			this.tlNr.Cursor = System.Windows.Forms.Cursors.Default;
			this.tlNr.CustomColumns = null;
			this.tlNr.CustomDrawBand = true;
			this.tlNr.CustomDrawCell = true;
			this.tlNr.CustomDrawFooter = true;
			this.tlNr.CustomDrawHeader = true;
			this.tlNr.DataSource = null;
			this.tlNr.DataTableName = "";
			this.tlNr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlNr.ImageIndexFieldName = "";
			this.tlNr.ImmediatePost = true;
			this.tlNr.IncludeHidden = false;
			this.tlNr.IndicatorWidth = 40;
			this.tlNr.IsReadOnly = false;
			this.tlNr.KeyFieldName = "";
			this.tlNr.Location = new System.Drawing.Point(0, 0);
			this.tlNr.LookAndFeel.SkinName = "Office 2010 Black";
			this.tlNr.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tlNr.Name = "tlNr";
			this.tlNr.NodeImageList = null;
			this.tlNr.OnGetNodeValue = null;
			this.tlNr.OnSetNodeValue = null;
			this.tlNr.OptionsBehavior.AutoPopulateColumns = false;
			this.tlNr.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
			this.tlNr.OptionsBehavior.ImmediateEditor = false;
			this.tlNr.OptionsBehavior.ShowToolTips = false;
			this.tlNr.OptionsMenu.EnableColumnMenu = false;
			this.tlNr.OptionsMenu.EnableFooterMenu = false;
			this.tlNr.OptionsPrint.UsePrintStyles = false;
			this.tlNr.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlNr.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.tlNr.OptionsSelection.InvertSelection = true;
			this.tlNr.OptionsSelection.MultiSelect = true;
			this.tlNr.OptionsView.AutoWidth = false;
			this.tlNr.OptionsView.ShowHorzLines = false;
			this.tlNr.OptionsView.ShowIndicator = false;
			this.tlNr.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxPriority});
			this.tlNr.RowHeight = 28;
			this.tlNr.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
			this.tlNr.Size = new System.Drawing.Size(541, 520);
			this.tlNr.TabIndex = 5;
			this.tlNr.TreeLevelWidth = 12;
			this.tlNr.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			this.tlNr.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlNr_FocusedNodeChanged);
			// 
			// bandNr1
			// 
			this.bandNr1.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr1.Caption = "材料预算价格";
			this.bandNr1.Name = "bandNr1";
			this.bandNr1.Visible = false;
			this.bandNr1.Width = 211;
			// 
			// bandNrName
			// 
			this.bandNrName.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNrName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNrName.Caption = "评审价";
			this.bandNrName.Columns.Add(this.colPriorityItem);
			this.bandNrName.Name = "bandNrName";
			this.bandNrName.Width = 186;
			// 
			// colPriorityItem
			// 
			this.colPriorityItem.AppearanceCell.Options.UseTextOptions = true;
			this.colPriorityItem.AppearanceHeader.Options.UseTextOptions = true;
			this.colPriorityItem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPriorityItem.Caption = "评审价";
			this.colPriorityItem.FieldName = "YHZDJ";
			this.colPriorityItem.Name = "colPriorityItem";
			this.colPriorityItem.OptionsColumn.AllowSort = false;
			this.colPriorityItem.Visible = true;
			this.colPriorityItem.VisibleIndex = 0;
			this.colPriorityItem.Width = 186;
			// 
			// bandNrPriority
			// 
			this.bandNrPriority.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNrPriority.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNrPriority.Caption = "预算价格";
			this.bandNrPriority.Columns.Add(this.colPriorityLevel);
			this.bandNrPriority.Name = "bandNrPriority";
			this.bandNrPriority.Width = 302;
			// 
			// colPriorityLevel
			// 
			this.colPriorityLevel.Caption = "预算价格";
			this.colPriorityLevel.ColumnEdit = this.repositoryItemComboBoxPriority;
			this.colPriorityLevel.FieldName = "yuSuanJiaGe";
			this.colPriorityLevel.Name = "colPriorityLevel";
			this.colPriorityLevel.Visible = true;
			this.colPriorityLevel.VisibleIndex = 1;
			this.colPriorityLevel.Width = 311;
			// 
			// repositoryItemComboBoxPriority
			// 
			this.repositoryItemComboBoxPriority.AutoHeight = false;
			this.repositoryItemComboBoxPriority.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBoxPriority.Name = "repositoryItemComboBoxPriority";
			this.repositoryItemComboBoxPriority.NullText = "";
			this.repositoryItemComboBoxPriority.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemComboBoxPriority.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBoxPriority_SelectedIndexChanged);
			// 
			// bandNr4
			// 
			this.bandNr4.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr4.Caption = "定额结算价格";
			this.bandNr4.Name = "bandNr4";
			this.bandNr4.Visible = false;
			this.bandNr4.Width = 139;
			// 
			// bandNr5
			// 
			this.bandNr5.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr5.Caption = "用户金额";
			this.bandNr5.Name = "bandNr5";
			this.bandNr5.Visible = false;
			this.bandNr5.Width = 48;
			// 
			// bandNr6
			// 
			this.bandNr6.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr6.Caption = "单位";
			this.bandNr6.Name = "bandNr6";
			this.bandNr6.Visible = false;
			this.bandNr6.Width = 33;
			// 
			// bandNr7
			// 
			this.bandNr7.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr7.Caption = "设置";
			this.bandNr7.Name = "bandNr7";
			this.bandNr7.Visible = false;
			this.bandNr7.Width = 65;
			// 
			// bandNr8
			// 
			this.bandNr8.AppearanceHeader.BackColor = System.Drawing.Color.LightYellow;
			this.bandNr8.AppearanceHeader.Options.UseBackColor = true;
			this.bandNr8.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr8.Caption = "优先级";
			this.bandNr8.Name = "bandNr8";
			this.bandNr8.Visible = false;
			this.bandNr8.Width = 139;
			// 
			// bandNr9
			// 
			this.bandNr9.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr9.Caption = "序号";
			this.bandNr9.Name = "bandNr9";
			this.bandNr9.Visible = false;
			this.bandNr9.Width = 76;
			// 
			// bandNr10
			// 
			this.bandNr10.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr10.Caption = "编号";
			this.bandNr10.Name = "bandNr10";
			this.bandNr10.Visible = false;
			this.bandNr10.Width = 73;
			// 
			// bandNr11
			// 
			this.bandNr11.Caption = "名称";
			this.bandNr11.Name = "bandNr11";
			this.bandNr11.Visible = false;
			// 
			// bandNr12
			// 
			this.bandNr12.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr12.Caption = "规格型号";
			this.bandNr12.Name = "bandNr12";
			this.bandNr12.Visible = false;
			this.bandNr12.Width = 96;
			// 
			// bandNr13
			// 
			this.bandNr13.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr13.Caption = "分摊系数";
			this.bandNr13.Name = "bandNr13";
			this.bandNr13.Visible = false;
			this.bandNr13.Width = 56;
			// 
			// bandNr14
			// 
			this.bandNr14.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr14.Caption = "材料溢价系数";
			this.bandNr14.Name = "bandNr14";
			this.bandNr14.Visible = false;
			// 
			// bandNr15
			// 
			this.bandNr15.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr15.Caption = "供应商";
			this.bandNr15.Name = "bandNr15";
			this.bandNr15.Visible = false;
			this.bandNr15.Width = 58;
			// 
			// bandNr16
			// 
			this.bandNr16.Caption = "父项ID";
			this.bandNr16.Name = "bandNr16";
			this.bandNr16.Visible = false;
			this.bandNr16.Width = 70;
			// 
			// bandNr17
			// 
			this.bandNr17.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr17.Caption = "是否换算";
			this.bandNr17.Name = "bandNr17";
			this.bandNr17.Visible = false;
			this.bandNr17.Width = 62;
			// 
			// bandNr18
			// 
			this.bandNr18.Caption = "拆分人材机";
			this.bandNr18.Name = "bandNr18";
			this.bandNr18.Visible = false;
			this.bandNr18.Width = 139;
			// 
			// bandNr19
			// 
			this.bandNr19.AppearanceHeader.Options.UseTextOptions = true;
			this.bandNr19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandNr19.Caption = "占清单比例";
			this.bandNr19.Name = "bandNr19";
			this.bandNr19.Visible = false;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblTopHint);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(759, 25);
			this.pnlTop.TabIndex = 2;
			// 
			// lblTopHint
			// 
			this.lblTopHint.AutoSize = true;
			this.lblTopHint.Location = new System.Drawing.Point(61, 6);
			this.lblTopHint.Name = "lblTopHint";
			this.lblTopHint.Size = new System.Drawing.Size(53, 12);
			this.lblTopHint.TabIndex = 0;
			this.lblTopHint.Text = "双击修改";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.chkShowQdGlj);
			this.pnlBottom.Controls.Add(this.btnSetToOriginValue);
			this.pnlBottom.Controls.Add(this.btnRedoLoadRations);
			this.pnlBottom.Controls.Add(this.btnEv);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 547);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1334, 74);
			this.pnlBottom.TabIndex = 0;
			// 
			// chkShowQdGlj
			// 
			this.chkShowQdGlj.AutoSize = true;
			this.chkShowQdGlj.Checked = true;
			this.chkShowQdGlj.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowQdGlj.Location = new System.Drawing.Point(12, 28);
			this.chkShowQdGlj.Name = "chkShowQdGlj";
			this.chkShowQdGlj.Size = new System.Drawing.Size(108, 16);
			this.chkShowQdGlj.TabIndex = 3;
			this.chkShowQdGlj.Text = "显示清单工料机";
			this.chkShowQdGlj.UseVisualStyleBackColor = true;
			// 
			// btnSetToOriginValue
			// 
			this.btnSetToOriginValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetToOriginValue.Location = new System.Drawing.Point(979, 16);
			this.btnSetToOriginValue.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.btnSetToOriginValue.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnSetToOriginValue.Name = "btnSetToOriginValue";
			this.btnSetToOriginValue.Size = new System.Drawing.Size(100, 26);
			this.btnSetToOriginValue.TabIndex = 2;
			this.btnSetToOriginValue.Text = "恢复清单原值";
			this.btnSetToOriginValue.Click += new System.EventHandler(this.btnSetToOriginValue_Click);
			// 
			// btnRedoLoadRations
			// 
			this.btnRedoLoadRations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRedoLoadRations.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnRedoLoadRations.Location = new System.Drawing.Point(1204, 16);
			this.btnRedoLoadRations.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.btnRedoLoadRations.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnRedoLoadRations.Name = "btnRedoLoadRations";
			this.btnRedoLoadRations.Size = new System.Drawing.Size(75, 26);
			this.btnRedoLoadRations.TabIndex = 1;
			this.btnRedoLoadRations.Text = "重新加载";
			this.btnRedoLoadRations.Click += new System.EventHandler(this.btnRedoLoadRations_Click);
			// 
			// btnEv
			// 
			this.btnEv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEv.Location = new System.Drawing.Point(875, 16);
			this.btnEv.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.btnEv.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnEv.Name = "btnEv";
			this.btnEv.Size = new System.Drawing.Size(98, 26);
			this.btnEv.TabIndex = 0;
			this.btnEv.Text = "编辑生成特殊";
			this.btnEv.Click += new System.EventHandler(this.btnEv_Click);
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(0, 0);
			this.splitMain.Name = "splitMain";
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.Controls.Add(this.pnlLeft);
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.Controls.Add(this.pnlRight);
			this.splitMain.Size = new System.Drawing.Size(1334, 547);
			this.splitMain.SplitterDistance = 759;
			this.splitMain.TabIndex = 7;
			// 
			// _13GrHsForm
			// 
			this.AcceptButton = this.btnEv;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnRedoLoadRations;
			this.ClientSize = new System.Drawing.Size(1334, 621);
			this.Controls.Add(this.splitMain);
			this.Controls.Add(this.pnlBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_13GrHsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "定额换算";
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditPrice)).EndInit();
			this.pnlRight.ResumeLayout(false);
			this.pnlRations.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlRations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPrice)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.pnlButtons.PerformLayout();
			this.pnlHint.ResumeLayout(false);
			this.pnlHint.PerformLayout();
			this.grpSelection.ResumeLayout(false);
			this.pnlMode.ResumeLayout(false);
			this.pnlMode.PerformLayout();
			this.pnlLeft.ResumeLayout(false);
			this.splitLeft.Panel1.ResumeLayout(false);
			this.splitLeft.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitLeft)).EndInit();
			this.splitLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlRationGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumber)).EndInit();
			this.pnlPriority.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPriority)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
			this.splitMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
