/*
 * Lays out a tree list with two checkbox columns, five filter checkboxes and four buttons wired to
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class BzzjFrm : Form
    {
        /// <summary>
        /// Only bands 1, 2, 4 and 5 stay visible and hold columns; every other band starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.lblTitle = new Label();
            this.chkOption = new CheckBox();
            this.tlMain = new cxTreeList();
            this.gridBand1 = new TreeListBand();
            this.treeListColumn1 = new TreeListColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.gridBand2 = new TreeListBand();
            this.treeListColumn2 = new TreeListColumn();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.gridBand3 = new TreeListBand();
            this.gridBand4 = new TreeListBand();
            this.treeListColumn3 = new TreeListColumn();
            this.gridBand5 = new TreeListBand();
            this.treeListColumn4 = new TreeListColumn();
            this.gridBand6 = new TreeListBand();
            this.gridBand18 = new TreeListBand();
            this.gridBand7 = new TreeListBand();
            this.gridBand8 = new TreeListBand();
            this.gridBand9 = new TreeListBand();
            this.gridBand10 = new TreeListBand();
            this.gridBand11 = new TreeListBand();
            this.gridBand12 = new TreeListBand();
            this.gridBand13 = new TreeListBand();
            this.gridBand14 = new TreeListBand();
            this.gridBand15 = new TreeListBand();
            this.gridBand16 = new TreeListBand();
            this.gridBand17 = new TreeListBand();
            this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            this.grpColumns = new GroupBox();
            this.chkColumn5 = new CheckBox();
            this.chkColumn4 = new CheckBox();
            this.chkColumn3 = new CheckBox();
            this.chkColumn2 = new CheckBox();
            this.chkColumn1 = new CheckBox();
            this.btnOption1 = new Button();
            this.btnOption2 = new Button();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            ((ISupportInitialize)this.repositoryItemTextEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemMemoEdit1).BeginInit();
            ((ISupportInitialize)this.tlMain).BeginInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit2).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEdit2).BeginInit();
            this.grpColumns.SuspendLayout();
            ((ISupportInitialize)this.repositoryItemTextEdit3).BeginInit();
            this.SuspendLayout();

            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            this.repositoryItemMemoEdit1.AutoHeight = false;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = ScrollBars.None;
            this.repositoryItemMemoEdit1.ValidateOnEnterKey = true;

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("FontName", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblTitle.Location = new Point(26, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(148, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Text02";

            this.chkOption.AutoSize = true;
            this.chkOption.Location = new Point(605, 12);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new Size(144, 16);
            this.chkOption.TabIndex = 1;
            this.chkOption.Text = "Text03";
            this.chkOption.UseVisualStyleBackColor = true;
            this.chkOption.CheckedChanged += new EventHandler(this.SetCgZj_Click);

            this.tlMain.Appearance.BandPanel.BackColor = SystemColors.Control;
            this.tlMain.Appearance.BandPanel.Options.UseBackColor = true;
            this.tlMain.Appearance.Empty.BackColor = SystemColors.Window;
            this.tlMain.Appearance.Empty.BackColor2 = SystemColors.Window;
            this.tlMain.Appearance.EvenRow.BackColor = Color.FromArgb(229, 234, 237);
            this.tlMain.Appearance.EvenRow.ForeColor = Color.Black;
            this.tlMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlMain.Appearance.EvenRow.Options.UseForeColor = true;
            this.tlMain.Appearance.FilterPanel.BackColor = SystemColors.Window;
            this.tlMain.Appearance.FilterPanel.ForeColor = Color.Black;
            this.tlMain.Appearance.FilterPanel.Options.UseBackColor = true;
            this.tlMain.Appearance.FilterPanel.Options.UseForeColor = true;
            this.tlMain.Appearance.FocusedRow.BackColor = Color.LightSteelBlue;
            this.tlMain.Appearance.FocusedRow.ForeColor = Color.Black;
            this.tlMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMain.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlMain.Appearance.FooterPanel.BackColor = Color.FromArgb(229, 234, 237);
            this.tlMain.Appearance.FooterPanel.BorderColor = SystemColors.Window;
            this.tlMain.Appearance.FooterPanel.ForeColor = Color.FromArgb(64, 64, 64);
            this.tlMain.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlMain.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlMain.Appearance.GroupButton.BackColor = Color.Silver;
            this.tlMain.Appearance.GroupButton.ForeColor = Color.Black;
            this.tlMain.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlMain.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlMain.Appearance.GroupFooter.BackColor = Color.FromArgb(81, 109, 158);
            this.tlMain.Appearance.GroupFooter.BorderColor = Color.FromArgb(81, 109, 158);
            this.tlMain.Appearance.GroupFooter.ForeColor = Color.Black;
            this.tlMain.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlMain.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlMain.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlMain.Appearance.HeaderPanel.BackColor = Color.FromArgb(81, 109, 158);
            this.tlMain.Appearance.HeaderPanel.BorderColor = Color.FromArgb(81, 109, 158);
            this.tlMain.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.tlMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.tlMain.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.tlMain.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.tlMain.Appearance.HideSelectionRow.BackColor = Color.FromArgb(128, 153, 195);
            this.tlMain.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.tlMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlMain.Appearance.HorzLine.BackColor = Color.FromArgb(167, 178, 185);
            this.tlMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMain.Appearance.OddRow.BackColor = Color.FromArgb(249, 251, 252);
            this.tlMain.Appearance.OddRow.ForeColor = Color.Black;
            this.tlMain.Appearance.OddRow.Options.UseBackColor = true;
            this.tlMain.Appearance.OddRow.Options.UseForeColor = true;
            this.tlMain.Appearance.Preview.BackColor = Color.FromArgb(251, 250, 248);
            this.tlMain.Appearance.Preview.ForeColor = Color.FromArgb(57, 87, 138);
            this.tlMain.Appearance.Preview.Options.UseBackColor = true;
            this.tlMain.Appearance.Preview.Options.UseFont = true;
            this.tlMain.Appearance.Preview.Options.UseForeColor = true;
            this.tlMain.Appearance.Row.BackColor = Color.FromArgb(249, 251, 252);
            this.tlMain.Appearance.Row.ForeColor = Color.Black;
            this.tlMain.Appearance.Row.Options.UseBackColor = true;
            this.tlMain.Appearance.Row.Options.UseForeColor = true;
            this.tlMain.Appearance.SelectedRow.BackColor = Color.LightSteelBlue;
            this.tlMain.Appearance.SelectedRow.ForeColor = Color.Black;
            this.tlMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlMain.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlMain.Appearance.TreeLine.BackColor = Color.Gray;
            this.tlMain.Appearance.TreeLine.Options.UseBackColor = true;
            this.tlMain.Appearance.VertLine.BackColor = Color.FromArgb(167, 178, 185);
            this.tlMain.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMain.BandPanelRowHeight = 16;
            this.tlMain.Bands.AddRange(new TreeListBand[] {
                this.gridBand1,
                this.gridBand2,
                this.gridBand3,
                this.gridBand4,
                this.gridBand5,
                this.gridBand6,
                this.gridBand7,
                this.gridBand8,
                this.gridBand9,
                this.gridBand10,
                this.gridBand11,
                this.gridBand12,
                this.gridBand13,
                this.gridBand14,
                this.gridBand15,
                this.gridBand16,
                this.gridBand17});
            this.tlMain.CellState = TreeCellState.tcsBrowse;
            this.tlMain.ColumnPanelRowHeight = 30;
            this.tlMain.Columns.AddRange(new TreeListColumn[] {
                this.treeListColumn1,
                this.treeListColumn2,
                this.treeListColumn3,
                this.treeListColumn4});
            this.tlMain.Cursor = Cursors.Default;
            this.tlMain.DataSource = null;
            this.tlMain.Font = new Font("FontName", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.tlMain.FooterPanelHeight = 18;
            this.tlMain.IndicatorWidth = 40;
            this.tlMain.KeyFieldName = "";
            this.tlMain.Location = new Point(28, 53);
            this.tlMain.LookAndFeel.SkinName = "SkinName";
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.AutoPopulateColumns = false;
            this.tlMain.OptionsBehavior.ImmediateEditor = false;
            this.tlMain.OptionsBehavior.ResizeNodes = false;
            this.tlMain.OptionsCustomization.AllowFilter = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsPrint.UsePrintStyles = true;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlMain.OptionsSelection.InvertSelection = true;
            this.tlMain.OptionsSelection.MultiSelect = true;
            this.tlMain.OptionsView.AutoWidth = false;
            this.tlMain.OptionsView.ShowFocusedFrame = false;
            this.tlMain.OptionsView.ShowIndicator = false;
            this.tlMain.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemCheckEdit1,
                this.repositoryItemCheckEdit2,
                this.repositoryItemTextEdit2,
                this.repositoryItemTextEdit3});
            this.tlMain.RowHeight = 18;
            this.tlMain.Size = new Size(721, 399);
            this.tlMain.TabIndex = 4;
            this.tlMain.TreeLevelWidth = 12;
            this.tlMain.TreeLineStyle = LineStyle.None;
            this.tlMain.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.TreeList1_CustomNodeCellEdit);

            this.gridBand1.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand1.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand1.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand1.Caption = "Text14";
            this.gridBand1.Columns.Add(this.treeListColumn1);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.Width = 83;

            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn1.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn1.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn1.Caption = "Text14";
            this.treeListColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.treeListColumn1.FieldName = ENode.IsCarryDe;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.FixedWidth = true;
            this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 83;

            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);

            this.gridBand2.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand2.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand2.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand2.Caption = "Text15";
            this.gridBand2.Columns.Add(this.treeListColumn2);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.Width = 72;

            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn2.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn2.Caption = "Text28";
            this.treeListColumn2.ColumnEdit = this.repositoryItemCheckEdit2;
            this.treeListColumn2.FieldName = ENode.isZj;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 72;

            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.CheckedChanged += new EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);

            this.gridBand3.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand3.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand3.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand3.Caption = "Text16";
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.Visible = false;
            this.gridBand3.Width = 22;

            this.gridBand4.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand4.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand4.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand4.Caption = "Text06";
            this.gridBand4.Columns.Add(this.treeListColumn3);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.OptionsBand.FixedWidth = true;
            this.gridBand4.Width = 370;

            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn3.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn3.Caption = "Text06";
            this.treeListColumn3.ColumnEdit = this.repositoryItemMemoEdit1;
            this.treeListColumn3.FieldName = "Name";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 370;

            this.gridBand5.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand5.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand5.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand5.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand5.Caption = "Text17";
            this.gridBand5.Columns.Add(this.treeListColumn4);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.FixedWidth = true;
            this.gridBand5.Width = 142;

            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn4.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn4.Caption = "Text29";
            this.treeListColumn4.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn4.FieldName = "seq";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 142;

            this.gridBand6.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand6.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand6.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand6.Bands.AddRange(new TreeListBand[] {
                this.gridBand18});
            this.gridBand6.Caption = "Text18";
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Visible = false;
            this.gridBand6.Width = 173;

            this.gridBand18.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand18.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand18.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand18.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand18.Caption = "Text27";
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.OptionsBand.FixedWidth = true;
            this.gridBand18.Visible = false;
            this.gridBand18.Width = 126;

            this.gridBand7.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand7.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand7.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand7.Caption = "Text18";
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.OptionsBand.FixedWidth = true;
            this.gridBand7.Visible = false;
            this.gridBand7.Width = 133;

            this.gridBand8.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand8.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand8.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand8.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand8.Caption = "Text19";
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.OptionsBand.FixedWidth = true;
            this.gridBand8.Visible = false;
            this.gridBand8.Width = 77;

            this.gridBand9.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand9.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand9.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand9.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand9.Caption = "Text20";
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.OptionsBand.FixedWidth = true;
            this.gridBand9.Visible = false;
            this.gridBand9.Width = 91;

            this.gridBand10.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand10.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand10.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand10.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand10.Caption = "Text08";
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.OptionsBand.FixedWidth = true;
            this.gridBand10.Visible = false;
            this.gridBand10.Width = 73;

            this.gridBand11.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand11.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand11.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand11.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand11.Caption = "Text21";
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.OptionsBand.FixedWidth = true;
            this.gridBand11.Visible = false;
            this.gridBand11.Width = 63;

            this.gridBand12.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand12.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand12.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand12.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand12.Caption = "Text22";
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.OptionsBand.FixedWidth = true;
            this.gridBand12.Visible = false;
            this.gridBand12.Width = 70;

            this.gridBand13.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand13.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand13.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand13.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand13.Caption = "Text23";
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.OptionsBand.FixedWidth = true;
            this.gridBand13.Visible = false;
            this.gridBand13.Width = 70;

            this.gridBand14.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand14.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand14.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand14.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand14.Caption = "Text24";
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.OptionsBand.FixedWidth = true;
            this.gridBand14.Visible = false;
            this.gridBand14.Width = 83;

            this.gridBand15.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand15.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand15.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand15.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand15.Caption = "Text25";
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.OptionsBand.FixedWidth = true;
            this.gridBand15.Visible = false;

            this.gridBand16.AppearanceHeader.ForeColor = Color.Black;
            this.gridBand16.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand16.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.gridBand16.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridBand16.Caption = "Text26";
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Visible = false;
            this.gridBand16.Width = 74;

            this.gridBand17.Caption = "gridBand17";
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Visible = false;

            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.ReadOnly = true;

            this.grpColumns.Controls.Add(this.chkColumn5);
            this.grpColumns.Controls.Add(this.chkColumn4);
            this.grpColumns.Controls.Add(this.chkColumn3);
            this.grpColumns.Controls.Add(this.chkColumn2);
            this.grpColumns.Controls.Add(this.chkColumn1);
            this.grpColumns.Location = new Point(28, 458);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Size = new Size(721, 76);
            this.grpColumns.TabIndex = 5;
            this.grpColumns.TabStop = false;
            this.grpColumns.Text = "Text04";

            this.chkColumn5.AutoSize = true;
            this.chkColumn5.Checked = true;
            this.chkColumn5.CheckState = CheckState.Checked;
            this.chkColumn5.Enabled = false;
            this.chkColumn5.Location = new Point(593, 36);
            this.chkColumn5.Name = "chkColumn5";
            this.chkColumn5.Size = new Size(48, 16);
            this.chkColumn5.TabIndex = 4;
            this.chkColumn5.Tag = "<filter-unit>";
            this.chkColumn5.Text = "Text09";
            this.chkColumn5.UseVisualStyleBackColor = true;

            this.chkColumn4.AutoSize = true;
            this.chkColumn4.Location = new Point(455, 36);
            this.chkColumn4.Name = "chkColumn4";
            this.chkColumn4.Size = new Size(72, 16);
            this.chkColumn4.TabIndex = 3;
            this.chkColumn4.Tag = "<filter-price>";
            this.chkColumn4.Text = "Text08";
            this.chkColumn4.UseVisualStyleBackColor = true;

            this.chkColumn3.AutoSize = true;
            this.chkColumn3.Checked = true;
            this.chkColumn3.CheckState = CheckState.Checked;
            this.chkColumn3.Location = new Point(301, 36);
            this.chkColumn3.Name = "chkColumn3";
            this.chkColumn3.Size = new Size(72, 16);
            this.chkColumn3.TabIndex = 2;
            this.chkColumn3.Tag = "<filter-feature>";
            this.chkColumn3.Text = "Text07";
            this.chkColumn3.UseVisualStyleBackColor = true;

            this.chkColumn2.AutoSize = true;
            this.chkColumn2.Checked = true;
            this.chkColumn2.CheckState = CheckState.Checked;
            this.chkColumn2.Location = new Point(190, 36);
            this.chkColumn2.Name = "chkColumn2";
            this.chkColumn2.Size = new Size(48, 16);
            this.chkColumn2.TabIndex = 1;
            this.chkColumn2.Tag = "<filter-name>";
            this.chkColumn2.Text = "Text06";
            this.chkColumn2.UseVisualStyleBackColor = true;

            this.chkColumn1.AutoSize = true;
            this.chkColumn1.Checked = true;
            this.chkColumn1.CheckState = CheckState.Checked;
            this.chkColumn1.Location = new Point(25, 36);
            this.chkColumn1.Name = "chkColumn1";
            this.chkColumn1.Size = new Size(108, 16);
            this.chkColumn1.TabIndex = 0;
            this.chkColumn1.Tag = "<filter-code>";
            this.chkColumn1.Text = "Text05";
            this.chkColumn1.UseVisualStyleBackColor = true;

            this.btnOption1.BackColor = Color.White;
            this.btnOption1.Location = new Point(28, 554);
            this.btnOption1.Name = "btnOption1";
            this.btnOption1.Size = new Size(100, 34);
            this.btnOption1.TabIndex = 6;
            this.btnOption1.Text = "Text10";
            this.btnOption1.UseVisualStyleBackColor = false;
            this.btnOption1.Click += new EventHandler(this.btnSetZj_Click);

            this.btnOption2.BackColor = Color.White;
            this.btnOption2.Location = new Point(134, 554);
            this.btnOption2.Name = "btnOption2";
            this.btnOption2.Size = new Size(105, 34);
            this.btnOption2.TabIndex = 7;
            this.btnOption2.Text = "Text11";
            this.btnOption2.UseVisualStyleBackColor = false;
            this.btnOption2.Click += new EventHandler(this.btnCancelZj_Click);

            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Location = new Point(678, 554);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(71, 34);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Text12";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnClose_Click);

            this.btnOk.BackColor = Color.FromArgb(162, 162, 240);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(600, 554);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(72, 34);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Text13";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.QueDIng_Click);

            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(778, 612);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnOption2);
            this.Controls.Add(this.btnOption1);
            this.Controls.Add(this.grpColumns);
            this.Controls.Add(this.tlMain);
            this.Controls.Add(this.chkOption);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BzzjFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Text01";
            ((ISupportInitialize)this.repositoryItemTextEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemMemoEdit1).EndInit();
            ((ISupportInitialize)this.tlMain).EndInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit2).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEdit2).EndInit();
            this.grpColumns.ResumeLayout(false);
            this.grpColumns.PerformLayout();
            ((ISupportInitialize)this.repositoryItemTextEdit3).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
