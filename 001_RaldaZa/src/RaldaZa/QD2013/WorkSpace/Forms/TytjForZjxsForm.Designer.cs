namespace RaldaZa.QD2013.WorkSpace.Forms
{
    using RaldaZa.UIControl;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TytjForZjxsForm : Form
    {
        /// <summary>
        /// Builds the layout; every control suspends layout or begins init first, so properties are
        /// applied in one pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.labelHint3 = new Label();
            this.labelHint2 = new Label();
            this.labelHint1 = new Label();
            this.labelTitle = new Label();
            this.treeListBand14 = new TreeListBand();
            this.treeListBand9 = new TreeListBand();
            this.treeListBand3 = new TreeListBand();
            this.treeListBand12 = new TreeListBand();
            this.treeListBand5 = new TreeListBand();
            this.treeListBand6 = new TreeListBand();
            this.treeListBand8 = new TreeListBand();
            this.treeListBand11 = new TreeListBand();
            this.treeListBand19 = new TreeListBand();
            this.treeListBand7 = new TreeListBand();
            this.treeListBand22 = new TreeListBand();
            this.treeListBand13 = new TreeListBand();
            this.treeListBand4 = new TreeListBand();
            this.treeListBand1 = new TreeListBand();
            this.treeListBand2 = new TreeListBand();
            this.treeListBand17 = new TreeListBand();
            this.treeListBand18 = new TreeListBand();
            this.treeListBand10 = new TreeListBand();
            this.treeListBand15 = new TreeListBand();
            this.treeListBand16 = new TreeListBand();
            this.treeListBand20 = new TreeListBand();
            this.treeListBand21 = new TreeListBand();
            this.splitContainer = new SplitContainer();
            this.treeListItems = new cxTreeList();
            this.columnItemText = new TreeListColumn();
            this.repositoryItemMemoEdit = new RepositoryItemMemoEdit();
            this.columnItemChecked = new TreeListColumn();
            this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
            this.repositoryItemTextEditNumber = new RepositoryItemTextEdit();
            this.tabControlDetail = new TabControl();
            this.tabPageDetail = new TabPage();
            this.treeListDetail = new cxTreeList();
            this.columnDetail1 = new TreeListColumn();
            this.columnDetail2 = new TreeListColumn();
            this.columnDetail3 = new TreeListColumn();
            this.columnDetail4 = new TreeListColumn();
            this.tabControlSettings = new TabControl();
            this.tabPageFirst = new TabPage();
            this.groupBoxFirstOptions = new GroupBox();
            this.buttonFirstApply = new Button();
            this.checkBoxFirst4 = new CheckBox();
            this.checkBoxFirst3 = new CheckBox();
            this.checkBoxFirst2 = new CheckBox();
            this.checkBoxFirst1 = new CheckBox();
            this.groupBoxFirstValues = new GroupBox();
            this.textBoxFirst4 = new TextBox();
            this.textBoxFirst3 = new TextBox();
            this.textBoxFirst2 = new TextBox();
            this.textBoxFirst1 = new TextBox();
            this.labelFirst4 = new Label();
            this.labelFirst3 = new Label();
            this.labelFirst2 = new Label();
            this.numericFirst = new NumericUpDown();
            this.labelFirst1 = new Label();
            this.labelFirst5 = new Label();
            this.tabPageSecond = new TabPage();
            this.groupBoxSecondOptions = new GroupBox();
            this.checkBoxSecond6 = new CheckBox();
            this.checkBoxSecond5 = new CheckBox();
            this.buttonSecondApply = new Button();
            this.checkBoxSecond4 = new CheckBox();
            this.checkBoxSecond3 = new CheckBox();
            this.checkBoxSecond2 = new CheckBox();
            this.checkBoxSecond1 = new CheckBox();
            this.groupBoxSecondValues = new GroupBox();
            this.textBoxSecond3 = new TextBox();
            this.textBoxSecond5 = new TextBox();
            this.textBoxSecond2 = new TextBox();
            this.textBoxSecond4 = new TextBox();
            this.textBoxSecond1 = new TextBox();
            this.labelSecond5 = new Label();
            this.labelSecond4 = new Label();
            this.labelSecond3 = new Label();
            this.labelSecond2 = new Label();
            this.labelSecond1 = new Label();
            this.columnExtra1 = new TreeListColumn();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            this.panelBottom = new Panel();
            this.buttonBottom5 = new Button();
            this.buttonBottom4 = new Button();
            this.buttonBottom3 = new Button();
            this.buttonBottom2 = new Button();
            this.buttonBottom1 = new Button();
            this.labelBottom2 = new Label();
            this.labelBottom1 = new Label();
            this.columnExtra2 = new TreeListColumn();
            this.repositoryItemMemoEdit2 = new RepositoryItemMemoEdit();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)this.treeListItems).BeginInit();
            ((ISupportInitialize)this.repositoryItemMemoEdit).BeginInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditNumber).BeginInit();
            this.tabControlDetail.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            ((ISupportInitialize)this.treeListDetail).BeginInit();
            this.tabControlSettings.SuspendLayout();
            this.tabPageFirst.SuspendLayout();
            this.groupBoxFirstOptions.SuspendLayout();
            this.groupBoxFirstValues.SuspendLayout();
            ((ISupportInitialize)this.numericFirst).BeginInit();
            this.tabPageSecond.SuspendLayout();
            this.groupBoxSecondOptions.SuspendLayout();
            this.groupBoxSecondValues.SuspendLayout();
            ((ISupportInitialize)this.repositoryItemCheckEdit2).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEdit2).BeginInit();
            this.panelBottom.SuspendLayout();
            ((ISupportInitialize)this.repositoryItemMemoEdit2).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelHint3);
            this.panelTop.Controls.Add(this.labelHint2);
            this.panelTop.Controls.Add(this.labelHint1);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = EncodedStrings.Get(57396);
            this.panelTop.Size = new Size(1070, 107);
            this.panelTop.TabIndex = 0;
            // 
            // labelHint3
            // 
            this.labelHint3.AutoSize = true;
            this.labelHint3.Location = new Point(13, 81);
            this.labelHint3.Name = EncodedStrings.Get(326116);
            this.labelHint3.Size = new Size(281, 12);
            this.labelHint3.TabIndex = 3;
            this.labelHint3.Text = EncodedStrings.Get(449648);
            // 
            // labelHint2
            // 
            this.labelHint2.AutoSize = true;
            this.labelHint2.Location = new Point(12, 56);
            this.labelHint2.Name = EncodedStrings.Get(326144);
            this.labelHint2.Size = new Size(305, 12);
            this.labelHint2.TabIndex = 2;
            this.labelHint2.Text = EncodedStrings.Get(449698);
            // 
            // labelHint1
            // 
            this.labelHint1.AutoSize = true;
            this.labelHint1.Location = new Point(13, 31);
            this.labelHint1.Name = EncodedStrings.Get(142902);
            this.labelHint1.Size = new Size(281, 12);
            this.labelHint1.TabIndex = 1;
            this.labelHint1.Text = EncodedStrings.Get(449752);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(12, 9);
            this.labelTitle.Name = EncodedStrings.Get(143936);
            this.labelTitle.Size = new Size(59, 12);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = EncodedStrings.Get(449802);
            // 
            // treeListBand1
            // 
            this.treeListBand1.Caption = EncodedStrings.Get(323758);
            this.treeListBand1.Name = EncodedStrings.Get(323772);
            this.treeListBand1.Visible = false;
            this.treeListBand1.Width = 156;
            // 
            // treeListBand2
            // 
            this.treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand2.Caption = EncodedStrings.Get(278922);
            this.treeListBand2.Name = EncodedStrings.Get(247870);
            this.treeListBand2.Visible = false;
            this.treeListBand2.Width = 62;
            // 
            // treeListBand3
            // 
            this.treeListBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand3.Caption = EncodedStrings.Get(323170);
            this.treeListBand3.Name = EncodedStrings.Get(247340);
            this.treeListBand3.Visible = false;
            this.treeListBand3.Width = 76;
            // 
            // treeListBand4
            // 
            this.treeListBand4.Caption = EncodedStrings.Get(323674);
            this.treeListBand4.Name = EncodedStrings.Get(323692);
            this.treeListBand4.Visible = false;
            this.treeListBand4.Width = 156;
            // 
            // treeListBand5
            // 
            this.treeListBand5.Caption = EncodedStrings.Get(247798);
            this.treeListBand5.Name = EncodedStrings.Get(323264);
            this.treeListBand5.Visible = false;
            this.treeListBand5.Width = 70;
            // 
            // treeListBand6
            // 
            this.treeListBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand6.Caption = EncodedStrings.Get(246748);
            this.treeListBand6.Name = EncodedStrings.Get(323200);
            this.treeListBand6.Visible = false;
            // 
            // treeListBand7
            // 
            this.treeListBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand7.Caption = EncodedStrings.Get(237564);
            this.treeListBand7.Name = EncodedStrings.Get(247212);
            this.treeListBand7.Visible = false;
            this.treeListBand7.Width = 48;
            // 
            // treeListBand8
            // 
            this.treeListBand8.Caption = EncodedStrings.Get(323508);
            this.treeListBand8.Name = EncodedStrings.Get(323518);
            this.treeListBand8.Visible = false;
            this.treeListBand8.Width = 137;
            // 
            // treeListBand9
            // 
            this.treeListBand9.AppearanceHeader.BackColor = Color.LightGray;
            this.treeListBand9.AppearanceHeader.Options.UseBackColor = true;
            this.treeListBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand9.Caption = EncodedStrings.Get(142842);
            this.treeListBand9.Name = EncodedStrings.Get(247308);
            this.treeListBand9.Visible = false;
            this.treeListBand9.Width = 139;
            // 
            // treeListBand10
            // 
            this.treeListBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand10.Caption = EncodedStrings.Get(142850);
            this.treeListBand10.Name = EncodedStrings.Get(247372);
            this.treeListBand10.Visible = false;
            this.treeListBand10.Width = 73;
            // 
            // treeListBand11
            // 
            this.treeListBand11.Caption = EncodedStrings.Get(323426);
            this.treeListBand11.Name = EncodedStrings.Get(323442);
            this.treeListBand11.Visible = false;
            this.treeListBand11.Width = 153;
            // 
            // treeListBand12
            // 
            this.treeListBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand12.Caption = EncodedStrings.Get(278874);
            this.treeListBand12.Name = EncodedStrings.Get(323232);
            this.treeListBand12.Visible = false;
            this.treeListBand12.Width = 58;
            // 
            // treeListBand13
            // 
            this.treeListBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand13.Caption = EncodedStrings.Get(323160);
            this.treeListBand13.Name = EncodedStrings.Get(247276);
            this.treeListBand13.Visible = false;
            this.treeListBand13.Width = 65;
            // 
            // treeListBand14
            // 
            this.treeListBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand14.Caption = EncodedStrings.Get(246526);
            this.treeListBand14.Name = EncodedStrings.Get(247468);
            this.treeListBand14.Visible = false;
            this.treeListBand14.Width = 139;
            // 
            // treeListBand15
            // 
            this.treeListBand15.Caption = EncodedStrings.Get(175028);
            this.treeListBand15.Name = EncodedStrings.Get(247404);
            this.treeListBand15.Visible = false;
            // 
            // treeListBand16
            // 
            this.treeListBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand16.Caption = EncodedStrings.Get(323180);
            this.treeListBand16.Name = EncodedStrings.Get(247436);
            this.treeListBand16.Visible = false;
            this.treeListBand16.Width = 96;
            // 
            // treeListBand17
            // 
            this.treeListBand17.Caption = EncodedStrings.Get(323584);
            this.treeListBand17.Name = EncodedStrings.Get(323608);
            this.treeListBand17.Visible = false;
            this.treeListBand17.Width = 177;
            // 
            // treeListBand18
            // 
            this.treeListBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand18.Caption = EncodedStrings.Get(323188);
            this.treeListBand18.Name = EncodedStrings.Get(246946);
            this.treeListBand18.Visible = false;
            this.treeListBand18.Width = 56;
            // 
            // treeListBand19
            // 
            this.treeListBand19.Caption = EncodedStrings.Get(323296);
            this.treeListBand19.Name = EncodedStrings.Get(247902);
            this.treeListBand19.Visible = false;
            this.treeListBand19.Width = 139;
            // 
            // treeListBand20
            // 
            this.treeListBand20.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand20.Caption = EncodedStrings.Get(323308);
            this.treeListBand20.Name = EncodedStrings.Get(247934);
            this.treeListBand20.Visible = false;
            // 
            // treeListBand21
            // 
            this.treeListBand21.Caption = EncodedStrings.Get(323320);
            this.treeListBand21.Name = EncodedStrings.Get(323338);
            this.treeListBand21.Visible = false;
            this.treeListBand21.Width = 142;
            // 
            // treeListBand22
            // 
            this.treeListBand22.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand22.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListBand22.Caption = EncodedStrings.Get(181092);
            this.treeListBand22.Name = EncodedStrings.Get(247244);
            this.treeListBand22.Visible = false;
            this.treeListBand22.Width = 33;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 107);
            this.splitContainer.Name = EncodedStrings.Get(319006);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeListItems);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControlDetail);
            this.splitContainer.Panel2.Controls.Add(this.tabControlSettings);
            this.splitContainer.Size = new Size(1070, 536);
            this.splitContainer.SplitterDistance = 229;
            this.splitContainer.TabIndex = 3;
            // 
            // treeListItems
            // 
            this.treeListItems.AllowAutoAddNode = false;
            this.treeListItems.AllowCopyNode = false;
            this.treeListItems.AllowDeleteNode = false;
            this.treeListItems.AllowDragNode = false;
            this.treeListItems.Appearance.FocusedRow.BackColor = Color.LightSkyBlue;
            this.treeListItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListItems.Appearance.SelectedRow.BackColor = Color.LightSkyBlue;
            this.treeListItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListItems.BandPanelRowHeight = 18;
            this.treeListItems.CellState = TreeCellState.tcsBrowse;
            this.treeListItems.CheckChildNodes = false;
            this.treeListItems.Columns.AddRange(new TreeListColumn[] {
                this.columnItemText,
                this.columnItemChecked});
            this.treeListItems.Cursor = Cursors.Default;
            this.treeListItems.DataSource = null;
            this.treeListItems.DefaultExpandAll = false;
            this.treeListItems.DeleteConfirm = false;
            this.treeListItems.DisplayFocusFrame = true;
            this.treeListItems.DisplayRowNumber = false;
            this.treeListItems.DisplayTable = null;
            this.treeListItems.EditingManager = null;
            this.treeListItems.Dock = DockStyle.Fill;
            this.treeListItems.KeyFieldName = "";
            this.treeListItems.FixedLineWidth = 1;
            this.treeListItems.FocusNewNode = true;
            this.treeListItems.HighlightFocusedNode = false;
            this.treeListItems.IndicatorWidth = 18;
            this.treeListItems.IsReadOnly = false;
            this.treeListItems.SelectImageList = null;
            this.treeListItems.Location = new Point(0, 0);
            this.treeListItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListItems.Name = EncodedStrings.Get(324324);
            this.treeListItems.StateImageList = null;
            this.treeListItems.OnGetNodeValue = null;
            this.treeListItems.OnSetNodeValue = null;
            this.treeListItems.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            this.treeListItems.OptionsCustomization.AllowColumnMoving = false;
            this.treeListItems.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeListItems.OptionsCustomization.AllowSort = false;
            this.treeListItems.OptionsMenu.EnableColumnMenu = false;
            this.treeListItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListItems.OptionsView.ShowBandsMode = DefaultBoolean.False;
            this.treeListItems.OptionsView.ShowIndicator = false;
            this.treeListItems.OptionsView.ShowVertLines = false;
            this.treeListItems.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemTextEditNumber,
                this.repositoryItemMemoEdit,
                this.repositoryItemCheckEdit});
            this.treeListItems.RowHeight = 22;
            this.treeListItems.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            this.treeListItems.Size = new Size(229, 536);
            this.treeListItems.TabIndex = 8;
            this.treeListItems.TreeLevelWidth = 12;
            this.treeListItems.TreeLineStyle = LineStyle.None;
            // 
            // columnItemText
            // 
            this.columnItemText.AppearanceCell.Options.UseTextOptions = true;
            this.columnItemText.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.columnItemText.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            this.columnItemText.AppearanceHeader.Options.UseTextOptions = true;
            this.columnItemText.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnItemText.Caption = EncodedStrings.Get(450002);
            this.columnItemText.ColumnEdit = this.repositoryItemMemoEdit;
            this.columnItemText.FieldName = EncodedStrings.Get(167502);
            this.columnItemText.Name = EncodedStrings.Get(324438);
            this.columnItemText.OptionsColumn.AllowEdit = false;
            this.columnItemText.OptionsColumn.AllowSort = false;
            this.columnItemText.Visible = true;
            this.columnItemText.VisibleIndex = 0;
            this.columnItemText.Width = 136;
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.Name = EncodedStrings.Get(324474);
            // 
            // columnItemChecked
            // 
            this.columnItemChecked.AppearanceCell.Options.UseTextOptions = true;
            this.columnItemChecked.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.columnItemChecked.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.columnItemChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.columnItemChecked.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnItemChecked.Caption = EncodedStrings.Get(426238);
            this.columnItemChecked.ColumnEdit = this.repositoryItemCheckEdit;
            this.columnItemChecked.FieldName = EncodedStrings.Get(449572);
            this.columnItemChecked.Name = EncodedStrings.Get(324350);
            this.columnItemChecked.Visible = true;
            this.columnItemChecked.VisibleIndex = 1;
            this.columnItemChecked.Width = 91;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = EncodedStrings.Get(324386);
            this.repositoryItemCheckEdit.CheckedChanged += new EventHandler(this.repositoryItemCheckEdit_CheckedChanged);
            // 
            // repositoryItemTextEditNumber
            // 
            this.repositoryItemTextEditNumber.AutoHeight = false;
            this.repositoryItemTextEditNumber.DisplayFormat.FormatString = EncodedStrings.Get(177278);
            this.repositoryItemTextEditNumber.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemTextEditNumber.Name = EncodedStrings.Get(324486);
            // 
            // tabControlDetail
            // 
            this.tabControlDetail.Controls.Add(this.tabPageDetail);
            this.tabControlDetail.Dock = DockStyle.Fill;
            this.tabControlDetail.Location = new Point(0, 301);
            this.tabControlDetail.Name = EncodedStrings.Get(450012);
            this.tabControlDetail.SelectedIndex = 0;
            this.tabControlDetail.Size = new Size(837, 235);
            this.tabControlDetail.TabIndex = 5;
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.treeListDetail);
            this.tabPageDetail.Location = new Point(4, 22);
            this.tabPageDetail.Name = EncodedStrings.Get(336740);
            this.tabPageDetail.Padding = new Padding(3);
            this.tabPageDetail.Size = new Size(829, 209);
            this.tabPageDetail.TabIndex = 0;
            this.tabPageDetail.Text = EncodedStrings.Get(449862);
            this.tabPageDetail.UseVisualStyleBackColor = true;
            // 
            // treeListDetail
            // 
            this.treeListDetail.AllowAutoAddNode = false;
            this.treeListDetail.AllowCopyNode = false;
            this.treeListDetail.AllowDeleteNode = false;
            this.treeListDetail.AllowDragNode = false;
            this.treeListDetail.Appearance.FocusedRow.BackColor = Color.LightSkyBlue;
            this.treeListDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListDetail.Appearance.SelectedRow.BackColor = Color.LightSkyBlue;
            this.treeListDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListDetail.BandPanelRowHeight = 18;
            this.treeListDetail.CellState = TreeCellState.tcsBrowse;
            this.treeListDetail.CheckChildNodes = false;
            this.treeListDetail.Columns.AddRange(new TreeListColumn[] {
                this.columnDetail1,
                this.columnDetail2,
                this.columnDetail3,
                this.columnDetail4});
            this.treeListDetail.Cursor = Cursors.Default;
            this.treeListDetail.DataSource = null;
            this.treeListDetail.DefaultExpandAll = false;
            this.treeListDetail.DeleteConfirm = false;
            this.treeListDetail.DisplayFocusFrame = true;
            this.treeListDetail.DisplayRowNumber = false;
            this.treeListDetail.DisplayTable = null;
            this.treeListDetail.EditingManager = null;
            this.treeListDetail.Dock = DockStyle.Fill;
            this.treeListDetail.KeyFieldName = "";
            this.treeListDetail.FixedLineWidth = 1;
            this.treeListDetail.FocusNewNode = true;
            this.treeListDetail.HighlightFocusedNode = false;
            this.treeListDetail.IndicatorWidth = 18;
            this.treeListDetail.IsReadOnly = false;
            this.treeListDetail.SelectImageList = null;
            this.treeListDetail.Location = new Point(3, 3);
            this.treeListDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListDetail.Name = EncodedStrings.Get(450038);
            this.treeListDetail.StateImageList = null;
            this.treeListDetail.OnGetNodeValue = null;
            this.treeListDetail.OnSetNodeValue = null;
            this.treeListDetail.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            this.treeListDetail.OptionsCustomization.AllowColumnMoving = false;
            this.treeListDetail.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeListDetail.OptionsCustomization.AllowSort = false;
            this.treeListDetail.OptionsMenu.EnableColumnMenu = false;
            this.treeListDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListDetail.OptionsView.ShowBandsMode = DefaultBoolean.False;
            this.treeListDetail.OptionsView.ShowIndicator = false;
            this.treeListDetail.RowHeight = 22;
            this.treeListDetail.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            this.treeListDetail.Size = new Size(823, 203);
            this.treeListDetail.TabIndex = 9;
            this.treeListDetail.TreeLevelWidth = 12;
            this.treeListDetail.TreeLineStyle = LineStyle.None;
            this.treeListDetail.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.OnTreeCustomNodeCellStyle);
            // 
            // columnDetail1
            // 
            this.columnDetail1.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDetail1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnDetail1.Caption = EncodedStrings.Get(148164);
            this.columnDetail1.FieldName = EncodedStrings.Get(167502);
            this.columnDetail1.Name = EncodedStrings.Get(245832);
            this.columnDetail1.Visible = true;
            this.columnDetail1.VisibleIndex = 0;
            // 
            // columnDetail2
            // 
            this.columnDetail2.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDetail2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnDetail2.Caption = EncodedStrings.Get(264530);
            this.columnDetail2.FieldName = EncodedStrings.Get(450064);
            this.columnDetail2.Name = EncodedStrings.Get(246024);
            this.columnDetail2.Visible = true;
            this.columnDetail2.VisibleIndex = 1;
            // 
            // columnDetail3
            // 
            this.columnDetail3.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDetail3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnDetail3.Caption = EncodedStrings.Get(264556);
            this.columnDetail3.FieldName = EncodedStrings.Get(449592);
            this.columnDetail3.Name = EncodedStrings.Get(323550);
            this.columnDetail3.Visible = true;
            this.columnDetail3.VisibleIndex = 2;
            // 
            // columnDetail4
            // 
            this.columnDetail4.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDetail4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnDetail4.Caption = EncodedStrings.Get(450090);
            this.columnDetail4.FieldName = EncodedStrings.Get(450100);
            this.columnDetail4.Name = EncodedStrings.Get(323474);
            this.columnDetail4.Visible = true;
            this.columnDetail4.VisibleIndex = 3;
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageFirst);
            this.tabControlSettings.Controls.Add(this.tabPageSecond);
            this.tabControlSettings.Dock = DockStyle.Top;
            this.tabControlSettings.Location = new Point(0, 0);
            this.tabControlSettings.Name = EncodedStrings.Get(143768);
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new Size(837, 301);
            this.tabControlSettings.TabIndex = 4;
            // 
            // tabPageFirst
            // 
            this.tabPageFirst.Controls.Add(this.groupBoxFirstOptions);
            this.tabPageFirst.Controls.Add(this.groupBoxFirstValues);
            this.tabPageFirst.Location = new Point(4, 22);
            this.tabPageFirst.Name = EncodedStrings.Get(143794);
            this.tabPageFirst.Padding = new Padding(3);
            this.tabPageFirst.Size = new Size(829, 275);
            this.tabPageFirst.TabIndex = 0;
            this.tabPageFirst.Text = EncodedStrings.Get(450118);
            this.tabPageFirst.UseVisualStyleBackColor = true;
            // 
            // groupBoxFirstOptions
            // 
            this.groupBoxFirstOptions.Controls.Add(this.buttonFirstApply);
            this.groupBoxFirstOptions.Controls.Add(this.checkBoxFirst4);
            this.groupBoxFirstOptions.Controls.Add(this.checkBoxFirst3);
            this.groupBoxFirstOptions.Controls.Add(this.checkBoxFirst2);
            this.groupBoxFirstOptions.Controls.Add(this.checkBoxFirst1);
            this.groupBoxFirstOptions.Location = new Point(526, 23);
            this.groupBoxFirstOptions.Name = EncodedStrings.Get(142802);
            this.groupBoxFirstOptions.Size = new Size(201, 228);
            this.groupBoxFirstOptions.TabIndex = 3;
            this.groupBoxFirstOptions.TabStop = false;
            this.groupBoxFirstOptions.Text = EncodedStrings.Get(450132);
            // 
            // buttonFirstApply
            // 
            this.buttonFirstApply.Location = new Point(52, 146);
            this.buttonFirstApply.Name = EncodedStrings.Get(144174);
            this.buttonFirstApply.Size = new Size(75, 23);
            this.buttonFirstApply.TabIndex = 4;
            this.buttonFirstApply.Text = EncodedStrings.Get(450144);
            this.buttonFirstApply.UseVisualStyleBackColor = true;
            this.buttonFirstApply.Click += new EventHandler(this.cbtnApply_Click);
            // 
            // checkBoxFirst4
            // 
            this.checkBoxFirst4.AutoSize = true;
            this.checkBoxFirst4.Location = new Point(8, 99);
            this.checkBoxFirst4.Name = EncodedStrings.Get(450156);
            this.checkBoxFirst4.Size = new Size(108, 16);
            this.checkBoxFirst4.TabIndex = 3;
            this.checkBoxFirst4.Text = EncodedStrings.Get(450168);
            this.checkBoxFirst4.UseVisualStyleBackColor = true;
            this.checkBoxFirst4.Visible = false;
            // 
            // checkBoxFirst3
            // 
            this.checkBoxFirst3.AutoSize = true;
            this.checkBoxFirst3.Location = new Point(8, 77);
            this.checkBoxFirst3.Name = EncodedStrings.Get(450186);
            this.checkBoxFirst3.Size = new Size(132, 16);
            this.checkBoxFirst3.TabIndex = 2;
            this.checkBoxFirst3.Text = EncodedStrings.Get(450198);
            this.checkBoxFirst3.UseVisualStyleBackColor = true;
            // 
            // checkBoxFirst2
            // 
            this.checkBoxFirst2.AutoSize = true;
            this.checkBoxFirst2.Location = new Point(8, 55);
            this.checkBoxFirst2.Name = EncodedStrings.Get(450220);
            this.checkBoxFirst2.Size = new Size(132, 16);
            this.checkBoxFirst2.TabIndex = 1;
            this.checkBoxFirst2.Text = EncodedStrings.Get(450232);
            this.checkBoxFirst2.UseVisualStyleBackColor = true;
            // 
            // checkBoxFirst1
            // 
            this.checkBoxFirst1.AutoSize = true;
            this.checkBoxFirst1.Location = new Point(8, 32);
            this.checkBoxFirst1.Name = EncodedStrings.Get(450254);
            this.checkBoxFirst1.Size = new Size(132, 16);
            this.checkBoxFirst1.TabIndex = 0;
            this.checkBoxFirst1.Text = EncodedStrings.Get(450266);
            this.checkBoxFirst1.UseVisualStyleBackColor = true;
            // 
            // groupBoxFirstValues
            // 
            this.groupBoxFirstValues.Controls.Add(this.textBoxFirst4);
            this.groupBoxFirstValues.Controls.Add(this.textBoxFirst3);
            this.groupBoxFirstValues.Controls.Add(this.textBoxFirst2);
            this.groupBoxFirstValues.Controls.Add(this.textBoxFirst1);
            this.groupBoxFirstValues.Controls.Add(this.labelFirst4);
            this.groupBoxFirstValues.Controls.Add(this.labelFirst3);
            this.groupBoxFirstValues.Controls.Add(this.labelFirst2);
            this.groupBoxFirstValues.Controls.Add(this.numericFirst);
            this.groupBoxFirstValues.Controls.Add(this.labelFirst1);
            this.groupBoxFirstValues.Controls.Add(this.labelFirst5);
            this.groupBoxFirstValues.Dock = DockStyle.Left;
            this.groupBoxFirstValues.Location = new Point(3, 3);
            this.groupBoxFirstValues.Name = EncodedStrings.Get(318984);
            this.groupBoxFirstValues.Size = new Size(469, 269);
            this.groupBoxFirstValues.TabIndex = 2;
            this.groupBoxFirstValues.TabStop = false;
            this.groupBoxFirstValues.Text = EncodedStrings.Get(450288);
            // 
            // textBoxFirst4
            // 
            this.textBoxFirst4.Location = new Point(311, 73);
            this.textBoxFirst4.Name = EncodedStrings.Get(450300);
            this.textBoxFirst4.Size = new Size(120, 21);
            this.textBoxFirst4.TabIndex = 13;
            // 
            // textBoxFirst3
            // 
            this.textBoxFirst3.Location = new Point(311, 35);
            this.textBoxFirst3.Name = EncodedStrings.Get(450318);
            this.textBoxFirst3.Size = new Size(120, 21);
            this.textBoxFirst3.TabIndex = 12;
            // 
            // textBoxFirst2
            // 
            this.textBoxFirst2.Location = new Point(77, 78);
            this.textBoxFirst2.Name = EncodedStrings.Get(450334);
            this.textBoxFirst2.Size = new Size(126, 21);
            this.textBoxFirst2.TabIndex = 11;
            // 
            // textBoxFirst1
            // 
            this.textBoxFirst1.Location = new Point(77, 35);
            this.textBoxFirst1.Name = EncodedStrings.Get(450350);
            this.textBoxFirst1.Size = new Size(126, 21);
            this.textBoxFirst1.TabIndex = 10;
            // 
            // labelFirst4
            // 
            this.labelFirst4.AutoSize = true;
            this.labelFirst4.Location = new Point(264, 78);
            this.labelFirst4.Name = EncodedStrings.Get(143652);
            this.labelFirst4.Size = new Size(41, 12);
            this.labelFirst4.TabIndex = 7;
            this.labelFirst4.Text = EncodedStrings.Get(450366);
            // 
            // labelFirst3
            // 
            this.labelFirst3.AutoSize = true;
            this.labelFirst3.Location = new Point(264, 36);
            this.labelFirst3.Name = EncodedStrings.Get(143678);
            this.labelFirst3.Size = new Size(41, 12);
            this.labelFirst3.TabIndex = 6;
            this.labelFirst3.Text = EncodedStrings.Get(450376);
            // 
            // labelFirst2
            // 
            this.labelFirst2.AutoSize = true;
            this.labelFirst2.Location = new Point(30, 78);
            this.labelFirst2.Name = EncodedStrings.Get(143704);
            this.labelFirst2.Size = new Size(41, 12);
            this.labelFirst2.TabIndex = 5;
            this.labelFirst2.Text = EncodedStrings.Get(450386);
            // 
            // numericFirst
            // 
            this.numericFirst.Location = new Point(311, 119);
            this.numericFirst.Name = EncodedStrings.Get(450396);
            this.numericFirst.Size = new Size(120, 21);
            this.numericFirst.TabIndex = 2;
            this.numericFirst.Visible = false;
            // 
            // labelFirst1
            // 
            this.labelFirst1.AutoSize = true;
            this.labelFirst1.Location = new Point(30, 38);
            this.labelFirst1.Name = EncodedStrings.Get(143732);
            this.labelFirst1.Size = new Size(41, 12);
            this.labelFirst1.TabIndex = 1;
            this.labelFirst1.Text = EncodedStrings.Get(450412);
            // 
            // labelFirst5
            // 
            this.labelFirst5.AutoSize = true;
            this.labelFirst5.Location = new Point(264, 121);
            this.labelFirst5.Name = EncodedStrings.Get(139584);
            this.labelFirst5.Size = new Size(41, 12);
            this.labelFirst5.TabIndex = 0;
            this.labelFirst5.Text = EncodedStrings.Get(450422);
            this.labelFirst5.Visible = false;
            // 
            // tabPageSecond
            // 
            this.tabPageSecond.Controls.Add(this.groupBoxSecondOptions);
            this.tabPageSecond.Controls.Add(this.groupBoxSecondValues);
            this.tabPageSecond.Location = new Point(4, 22);
            this.tabPageSecond.Name = EncodedStrings.Get(334768);
            this.tabPageSecond.Padding = new Padding(3);
            this.tabPageSecond.Size = new Size(829, 275);
            this.tabPageSecond.TabIndex = 1;
            this.tabPageSecond.Text = EncodedStrings.Get(278210);
            this.tabPageSecond.UseVisualStyleBackColor = true;
            // 
            // groupBoxSecondOptions
            // 
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond6);
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond5);
            this.groupBoxSecondOptions.Controls.Add(this.buttonSecondApply);
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond4);
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond3);
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond2);
            this.groupBoxSecondOptions.Controls.Add(this.checkBoxSecond1);
            this.groupBoxSecondOptions.Location = new Point(522, 23);
            this.groupBoxSecondOptions.Name = EncodedStrings.Get(142312);
            this.groupBoxSecondOptions.Size = new Size(201, 228);
            this.groupBoxSecondOptions.TabIndex = 4;
            this.groupBoxSecondOptions.TabStop = false;
            this.groupBoxSecondOptions.Text = EncodedStrings.Get(450132);
            // 
            // checkBoxSecond6
            // 
            this.checkBoxSecond6.AutoSize = true;
            this.checkBoxSecond6.Location = new Point(8, 143);
            this.checkBoxSecond6.Name = EncodedStrings.Get(450432);
            this.checkBoxSecond6.Size = new Size(72, 16);
            this.checkBoxSecond6.TabIndex = 7;
            this.checkBoxSecond6.Text = EncodedStrings.Get(450444);
            this.checkBoxSecond6.UseVisualStyleBackColor = true;
            // 
            // checkBoxSecond5
            // 
            this.checkBoxSecond5.AutoSize = true;
            this.checkBoxSecond5.Location = new Point(8, 121);
            this.checkBoxSecond5.Name = EncodedStrings.Get(450456);
            this.checkBoxSecond5.Size = new Size(180, 16);
            this.checkBoxSecond5.TabIndex = 6;
            this.checkBoxSecond5.Text = EncodedStrings.Get(450468);
            this.checkBoxSecond5.UseVisualStyleBackColor = true;
            // 
            // buttonSecondApply
            // 
            this.buttonSecondApply.Location = new Point(51, 174);
            this.buttonSecondApply.Name = EncodedStrings.Get(281484);
            this.buttonSecondApply.Size = new Size(75, 23);
            this.buttonSecondApply.TabIndex = 4;
            this.buttonSecondApply.Text = EncodedStrings.Get(450144);
            this.buttonSecondApply.UseVisualStyleBackColor = true;
            this.buttonSecondApply.Click += new EventHandler(this.cbtnApply_Click);
            // 
            // checkBoxSecond4
            // 
            this.checkBoxSecond4.AutoSize = true;
            this.checkBoxSecond4.Location = new Point(8, 99);
            this.checkBoxSecond4.Name = EncodedStrings.Get(450498);
            this.checkBoxSecond4.Size = new Size(108, 16);
            this.checkBoxSecond4.TabIndex = 3;
            this.checkBoxSecond4.Text = EncodedStrings.Get(450168);
            this.checkBoxSecond4.UseVisualStyleBackColor = true;
            // 
            // checkBoxSecond3
            // 
            this.checkBoxSecond3.AutoSize = true;
            this.checkBoxSecond3.Location = new Point(8, 77);
            this.checkBoxSecond3.Name = EncodedStrings.Get(450510);
            this.checkBoxSecond3.Size = new Size(132, 16);
            this.checkBoxSecond3.TabIndex = 2;
            this.checkBoxSecond3.Text = EncodedStrings.Get(450198);
            this.checkBoxSecond3.UseVisualStyleBackColor = true;
            // 
            // checkBoxSecond2
            // 
            this.checkBoxSecond2.AutoSize = true;
            this.checkBoxSecond2.Location = new Point(8, 55);
            this.checkBoxSecond2.Name = EncodedStrings.Get(450522);
            this.checkBoxSecond2.Size = new Size(132, 16);
            this.checkBoxSecond2.TabIndex = 1;
            this.checkBoxSecond2.Text = EncodedStrings.Get(450232);
            this.checkBoxSecond2.UseVisualStyleBackColor = true;
            // 
            // checkBoxSecond1
            // 
            this.checkBoxSecond1.AutoSize = true;
            this.checkBoxSecond1.Location = new Point(8, 32);
            this.checkBoxSecond1.Name = EncodedStrings.Get(450534);
            this.checkBoxSecond1.Size = new Size(132, 16);
            this.checkBoxSecond1.TabIndex = 0;
            this.checkBoxSecond1.Text = EncodedStrings.Get(450266);
            this.checkBoxSecond1.UseVisualStyleBackColor = true;
            // 
            // groupBoxSecondValues
            // 
            this.groupBoxSecondValues.Controls.Add(this.textBoxSecond3);
            this.groupBoxSecondValues.Controls.Add(this.textBoxSecond5);
            this.groupBoxSecondValues.Controls.Add(this.textBoxSecond2);
            this.groupBoxSecondValues.Controls.Add(this.textBoxSecond4);
            this.groupBoxSecondValues.Controls.Add(this.textBoxSecond1);
            this.groupBoxSecondValues.Controls.Add(this.labelSecond5);
            this.groupBoxSecondValues.Controls.Add(this.labelSecond4);
            this.groupBoxSecondValues.Controls.Add(this.labelSecond3);
            this.groupBoxSecondValues.Controls.Add(this.labelSecond2);
            this.groupBoxSecondValues.Controls.Add(this.labelSecond1);
            this.groupBoxSecondValues.Dock = DockStyle.Left;
            this.groupBoxSecondValues.Location = new Point(3, 3);
            this.groupBoxSecondValues.Name = EncodedStrings.Get(376284);
            this.groupBoxSecondValues.Size = new Size(469, 269);
            this.groupBoxSecondValues.TabIndex = 3;
            this.groupBoxSecondValues.TabStop = false;
            this.groupBoxSecondValues.Text = EncodedStrings.Get(450288);
            // 
            // textBoxSecond3
            // 
            this.textBoxSecond3.Location = new Point(75, 108);
            this.textBoxSecond3.Name = EncodedStrings.Get(450612);
            this.textBoxSecond3.Size = new Size(120, 21);
            this.textBoxSecond3.TabIndex = 14;
            // 
            // textBoxSecond5
            // 
            this.textBoxSecond5.Location = new Point(323, 71);
            this.textBoxSecond5.Name = EncodedStrings.Get(450594);
            this.textBoxSecond5.Size = new Size(120, 21);
            this.textBoxSecond5.TabIndex = 13;
            // 
            // textBoxSecond2
            // 
            this.textBoxSecond2.Location = new Point(75, 68);
            this.textBoxSecond2.Name = EncodedStrings.Get(450578);
            this.textBoxSecond2.Size = new Size(120, 21);
            this.textBoxSecond2.TabIndex = 12;
            // 
            // textBoxSecond4
            // 
            this.textBoxSecond4.Location = new Point(323, 33);
            this.textBoxSecond4.Name = EncodedStrings.Get(450562);
            this.textBoxSecond4.Size = new Size(120, 21);
            this.textBoxSecond4.TabIndex = 11;
            // 
            // textBoxSecond1
            // 
            this.textBoxSecond1.Location = new Point(75, 33);
            this.textBoxSecond1.Name = EncodedStrings.Get(450546);
            this.textBoxSecond1.Size = new Size(120, 21);
            this.textBoxSecond1.TabIndex = 10;
            // 
            // labelSecond5
            // 
            this.labelSecond5.AutoSize = true;
            this.labelSecond5.Location = new Point(264, 78);
            this.labelSecond5.Name = EncodedStrings.Get(326086);
            this.labelSecond5.Size = new Size(41, 12);
            this.labelSecond5.TabIndex = 7;
            this.labelSecond5.Text = EncodedStrings.Get(450366);
            // 
            // labelSecond4
            // 
            this.labelSecond4.AutoSize = true;
            this.labelSecond4.Location = new Point(264, 36);
            this.labelSecond4.Name = EncodedStrings.Get(143456);
            this.labelSecond4.Size = new Size(41, 12);
            this.labelSecond4.TabIndex = 6;
            this.labelSecond4.Text = EncodedStrings.Get(450376);
            // 
            // labelSecond3
            // 
            this.labelSecond3.AutoSize = true;
            this.labelSecond3.Location = new Point(28, 111);
            this.labelSecond3.Name = EncodedStrings.Get(143426);
            this.labelSecond3.Size = new Size(41, 12);
            this.labelSecond3.TabIndex = 5;
            this.labelSecond3.Text = EncodedStrings.Get(450386);
            // 
            // labelSecond2
            // 
            this.labelSecond2.AutoSize = true;
            this.labelSecond2.Location = new Point(28, 71);
            this.labelSecond2.Name = EncodedStrings.Get(142986);
            this.labelSecond2.Size = new Size(41, 12);
            this.labelSecond2.TabIndex = 1;
            this.labelSecond2.Text = EncodedStrings.Get(450412);
            // 
            // labelSecond1
            // 
            this.labelSecond1.AutoSize = true;
            this.labelSecond1.Location = new Point(28, 36);
            this.labelSecond1.Name = EncodedStrings.Get(335660);
            this.labelSecond1.Size = new Size(41, 12);
            this.labelSecond1.TabIndex = 0;
            this.labelSecond1.Text = EncodedStrings.Get(450422);
            // 
            // columnExtra1
            // 
            this.columnExtra1.Name = EncodedStrings.Get(245372);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.Name = EncodedStrings.Get(333688);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = EncodedStrings.Get(244944);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonBottom5);
            this.panelBottom.Controls.Add(this.buttonBottom4);
            this.panelBottom.Controls.Add(this.buttonBottom3);
            this.panelBottom.Controls.Add(this.buttonBottom2);
            this.panelBottom.Controls.Add(this.buttonBottom1);
            this.panelBottom.Controls.Add(this.labelBottom2);
            this.panelBottom.Controls.Add(this.labelBottom1);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 643);
            this.panelBottom.Name = EncodedStrings.Get(139634);
            this.panelBottom.Size = new Size(1070, 94);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonBottom5
            // 
            this.buttonBottom5.Location = new Point(919, 54);
            this.buttonBottom5.Name = EncodedStrings.Get(449446);
            this.buttonBottom5.Size = new Size(75, 23);
            this.buttonBottom5.TabIndex = 6;
            this.buttonBottom5.Text = EncodedStrings.Get(155652);
            this.buttonBottom5.UseVisualStyleBackColor = true;
            this.buttonBottom5.Click += new EventHandler(this.cbtnCancel_Click);
            // 
            // buttonBottom4
            // 
            this.buttonBottom4.Location = new Point(822, 53);
            this.buttonBottom4.Name = EncodedStrings.Get(449816);
            this.buttonBottom4.Size = new Size(75, 23);
            this.buttonBottom4.TabIndex = 5;
            this.buttonBottom4.Text = EncodedStrings.Get(426238);
            this.buttonBottom4.UseVisualStyleBackColor = true;
            this.buttonBottom4.Click += new EventHandler(this.cxButtonEx1_Click);
            // 
            // buttonBottom3
            // 
            this.buttonBottom3.Location = new Point(681, 54);
            this.buttonBottom3.Name = EncodedStrings.Get(449838);
            this.buttonBottom3.Size = new Size(116, 23);
            this.buttonBottom3.TabIndex = 4;
            this.buttonBottom3.Text = EncodedStrings.Get(449862);
            this.buttonBottom3.UseVisualStyleBackColor = true;
            this.buttonBottom3.Click += new EventHandler(this.cbtnApply_Click);
            // 
            // buttonBottom2
            // 
            this.buttonBottom2.Location = new Point(134, 53);
            this.buttonBottom2.Name = EncodedStrings.Get(449878);
            this.buttonBottom2.Size = new Size(96, 23);
            this.buttonBottom2.TabIndex = 3;
            this.buttonBottom2.Text = EncodedStrings.Get(449898);
            this.buttonBottom2.UseVisualStyleBackColor = true;
            this.buttonBottom2.Click += new EventHandler(this.cbtnOK_Click);
            // 
            // buttonBottom1
            // 
            this.buttonBottom1.Location = new Point(35, 54);
            this.buttonBottom1.Name = EncodedStrings.Get(449914);
            this.buttonBottom1.Size = new Size(75, 23);
            this.buttonBottom1.TabIndex = 2;
            this.buttonBottom1.Text = EncodedStrings.Get(449938);
            this.buttonBottom1.UseVisualStyleBackColor = true;
            this.buttonBottom1.Click += new EventHandler(this.cbtnLockingMaterials_Click);
            // 
            // labelBottom2
            // 
            this.labelBottom2.AutoSize = true;
            this.labelBottom2.Location = new Point(51, 23);
            this.labelBottom2.Name = EncodedStrings.Get(335396);
            this.labelBottom2.Size = new Size(293, 12);
            this.labelBottom2.TabIndex = 1;
            this.labelBottom2.Text = EncodedStrings.Get(449950);
            // 
            // labelBottom1
            // 
            this.labelBottom1.AutoSize = true;
            this.labelBottom1.Location = new Point(12, 23);
            this.labelBottom1.Name = EncodedStrings.Get(335872);
            this.labelBottom1.Size = new Size(41, 12);
            this.labelBottom1.TabIndex = 0;
            this.labelBottom1.Text = EncodedStrings.Get(157664);
            // 
            // columnExtra2
            // 
            this.columnExtra2.Name = EncodedStrings.Get(245296);
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = EncodedStrings.Get(322980);
            // 
            // TytjForZjxsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1070, 737);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = EncodedStrings.Get(450628);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = EncodedStrings.Get(450628);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.treeListItems).EndInit();
            ((ISupportInitialize)this.repositoryItemMemoEdit).EndInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditNumber).EndInit();
            this.tabControlDetail.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            ((ISupportInitialize)this.treeListDetail).EndInit();
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageFirst.ResumeLayout(false);
            this.groupBoxFirstOptions.ResumeLayout(false);
            this.groupBoxFirstOptions.PerformLayout();
            this.groupBoxFirstValues.ResumeLayout(false);
            this.groupBoxFirstValues.PerformLayout();
            ((ISupportInitialize)this.numericFirst).EndInit();
            this.tabPageSecond.ResumeLayout(false);
            this.groupBoxSecondOptions.ResumeLayout(false);
            this.groupBoxSecondOptions.PerformLayout();
            this.groupBoxSecondValues.ResumeLayout(false);
            this.groupBoxSecondValues.PerformLayout();
            ((ISupportInitialize)this.repositoryItemCheckEdit2).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEdit2).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((ISupportInitialize)this.repositoryItemMemoEdit2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
