namespace RaldaZa.QD2013.QdViewShare.Common
{
    partial class RationGuildFrm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.RationTreeList = new RaldaZa.UIControl.cxTreeList();
            this.columnText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RationTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // RationTreeList
            // 
            this.RationTreeList.AllowAutoBestFitRows = false;
            this.RationTreeList.AllowCustomDrawColumnHeader = false;
            this.RationTreeList.AllowCustomDrawIndicatorImage = false;
            this.RationTreeList.AllowCustomDrawIndicatorText = false;
            this.RationTreeList.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.RationTreeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.RationTreeList.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.RationTreeList.Appearance.VertLine.Options.UseBackColor = true;
            this.RationTreeList.BandPanelRowHeight = 18;
            this.RationTreeList.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.RationTreeList.ChangeEditStateOnColHeaderClick = false;
            this.RationTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnText});
            this.RationTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.RationTreeList.CustomColorDictionary = null;
            this.RationTreeList.CustomCursorOfColumnButton = false;
            this.RationTreeList.CustomCursorOfRowIndicator = false;
            this.RationTreeList.CustomDrawTreeLine = true;
            this.RationTreeList.CustomNodeIndicator = false;
            this.RationTreeList.DataSourcePlus = null;
            this.RationTreeList.DecimalsColumns = null;
            this.RationTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RationTreeList.FixedColCaption = "#Index#";
            this.RationTreeList.FixedNodeCellLine = true;
            this.RationTreeList.HideButtonWhenEmptyItems = false;
            this.RationTreeList.IndicatorWidth = 18;
            this.RationTreeList.KeepAutoControlColumnVisible = false;
            this.RationTreeList.LayoutName = null;
            this.RationTreeList.Location = new System.Drawing.Point(0, 0);
            this.RationTreeList.LookAndFeel.SkinName = "Office 2013";
            this.RationTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.RationTreeList.Name = "RationTreeList";
            this.RationTreeList.OnCustomDoubleClick = null;
            this.RationTreeList.OnGetNodeValue = null;
            this.RationTreeList.OnSetNodeValue = null;
            this.RationTreeList.OptionsBehavior.Editable = false;
            this.RationTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.RationTreeList.OptionsCustomization.AllowBandMoving = false;
            this.RationTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.RationTreeList.OptionsMenu.EnableColumnMenu = false;
            this.RationTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.RationTreeList.OptionsView.AutoWidth = false;
            this.RationTreeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this.RationTreeList.OptionsView.ShowFirstLines = false;
            this.RationTreeList.OptionsView.ShowIndicator = false;
            this.RationTreeList.RowHeight = 18;
            this.RationTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.RationTreeList.Size = new System.Drawing.Size(488, 294);
            this.RationTreeList.TabIndex = 2;
            this.RationTreeList.TreeLevelWidth = 12;
            this.RationTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.RationTreeList.DoubleClick += new System.EventHandler(this.RationTreeList_DoubleClick);
            // 
            // columnText
            // 
            this.columnText.AppearanceCell.Options.UseTextOptions = true;
            this.columnText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.columnText.AppearanceHeader.Options.UseTextOptions = true;
            this.columnText.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnText.Caption = "模式配比名称";
            this.columnText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.columnText.FieldName = "模式配比名称";
            this.columnText.Name = "columnText";
            this.columnText.OptionsColumn.AllowSort = false;
            this.columnText.Visible = true;
            this.columnText.VisibleIndex = 0;
            this.columnText.Width = 460;
            // 
            // RationGuildFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RationTreeList);
            this.Name = "RationGuildFrm";
            this.Size = new System.Drawing.Size(488, 294);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RationTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RaldaZa.UIControl.cxTreeList RationTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnText;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
