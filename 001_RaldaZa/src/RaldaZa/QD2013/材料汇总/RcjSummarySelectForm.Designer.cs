using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总
{
	public partial class RcjSummarySelectForm : Form
	{
		/// <summary>
		/// Builds the layout; layout is suspended and grid init is batched until all bands and
		/// columns are attached.
		/// </summary>
		private void InitializeComponent()
		{
			this.topPanel = new Panel();
			this.typeGroupBox = new GroupBox();
			this.typeCheckBox5 = new CheckBox();
			this.typeCheckBox3 = new CheckBox();
			this.typeCheckBox1 = new CheckBox();
			this.typeCheckBox4 = new CheckBox();
			this.typeCheckBox2 = new CheckBox();
			this.sumLineCheckBox = new CheckBox();
			this.filterTextBox = new TextBox();
			this.closeButton = new Button();
			this.button5 = new Button();
			this.readExcelButton = new Button();
			this.editableButton = new Button();
			this.importButton = new Button();
			this.button1 = new Button();
			this.gridPanel = new Panel();
			this.gllist = new cxTreeList();
			this.band1 = new TreeListBand();
			this.checkColumn = new TreeListColumn();
			this.checkEdit = new RepositoryItemCheckEdit();
			this.band2 = new TreeListBand();
			this.column9 = new TreeListColumn();
			this.band3 = new TreeListBand();
			this.band4 = new TreeListBand();
			this.column2 = new TreeListColumn();
			this.band5 = new TreeListBand();
			this.column3 = new TreeListColumn();
			this.band6 = new TreeListBand();
			this.band7 = new TreeListBand();
			this.column4 = new TreeListColumn();
			this.band8 = new TreeListBand();
			this.band9 = new TreeListBand();
			this.column5 = new TreeListColumn();
			this.band10 = new TreeListBand();
			this.band11 = new TreeListBand();
			this.column6 = new TreeListColumn();
			this.band12 = new TreeListBand();
			this.band13 = new TreeListBand();
			this.column7 = new TreeListColumn();
			this.band14 = new TreeListBand();
			this.column8 = new TreeListColumn();
			this.band15 = new TreeListBand();
			this.band16 = new TreeListBand();
			this.column10 = new TreeListColumn();
			this.band17 = new TreeListBand();
			this.column11 = new TreeListColumn();
			this.band18 = new TreeListBand();
			this.column12 = new TreeListColumn();
			this.band19 = new TreeListBand();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton3 = new RadioButton();
			this.exportButton = new Button();
			this.button7 = new Button();
			this.bottomPanel = new Panel();
			this.topPanel.SuspendLayout();
			this.typeGroupBox.SuspendLayout();
			this.gridPanel.SuspendLayout();
			((ISupportInitialize)(this.gllist)).BeginInit();
			((ISupportInitialize)(this.checkEdit)).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.typeGroupBox);
			this.topPanel.Controls.Add(this.sumLineCheckBox);
			this.topPanel.Controls.Add(this.filterTextBox);
			this.topPanel.Controls.Add(this.closeButton);
			this.topPanel.Controls.Add(this.button5);
			this.topPanel.Controls.Add(this.readExcelButton);
			this.topPanel.Controls.Add(this.editableButton);
			this.topPanel.Controls.Add(this.importButton);
			this.topPanel.Controls.Add(this.button1);
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Location = new Point(0, 0);
			this.topPanel.Name = EncryptedStrings.Get(57396);
			this.topPanel.Size = new Size(1131, 54);
			this.topPanel.TabIndex = 0;
			// 
			// typeGroupBox
			// 
			this.typeGroupBox.Controls.Add(this.typeCheckBox5);
			this.typeGroupBox.Controls.Add(this.typeCheckBox3);
			this.typeGroupBox.Controls.Add(this.typeCheckBox1);
			this.typeGroupBox.Controls.Add(this.typeCheckBox4);
			this.typeGroupBox.Controls.Add(this.typeCheckBox2);
			this.typeGroupBox.Location = new Point(854, 3);
			this.typeGroupBox.Name = EncryptedStrings.Get(375582);
			this.typeGroupBox.Size = new Size(260, 45);
			this.typeGroupBox.TabIndex = 13;
			this.typeGroupBox.TabStop = false;
			// 
			// typeCheckBox5
			// 
			this.typeCheckBox5.AutoSize = true;
			this.typeCheckBox5.Checked = true;
			this.typeCheckBox5.CheckState = CheckState.Checked;
			this.typeCheckBox5.Location = new Point(198, 18);
			this.typeCheckBox5.Name = EncryptedStrings.Get(484180);
			this.typeCheckBox5.Size = new Size(48, 16);
			this.typeCheckBox5.TabIndex = 12;
			this.typeCheckBox5.Text = EncryptedStrings.Get(180616);
			this.typeCheckBox5.UseVisualStyleBackColor = true;
			// 
			// typeCheckBox3
			// 
			this.typeCheckBox3.AutoSize = true;
			this.typeCheckBox3.Location = new Point(102, 18);
			this.typeCheckBox3.Name = EncryptedStrings.Get(484198);
			this.typeCheckBox3.Size = new Size(36, 16);
			this.typeCheckBox3.TabIndex = 11;
			this.typeCheckBox3.Text = EncryptedStrings.Get(484216);
			this.typeCheckBox3.UseVisualStyleBackColor = true;
			// 
			// typeCheckBox1
			// 
			this.typeCheckBox1.AutoSize = true;
			this.typeCheckBox1.Location = new Point(6, 18);
			this.typeCheckBox1.Name = EncryptedStrings.Get(484222);
			this.typeCheckBox1.Size = new Size(36, 16);
			this.typeCheckBox1.TabIndex = 8;
			this.typeCheckBox1.Text = EncryptedStrings.Get(484238);
			this.typeCheckBox1.UseVisualStyleBackColor = true;
			// 
			// typeCheckBox4
			// 
			this.typeCheckBox4.AutoSize = true;
			this.typeCheckBox4.Checked = true;
			this.typeCheckBox4.CheckState = CheckState.Checked;
			this.typeCheckBox4.Location = new Point(144, 18);
			this.typeCheckBox4.Name = EncryptedStrings.Get(484244);
			this.typeCheckBox4.Size = new Size(48, 16);
			this.typeCheckBox4.TabIndex = 10;
			this.typeCheckBox4.Text = EncryptedStrings.Get(180426);
			this.typeCheckBox4.UseVisualStyleBackColor = true;
			// 
			// typeCheckBox2
			// 
			this.typeCheckBox2.AutoSize = true;
			this.typeCheckBox2.Checked = true;
			this.typeCheckBox2.CheckState = CheckState.Checked;
			this.typeCheckBox2.Location = new Point(48, 18);
			this.typeCheckBox2.Name = EncryptedStrings.Get(484262);
			this.typeCheckBox2.Size = new Size(48, 16);
			this.typeCheckBox2.TabIndex = 9;
			this.typeCheckBox2.Text = EncryptedStrings.Get(180434);
			this.typeCheckBox2.UseVisualStyleBackColor = true;
			// 
			// sumLineCheckBox
			// 
			this.sumLineCheckBox.AutoSize = true;
			this.sumLineCheckBox.Location = new Point(806, 20);
			this.sumLineCheckBox.Name = EncryptedStrings.Get(484280);
			this.sumLineCheckBox.Size = new Size(48, 16);
			this.sumLineCheckBox.TabIndex = 7;
			this.sumLineCheckBox.Text = EncryptedStrings.Get(261516);
			this.sumLineCheckBox.UseVisualStyleBackColor = true;
			this.sumLineCheckBox.CheckedChanged += new EventHandler(this.sumLineCheckBox_CheckedChanged);
			// 
			// filterTextBox
			// 
			this.filterTextBox.Location = new Point(488, 13);
			this.filterTextBox.Name = EncryptedStrings.Get(484300);
			this.filterTextBox.Size = new Size(210, 21);
			this.filterTextBox.TabIndex = 12;
			this.filterTextBox.TextChanged += new EventHandler(this.TxtSearchKyTextChanged);
			// 
			// closeButton
			// 
			this.closeButton.Location = new Point(719, 13);
			this.closeButton.Name = EncryptedStrings.Get(484324);
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 6;
			this.closeButton.Text = EncryptedStrings.Get(357136);
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			// 
			// button5
			// 
			this.button5.Location = new Point(393, 12);
			this.button5.Name = EncryptedStrings.Get(484346);
			this.button5.Size = new Size(75, 23);
			this.button5.TabIndex = 4;
			this.button5.Text = EncryptedStrings.Get(324106);
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new EventHandler(this.button5_Click);
			// 
			// readExcelButton
			// 
			this.readExcelButton.Location = new Point(303, 12);
			this.readExcelButton.Name = EncryptedStrings.Get(484368);
			this.readExcelButton.Size = new Size(75, 23);
			this.readExcelButton.TabIndex = 3;
			this.readExcelButton.Text = EncryptedStrings.Get(484382);
			this.readExcelButton.UseVisualStyleBackColor = true;
			this.readExcelButton.Click += new EventHandler(this.readExcelButton_Click);
			// 
			// editableButton
			// 
			this.editableButton.Location = new Point(211, 12);
			this.editableButton.Name = EncryptedStrings.Get(484398);
			this.editableButton.Size = new Size(75, 23);
			this.editableButton.TabIndex = 2;
			this.editableButton.Text = EncryptedStrings.Get(484146);
			this.editableButton.UseVisualStyleBackColor = true;
			this.editableButton.Click += new EventHandler(this.editableButton_Click);
			// 
			// importButton
			// 
			this.importButton.Location = new Point(104, 12);
			this.importButton.Name = EncryptedStrings.Get(484412);
			this.importButton.Size = new Size(89, 23);
			this.importButton.TabIndex = 1;
			this.importButton.Text = EncryptedStrings.Get(484134);
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new EventHandler(this.importButton_Click);
			// 
			// button1
			// 
			this.button1.Location = new Point(12, 12);
			this.button1.Name = EncryptedStrings.Get(484426);
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = EncryptedStrings.Get(474016);
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// gridPanel
			// 
			this.gridPanel.Controls.Add(this.gllist);
			this.gridPanel.Dock = DockStyle.Top;
			this.gridPanel.Location = new Point(0, 54);
			this.gridPanel.Name = EncryptedStrings.Get(139634);
			this.gridPanel.Size = new Size(1131, 337);
			this.gridPanel.TabIndex = 1;
			// 
			// gllist
			// 
			this.gllist.AllowDrag = false;
			this.gllist.AllowDelete = false;
			this.gllist.AllowInsert = false;
			this.gllist.AllowRefresh = true;
			this.gllist.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
			this.gllist.Appearance.EvenRow.ForeColor = Color.Black;
			this.gllist.Appearance.EvenRow.Options.UseBackColor = true;
			this.gllist.Appearance.EvenRow.Options.UseForeColor = true;
			this.gllist.Appearance.FocusedCell.BackColor = Color.White;
			this.gllist.Appearance.FocusedCell.ForeColor = Color.Black;
			this.gllist.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gllist.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gllist.Appearance.FocusedRow.BackColor = Color.FromArgb(217, 233, 252);
			this.gllist.Appearance.FocusedRow.ForeColor = Color.Black;
			this.gllist.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gllist.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gllist.Appearance.HideSelectionRow.BackColor = Color.LightSkyBlue;
			this.gllist.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gllist.Appearance.OddRow.BackColor = Color.White;
			this.gllist.Appearance.OddRow.ForeColor = Color.Black;
			this.gllist.Appearance.OddRow.Options.UseBackColor = true;
			this.gllist.Appearance.OddRow.Options.UseForeColor = true;
			this.gllist.Appearance.SelectedRow.BackColor = Color.LightSkyBlue;
			this.gllist.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gllist.BandPanelRowHeight = 18;
			this.gllist.Bands.AddRange(new TreeListBand[] {
			this.band1,
			this.band2,
			this.band3,
			this.band4,
			this.band5,
			this.band6,
			this.band7,
			this.band8,
			this.band9,
			this.band10,
			this.band11,
			this.band12,
			this.band13,
			this.band14,
			this.band15,
			this.band16,
			this.band17,
			this.band18,
			this.band19});
			this.gllist.CellState = TreeCellState.tcsBrowse;
			this.gllist.ColumnAutoWidth = true;
			this.gllist.Columns.AddRange(new TreeListColumn[] {
			this.checkColumn,
			this.column2,
			this.column3,
			this.column4,
			this.column5,
			this.column6,
			this.column7,
			this.column8,
			this.column9,
			this.column10,
			this.column11,
			this.column12});
			this.gllist.Cursor = Cursors.Default;
			this.gllist.Data = null;
			this.gllist.DblClickExpand = true;
			this.gllist.DeleteEnabled = true;
			this.gllist.DisplayCheckBox = true;
			this.gllist.DisplayRowNumber = true;
			this.gllist.DisplayTable = null;
			this.gllist.DisplayTitle = EncryptedStrings.Get(323082);
			this.gllist.Dock = DockStyle.Fill;
			this.gllist.ExcelTitle = EncryptedStrings.Get(139026);
			this.gllist.FullRowSelect = true;
			this.gllist.HaveSumLine = false;
			this.gllist.HeaderHeight = 40;
			this.gllist.IsReadOnly = false;
			this.gllist.KeyFieldName = "";
			this.gllist.Location = new Point(0, 0);
			this.gllist.LookAndFeel.SkinName = EncryptedStrings.Get(245206);
			this.gllist.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gllist.Name = EncryptedStrings.Get(460616);
			this.gllist.OnCheckNode = null;
			this.gllist.OnGetNodeValue = null;
			this.gllist.OnSetNodeValue = null;
			this.gllist.OptionsBehavior.AllowExpandOnDblClick = false;
			this.gllist.OptionsBehavior.AutoPopulateColumns = false;
			this.gllist.OptionsBehavior.ResizeNodes = false;
			this.gllist.OptionsCustomization.AllowBandMoving = false;
			this.gllist.OptionsCustomization.AllowColumnMoving = false;
			this.gllist.OptionsMenu.EnableColumnMenu = false;
			this.gllist.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gllist.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gllist.OptionsSelection.InvertSelection = true;
			this.gllist.OptionsSelection.MultiSelect = true;
			this.gllist.OptionsView.ShowButtons = false;
			this.gllist.OptionsView.ShowIndicator = false;
			this.gllist.OptionsView.ShowRoot = false;
			this.gllist.RepositoryItems.AddRange(new RepositoryItem[] {
			this.checkEdit});
			this.gllist.RowHeight = 18;
			this.gllist.ShowButtonMode = ShowButtonModeEnum.Default;
			this.gllist.Size = new Size(1131, 337);
			this.gllist.TabIndex = 10;
			this.gllist.TreeLevelWidth = 12;
			this.gllist.TreeLineStyle = LineStyle.Percent50;
			// 
			// band1
			// 
			this.band1.AppearanceHeader.Options.UseTextOptions = true;
			this.band1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band1.Caption = EncryptedStrings.Get(333680);
			this.band1.Columns.Add(this.checkColumn);
			this.band1.Name = EncryptedStrings.Get(245266);
			this.band1.Width = 56;
			// 
			// checkColumn
			// 
			this.checkColumn.AppearanceCell.Options.UseTextOptions = true;
			this.checkColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.checkColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.checkColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.checkColumn.Caption = EncryptedStrings.Get(333680);
			this.checkColumn.ColumnEdit = this.checkEdit;
			this.checkColumn.FieldName = EncryptedStrings.Get(322960);
			this.checkColumn.Name = EncryptedStrings.Get(245372);
			this.checkColumn.Visible = true;
			this.checkColumn.VisibleIndex = 0;
			this.checkColumn.Width = 56;
			// 
			// checkEdit
			// 
			this.checkEdit.AutoHeight = false;
			this.checkEdit.Name = EncryptedStrings.Get(333688);
			this.checkEdit.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
			// 
			// band2
			// 
			this.band2.AppearanceHeader.Options.UseTextOptions = true;
			this.band2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band2.Caption = EncryptedStrings.Get(248106);
			this.band2.Columns.Add(this.column9);
			this.band2.Name = EncryptedStrings.Get(245342);
			this.band2.Width = 145;
			// 
			// column9
			// 
			this.column9.Caption = EncryptedStrings.Get(237572);
			this.column9.FieldName = EncryptedStrings.Get(167494);
			this.column9.Name = EncryptedStrings.Get(245296);
			this.column9.OptionsColumn.ReadOnly = true;
			this.column9.SortOrder = SortOrder.Ascending;
			this.column9.Visible = true;
			this.column9.VisibleIndex = 1;
			this.column9.Width = 145;
			// 
			// band3
			// 
			this.band3.AppearanceHeader.Options.UseTextOptions = true;
			this.band3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band3.Caption = EncryptedStrings.Get(323150);
			this.band3.Name = EncryptedStrings.Get(245956);
			this.band3.Visible = false;
			this.band3.Width = 211;
			// 
			// band4
			// 
			this.band4.AppearanceHeader.Options.UseTextOptions = true;
			this.band4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band4.Caption = EncryptedStrings.Get(148164);
			this.band4.Columns.Add(this.column2);
			this.band4.Name = EncryptedStrings.Get(245994);
			this.band4.Width = 194;
			// 
			// column2
			// 
			this.column2.AppearanceCell.Options.UseTextOptions = true;
			this.column2.AppearanceHeader.Options.UseTextOptions = true;
			this.column2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column2.Caption = EncryptedStrings.Get(148164);
			this.column2.FieldName = EncryptedStrings.Get(167502);
			this.column2.Name = EncryptedStrings.Get(245832);
			this.column2.OptionsColumn.AllowMove = false;
			this.column2.OptionsColumn.AllowSort = false;
			this.column2.OptionsColumn.ReadOnly = true;
			this.column2.Visible = true;
			this.column2.VisibleIndex = 2;
			this.column2.Width = 194;
			// 
			// band5
			// 
			this.band5.AppearanceHeader.Options.UseTextOptions = true;
			this.band5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band5.Caption = EncryptedStrings.Get(295264);
			this.band5.Columns.Add(this.column3);
			this.band5.Name = EncryptedStrings.Get(247074);
			this.band5.Width = 139;
			// 
			// column3
			// 
			this.column3.AppearanceHeader.ForeColor = Color.Black;
			this.column3.AppearanceHeader.Options.UseForeColor = true;
			this.column3.AppearanceHeader.Options.UseTextOptions = true;
			this.column3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column3.Caption = EncryptedStrings.Get(295264);
			this.column3.FieldName = EncryptedStrings.Get(183684);
			this.column3.Name = EncryptedStrings.Get(337258);
			this.column3.OptionsColumn.AllowSort = false;
			this.column3.OptionsColumn.ReadOnly = true;
			this.column3.Visible = true;
			this.column3.VisibleIndex = 3;
			this.column3.Width = 139;
			// 
			// band6
			// 
			this.band6.AppearanceHeader.Options.UseTextOptions = true;
			this.band6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band6.Caption = EncryptedStrings.Get(237564);
			this.band6.Name = EncryptedStrings.Get(247104);
			this.band6.Visible = false;
			this.band6.Width = 48;
			// 
			// band7
			// 
			this.band7.AppearanceHeader.Options.UseTextOptions = true;
			this.band7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band7.Caption = EncryptedStrings.Get(181092);
			this.band7.Columns.Add(this.column4);
			this.band7.Name = EncryptedStrings.Get(247152);
			this.band7.Width = 33;
			// 
			// column4
			// 
			this.column4.AppearanceHeader.Options.UseTextOptions = true;
			this.column4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column4.Caption = EncryptedStrings.Get(181092);
			this.column4.FieldName = EncryptedStrings.Get(183704);
			this.column4.Format.FormatType = FormatType.Numeric;
			this.column4.Name = EncryptedStrings.Get(337346);
			this.column4.OptionsColumn.AllowSort = false;
			this.column4.OptionsColumn.ReadOnly = true;
			this.column4.Visible = true;
			this.column4.VisibleIndex = 4;
			this.column4.Width = 33;
			// 
			// band8
			// 
			this.band8.AppearanceHeader.Options.UseTextOptions = true;
			this.band8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band8.Caption = EncryptedStrings.Get(323160);
			this.band8.Name = EncryptedStrings.Get(247182);
			this.band8.Visible = false;
			this.band8.Width = 65;
			// 
			// band9
			// 
			this.band9.AppearanceHeader.BackColor = Color.LightYellow;
			this.band9.AppearanceHeader.Options.UseBackColor = true;
			this.band9.AppearanceHeader.Options.UseTextOptions = true;
			this.band9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band9.Caption = EncryptedStrings.Get(142842);
			this.band9.Columns.Add(this.column5);
			this.band9.Name = EncryptedStrings.Get(247468);
			this.band9.Width = 139;
			// 
			// column5
			// 
			this.column5.AppearanceCell.Options.UseTextOptions = true;
			this.column5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			this.column5.AppearanceHeader.Options.UseTextOptions = true;
			this.column5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column5.Caption = EncryptedStrings.Get(142842);
			this.column5.FieldName = EncryptedStrings.Get(235286);
			this.column5.Name = EncryptedStrings.Get(337294);
			this.column5.OptionsColumn.ReadOnly = true;
			this.column5.Visible = true;
			this.column5.VisibleIndex = 5;
			this.column5.Width = 139;
			// 
			// band10
			// 
			this.band10.AppearanceHeader.Options.UseTextOptions = true;
			this.band10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band10.Caption = EncryptedStrings.Get(323170);
			this.band10.Name = EncryptedStrings.Get(247212);
			this.band10.Visible = false;
			this.band10.Width = 76;
			// 
			// band11
			// 
			this.band11.AppearanceHeader.Options.UseTextOptions = true;
			this.band11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band11.Caption = EncryptedStrings.Get(335692);
			this.band11.Columns.Add(this.column6);
			this.band11.Name = EncryptedStrings.Get(247244);
			this.band11.Width = 73;
			// 
			// column6
			// 
			this.column6.AppearanceCell.Options.UseTextOptions = true;
			this.column6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			this.column6.AppearanceHeader.Options.UseTextOptions = true;
			this.column6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column6.Caption = EncryptedStrings.Get(344988);
			this.column6.FieldName = EncryptedStrings.Get(181454);
			this.column6.Name = EncryptedStrings.Get(337382);
			this.column6.OptionsColumn.AllowSort = false;
			this.column6.OptionsColumn.ReadOnly = true;
			this.column6.Visible = true;
			this.column6.VisibleIndex = 6;
			this.column6.Width = 73;
			// 
			// band12
			// 
			this.band12.Caption = EncryptedStrings.Get(175028);
			this.band12.Name = EncryptedStrings.Get(247276);
			this.band12.Visible = false;
			// 
			// band13
			// 
			this.band13.AppearanceHeader.Options.UseTextOptions = true;
			this.band13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band13.Caption = EncryptedStrings.Get(278874);
			this.band13.Columns.Add(this.column7);
			this.band13.Name = EncryptedStrings.Get(247308);
			this.band13.Width = 96;
			// 
			// column7
			// 
			this.column7.AppearanceCell.Options.UseTextOptions = true;
			this.column7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			this.column7.AppearanceHeader.Options.UseTextOptions = true;
			this.column7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column7.Caption = EncryptedStrings.Get(278874);
			this.column7.FieldName = EncryptedStrings.Get(345696);
			this.column7.Name = EncryptedStrings.Get(337568);
			this.column7.OptionsColumn.AllowSort = false;
			this.column7.OptionsColumn.ReadOnly = true;
			this.column7.Visible = true;
			this.column7.VisibleIndex = 7;
			this.column7.Width = 96;
			// 
			// band14
			// 
			this.band14.AppearanceHeader.Options.UseTextOptions = true;
			this.band14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band14.Caption = EncryptedStrings.Get(246748);
			this.band14.Columns.Add(this.column8);
			this.band14.Name = EncryptedStrings.Get(247340);
			// 
			// column8
			// 
			this.column8.AppearanceCell.Options.UseTextOptions = true;
			this.column8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.column8.AppearanceHeader.ForeColor = Color.Black;
			this.column8.AppearanceHeader.Options.UseForeColor = true;
			this.column8.AppearanceHeader.Options.UseTextOptions = true;
			this.column8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column8.Caption = EncryptedStrings.Get(246748);
			this.column8.FieldName = EncryptedStrings.Get(193078);
			this.column8.Name = EncryptedStrings.Get(337604);
			this.column8.OptionsColumn.AllowSort = false;
			this.column8.OptionsColumn.ReadOnly = true;
			this.column8.Visible = true;
			this.column8.VisibleIndex = 8;
			// 
			// band15
			// 
			this.band15.AppearanceHeader.Options.UseTextOptions = true;
			this.band15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band15.Caption = EncryptedStrings.Get(278874);
			this.band15.Name = EncryptedStrings.Get(247372);
			this.band15.Visible = false;
			this.band15.Width = 58;
			// 
			// band16
			// 
			this.band16.AppearanceHeader.Options.UseTextOptions = true;
			this.band16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band16.Caption = EncryptedStrings.Get(295202);
			this.band16.Columns.Add(this.column10);
			this.band16.Name = EncryptedStrings.Get(247404);
			this.band16.Width = 70;
			// 
			// column10
			// 
			this.column10.AppearanceCell.Options.UseTextOptions = true;
			this.column10.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.column10.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.column10.AppearanceHeader.Options.UseTextOptions = true;
			this.column10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column10.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.column10.Caption = EncryptedStrings.Get(295202);
			this.column10.FieldName = EncryptedStrings.Get(483086);
			this.column10.Name = EncryptedStrings.Get(337690);
			this.column10.OptionsColumn.ReadOnly = true;
			this.column10.Visible = true;
			this.column10.VisibleIndex = 9;
			// 
			// band17
			// 
			this.band17.AppearanceHeader.Options.UseTextOptions = true;
			this.band17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band17.Caption = EncryptedStrings.Get(295210);
			this.band17.Columns.Add(this.column11);
			this.band17.Name = EncryptedStrings.Get(247436);
			this.band17.Width = 62;
			// 
			// column11
			// 
			this.column11.AppearanceCell.Options.UseTextOptions = true;
			this.column11.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.column11.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.column11.AppearanceHeader.Options.UseTextOptions = true;
			this.column11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column11.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.column11.Caption = EncryptedStrings.Get(295210);
			this.column11.FieldName = EncryptedStrings.Get(483098);
			this.column11.Name = EncryptedStrings.Get(337726);
			this.column11.OptionsColumn.ReadOnly = true;
			this.column11.Visible = true;
			this.column11.VisibleIndex = 10;
			// 
			// band18
			// 
			this.band18.AppearanceHeader.Options.UseTextOptions = true;
			this.band18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band18.Caption = EncryptedStrings.Get(256082);
			this.band18.Columns.Add(this.column12);
			this.band18.Name = EncryptedStrings.Get(246946);
			this.band18.Width = 139;
			// 
			// column12
			// 
			this.column12.AppearanceCell.Options.UseTextOptions = true;
			this.column12.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.column12.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.column12.AppearanceHeader.Options.UseTextOptions = true;
			this.column12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.column12.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.column12.Caption = EncryptedStrings.Get(256082);
			this.column12.FieldName = EncryptedStrings.Get(182204);
			this.column12.Name = EncryptedStrings.Get(337762);
			this.column12.OptionsColumn.ReadOnly = true;
			this.column12.Visible = true;
			this.column12.VisibleIndex = 11;
			// 
			// band19
			// 
			this.band19.AppearanceHeader.Options.UseTextOptions = true;
			this.band19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.band19.Caption = EncryptedStrings.Get(323308);
			this.band19.Name = EncryptedStrings.Get(323200);
			this.band19.Visible = false;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new Point(3, 7);
			this.radioButton1.Name = EncryptedStrings.Get(356858);
			this.radioButton1.Size = new Size(47, 16);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = EncryptedStrings.Get(261516);
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new Point(56, 7);
			this.radioButton2.Name = EncryptedStrings.Get(356830);
			this.radioButton2.Size = new Size(59, 16);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = EncryptedStrings.Get(484170);
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new Point(122, 7);
			this.radioButton3.Name = EncryptedStrings.Get(418808);
			this.radioButton3.Size = new Size(59, 16);
			this.radioButton3.TabIndex = 4;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = EncryptedStrings.Get(484454);
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			// 
			// exportButton
			// 
			this.exportButton.Location = new Point(921, 406);
			this.exportButton.Name = EncryptedStrings.Get(144174);
			this.exportButton.Size = new Size(75, 23);
			this.exportButton.TabIndex = 5;
			this.exportButton.Text = EncryptedStrings.Get(139694);
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new EventHandler(this.exportButton_Click);
			// 
			// button7
			// 
			this.button7.Location = new Point(1017, 407);
			this.button7.Name = EncryptedStrings.Get(281484);
			this.button7.Size = new Size(75, 23);
			this.button7.TabIndex = 6;
			this.button7.Text = EncryptedStrings.Get(139672);
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new EventHandler(this.button7_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.radioButton1);
			this.bottomPanel.Controls.Add(this.radioButton2);
			this.bottomPanel.Controls.Add(this.radioButton3);
			this.bottomPanel.Location = new Point(12, 407);
			this.bottomPanel.Name = EncryptedStrings.Get(156600);
			this.bottomPanel.Size = new Size(195, 31);
			this.bottomPanel.TabIndex = 7;
			// 
			// RcjSummarySelectForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1131, 441);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.exportButton);
			this.Controls.Add(this.gridPanel);
			this.Controls.Add(this.topPanel);
			this.Name = EncryptedStrings.Get(484464);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = EncryptedStrings.Get(474074);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.typeGroupBox.ResumeLayout(false);
			this.typeGroupBox.PerformLayout();
			this.gridPanel.ResumeLayout(false);
			((ISupportInitialize)(this.gllist)).EndInit();
			((ISupportInitialize)(this.checkEdit)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
