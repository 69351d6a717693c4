using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms {
    public partial class 广西设置窗口 : Form {
        /// <summary>
        /// Builds both tree tables, note tab, options and buttons; suspended layout resumes at end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(广西设置窗口));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tlMain = new RaldaZa.UIControl.cxTreeList();
            this.colMain1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMain2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMain3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMain4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMain5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMain6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlPlus = new RaldaZa.UIControl.cxTreeList();
            this.colPlus1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlus2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlus3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlus4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tpNote = new System.Windows.Forms.TabPage();
            this.rtbNote = new System.Windows.Forms.RichTextBox();
            this.rbOption1 = new System.Windows.Forms.RadioButton();
            this.rbOption2 = new System.Windows.Forms.RadioButton();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPlus)).BeginInit();
            this.tpNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tpSettings);
            this.tabControl.Controls.Add(this.tpNote);
            this.tabControl.Location = new System.Drawing.Point(9, 17);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(817, 527);
            this.tabControl.TabIndex = 0;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.splitContainer);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.Size = new System.Drawing.Size(809, 501);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "";
            this.tpSettings.UseVisualStyleBackColor = true;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.tlMain);
            this.splitContainer.Panel2.Controls.Add(this.tlPlus);
            this.splitContainer.Size = new System.Drawing.Size(803, 495);
            this.splitContainer.SplitterDistance = 300;
            this.splitContainer.TabIndex = 0;
            // 
            // tlMain
            // 
            this.tlMain.AllowAddRow = false;
            this.tlMain.AllowDeleteRow = false;
            this.tlMain.AllowDragRow = false;
            this.tlMain.AllowResizeRow = true;
            this.tlMain.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tlMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.tlMain.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.tlMain.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlMain.ColumnPanelRowHeight = 18;
            this.tlMain.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMain.ShowCheckBox = false;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colMain1,
            this.colMain2,
            this.colMain3,
            this.colMain4,
            this.colMain5,
            this.colMain6});
            this.tlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMain.DataSource = null;
            this.tlMain.EnableCopy = true;
            this.tlMain.EnableCut = true;
            this.tlMain.EnablePaste = true;
            this.tlMain.EnableUndo = true;
            this.tlMain.SourceTable = null;
            this.tlMain.SourceView = null;
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.KeyFieldName = "";
            this.tlMain.KeyNavigation = true;
            this.tlMain.LockUpdate = false;
            this.tlMain.IndicatorWidth = 18;
            this.tlMain.MultiLevel = false;
            this.tlMain.NodeImages = null;
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.LookAndFeel.SkinName = "";
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.NodeFormatter = null;
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.Editable = false;
            this.tlMain.OptionsCustomization.AllowFilter = false;
            this.tlMain.OptionsCustomization.AllowQuickHideColumns = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlMain.OptionsSelection.InvertSelection = true;
            this.tlMain.OptionsView.AutoWidth = false;
            this.tlMain.OptionsView.ShowFocusedFrame = false;
            this.tlMain.OptionsView.ShowIndicator = false;
            this.tlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.tlMain.RowHeight = 26;
            this.tlMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlMain.Size = new System.Drawing.Size(803, 300);
            this.tlMain.TabIndex = 2;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colMain1
            // 
            this.colMain1.AppearanceCell.Options.UseTextOptions = true;
            this.colMain1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMain1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMain1.AppearanceHeader.Options.UseTextOptions = true;
            this.colMain1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMain1.Caption = "";
            this.colMain1.FieldName = "Col_Check";
            this.colMain1.MaxWidth = 900;
            this.colMain1.Name = "colMain1";
            this.colMain1.OptionsColumn.AllowMove = false;
            this.colMain1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain1.OptionsColumn.AllowSort = false;
            this.colMain1.OptionsFilter.AllowAutoFilter = false;
            this.colMain1.OptionsFilter.AllowFilter = false;
            this.colMain1.Visible = true;
            this.colMain1.VisibleIndex = 0;
            this.colMain1.Width = 152;
            // 
            // colMain2
            // 
            this.colMain2.AppearanceCell.Options.UseTextOptions = true;
            this.colMain2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMain2.AppearanceHeader.Options.UseTextOptions = true;
            this.colMain2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMain2.Caption = "";
            this.colMain2.FieldName = "Col_XmMc";
            this.colMain2.Name = "colMain2";
            this.colMain2.OptionsColumn.AllowMove = false;
            this.colMain2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain2.OptionsColumn.AllowSort = false;
            this.colMain2.OptionsFilter.AllowAutoFilter = false;
            this.colMain2.OptionsFilter.AllowFilter = false;
            this.colMain2.Visible = true;
            this.colMain2.VisibleIndex = 1;
            this.colMain2.Width = 226;
            // 
            // colMain3
            // 
            this.colMain3.AppearanceCell.Options.UseTextOptions = true;
            this.colMain3.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMain3.AppearanceHeader.Options.UseTextOptions = true;
            this.colMain3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMain3.Caption = "";
            this.colMain3.FieldName = "HL_DW";
            this.colMain3.MaxWidth = 500;
            this.colMain3.Name = "colMain3";
            this.colMain3.OptionsColumn.AllowMove = false;
            this.colMain3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain3.OptionsColumn.AllowSort = false;
            this.colMain3.OptionsFilter.AllowAutoFilter = false;
            this.colMain3.OptionsFilter.AllowFilter = false;
            this.colMain3.Visible = true;
            this.colMain3.VisibleIndex = 2;
            this.colMain3.Width = 82;
            // 
            // colMain4
            // 
            this.colMain4.Caption = "";
            this.colMain4.FieldName = "Col_Code";
            this.colMain4.Name = "colMain4";
            this.colMain4.OptionsColumn.AllowMove = false;
            this.colMain4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain4.OptionsColumn.AllowSort = false;
            this.colMain4.OptionsFilter.AllowAutoFilter = false;
            this.colMain4.OptionsFilter.AllowFilter = false;
            this.colMain4.Visible = true;
            this.colMain4.VisibleIndex = 3;
            this.colMain4.Width = 109;
            // 
            // colMain5
            // 
            this.colMain5.Caption = "";
            this.colMain5.FieldName = "Col_Category";
            this.colMain5.Name = "colMain5";
            this.colMain5.OptionsColumn.AllowMove = false;
            this.colMain5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain5.OptionsColumn.AllowSort = false;
            this.colMain5.OptionsFilter.AllowAutoFilter = false;
            this.colMain5.OptionsFilter.AllowFilter = false;
            this.colMain5.Visible = true;
            this.colMain5.VisibleIndex = 5;
            this.colMain5.Width = 119;
            // 
            // colMain6
            // 
            this.colMain6.Caption = "";
            this.colMain6.FieldName = "HL_JE";
            this.colMain6.Name = "colMain6";
            this.colMain6.OptionsColumn.AllowMove = false;
            this.colMain6.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMain6.OptionsColumn.AllowSort = false;
            this.colMain6.OptionsFilter.AllowAutoFilter = false;
            this.colMain6.OptionsFilter.AllowFilter = false;
            this.colMain6.Visible = true;
            this.colMain6.VisibleIndex = 4;
            this.colMain6.Width = 108;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.RadioGroupIndex = 1;
            // 
            // tlPlus
            // 
            this.tlPlus.AllowAddRow = false;
            this.tlPlus.AllowDeleteRow = false;
            this.tlPlus.AllowDragRow = false;
            this.tlPlus.AllowResizeRow = true;
            this.tlPlus.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tlPlus.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.tlPlus.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.tlPlus.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlPlus.ColumnPanelRowHeight = 18;
            this.tlPlus.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlPlus.ShowCheckBox = false;
            this.tlPlus.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPlus1,
            this.colPlus2,
            this.colPlus3,
            this.colPlus4});
            this.tlPlus.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlPlus.DataSource = null;
            this.tlPlus.EnableCopy = true;
            this.tlPlus.EnableCut = true;
            this.tlPlus.EnablePaste = true;
            this.tlPlus.EnableUndo = true;
            this.tlPlus.SourceTable = null;
            this.tlPlus.SourceView = null;
            this.tlPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPlus.KeyFieldName = "";
            this.tlPlus.KeyNavigation = true;
            this.tlPlus.LockUpdate = false;
            this.tlPlus.IndicatorWidth = 18;
            this.tlPlus.MultiLevel = false;
            this.tlPlus.NodeImages = null;
            this.tlPlus.Location = new System.Drawing.Point(0, 0);
            this.tlPlus.LookAndFeel.SkinName = "";
            this.tlPlus.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlPlus.Name = "tlPlus";
            this.tlPlus.NodeFormatter = null;
            this.tlPlus.OnGetNodeValue = null;
            this.tlPlus.OnSetNodeValue = null;
            this.tlPlus.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlPlus.OptionsBehavior.Editable = false;
            this.tlPlus.OptionsCustomization.AllowFilter = false;
            this.tlPlus.OptionsCustomization.AllowQuickHideColumns = false;
            this.tlPlus.OptionsMenu.EnableColumnMenu = false;
            this.tlPlus.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlPlus.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlPlus.OptionsSelection.InvertSelection = true;
            this.tlPlus.OptionsView.AutoWidth = false;
            this.tlPlus.OptionsView.ShowFocusedFrame = false;
            this.tlPlus.OptionsView.ShowIndicator = false;
            this.tlPlus.RowHeight = 26;
            this.tlPlus.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlPlus.Size = new System.Drawing.Size(803, 191);
            this.tlPlus.TabIndex = 2;
            this.tlPlus.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlPlus.DoubleClick += new System.EventHandler(this.tlPlus_DoubleClick);
            // 
            // colPlus1
            // 
            this.colPlus1.AppearanceCell.Options.UseTextOptions = true;
            this.colPlus1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPlus1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPlus1.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlus1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlus1.Caption = "";
            this.colPlus1.FieldName = "Col_XmMc";
            this.colPlus1.MaxWidth = 900;
            this.colPlus1.Name = "colPlus1";
            this.colPlus1.OptionsColumn.AllowMove = false;
            this.colPlus1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPlus1.OptionsColumn.AllowSort = false;
            this.colPlus1.OptionsFilter.AllowAutoFilter = false;
            this.colPlus1.OptionsFilter.AllowFilter = false;
            this.colPlus1.Visible = true;
            this.colPlus1.VisibleIndex = 0;
            this.colPlus1.Width = 154;
            // 
            // colPlus2
            // 
            this.colPlus2.AppearanceCell.Options.UseTextOptions = true;
            this.colPlus2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPlus2.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlus2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlus2.Caption = "";
            this.colPlus2.FieldName = "HL_MC";
            this.colPlus2.Name = "colPlus2";
            this.colPlus2.OptionsColumn.AllowMove = false;
            this.colPlus2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPlus2.OptionsColumn.AllowSort = false;
            this.colPlus2.OptionsFilter.AllowAutoFilter = false;
            this.colPlus2.OptionsFilter.AllowFilter = false;
            this.colPlus2.Visible = true;
            this.colPlus2.VisibleIndex = 1;
            this.colPlus2.Width = 225;
            // 
            // colPlus3
            // 
            this.colPlus3.AppearanceCell.Options.UseTextOptions = true;
            this.colPlus3.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPlus3.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlus3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlus3.Caption = "";
            this.colPlus3.FieldName = "HL_DW";
            this.colPlus3.MaxWidth = 500;
            this.colPlus3.Name = "colPlus3";
            this.colPlus3.OptionsColumn.AllowMove = false;
            this.colPlus3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPlus3.OptionsColumn.AllowSort = false;
            this.colPlus3.OptionsFilter.AllowAutoFilter = false;
            this.colPlus3.OptionsFilter.AllowFilter = false;
            this.colPlus3.Visible = true;
            this.colPlus3.VisibleIndex = 2;
            this.colPlus3.Width = 82;
            // 
            // colPlus4
            // 
            this.colPlus4.AppearanceCell.Options.UseTextOptions = true;
            this.colPlus4.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPlus4.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlus4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlus4.Caption = "";
            this.colPlus4.FieldName = "Col_Code";
            this.colPlus4.Name = "colPlus4";
            this.colPlus4.OptionsColumn.AllowMove = false;
            this.colPlus4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPlus4.OptionsColumn.AllowSort = false;
            this.colPlus4.OptionsFilter.AllowAutoFilter = false;
            this.colPlus4.OptionsFilter.AllowFilter = false;
            this.colPlus4.Visible = true;
            this.colPlus4.VisibleIndex = 3;
            this.colPlus4.Width = 123;
            // 
            // tpNote
            // 
            this.tpNote.Controls.Add(this.rtbNote);
            this.tpNote.Location = new System.Drawing.Point(4, 22);
            this.tpNote.Name = "tpNote";
            this.tpNote.Padding = new System.Windows.Forms.Padding(3);
            this.tpNote.Size = new System.Drawing.Size(809, 501);
            this.tpNote.TabIndex = 1;
            this.tpNote.Text = "";
            this.tpNote.UseVisualStyleBackColor = true;
            // 
            // rtbNote
            // 
            this.rtbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNote.Location = new System.Drawing.Point(3, 3);
            this.rtbNote.Name = "rtbNote";
            this.rtbNote.ReadOnly = true;
            this.rtbNote.Size = new System.Drawing.Size(803, 495);
            this.rtbNote.TabIndex = 0;
            this.rtbNote.Text = resources.GetString("rtbNote.Text");
            // 
            // rbOption1
            // 
            this.rbOption1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.rbOption1.AutoSize = true;
            this.rbOption1.Checked = true;
            this.rbOption1.Location = new System.Drawing.Point(16, 562);
            this.rbOption1.Name = "rbOption1";
            this.rbOption1.Size = new System.Drawing.Size(71, 16);
            this.rbOption1.TabIndex = 1;
            this.rbOption1.TabStop = true;
            this.rbOption1.Text = "";
            this.rbOption1.UseVisualStyleBackColor = true;
            // 
            // rbOption2
            // 
            this.rbOption2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.rbOption2.AutoSize = true;
            this.rbOption2.Location = new System.Drawing.Point(116, 562);
            this.rbOption2.Name = "rbOption2";
            this.rbOption2.Size = new System.Drawing.Size(71, 16);
            this.rbOption2.TabIndex = 2;
            this.rbOption2.Text = "";
            this.rbOption2.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDefault.Location = new System.Drawing.Point(341, 559);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(479, 559);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(616, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // 广西设置窗口
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 596);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.rbOption2);
            this.Controls.Add(this.rbOption1);
            this.Controls.Add(this.tabControl);
            this.Name = "广西设置窗口";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.tabControl.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPlus)).EndInit();
            this.tpNote.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
