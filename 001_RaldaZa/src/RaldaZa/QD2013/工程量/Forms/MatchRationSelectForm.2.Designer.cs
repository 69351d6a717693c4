namespace RaldaZa.QD2013.工程量.Forms
{
    partial class MatchRationSelectForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cxTreeList = new RaldaZa.UIControl.cxTreeList(this.components);
            this.cxVirtualColorDictionary1 = new RaldaZa.UIControl.cxVirtualColorDictionary();
            this.layoutspi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tumingcheng = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.kjrq = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.kjrqupdatetime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zongshugongliao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.anquangc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.usetables = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdtablehash = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdcontenthash = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wujialvupdatetime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AcceptsReturn = false;
            this.repositoryItemMemoEdit1.LinesCount = 2;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("[系统日期]", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近修改", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("7. 图/变高", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("8. 图/变高/有警", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("9. 图/固高/无警", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("10. 图/固高/有警", 6, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // cxTreeList
            //     
            this.cxTreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.cxTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.cxTreeList.Appearance.FocusedCell.Options.UseTextOptions = true;
            this.cxTreeList.Appearance.FocusedCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.cxTreeList.Appearance.FocusedCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Near;
            this.cxTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cxTreeList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.cxTreeList.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Transparent;
            this.cxTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.cxTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.cxTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.cxTreeList.Appearance.FooterPanel.Font = new System.Drawing.Font("宋体", 24F);
            this.cxTreeList.Appearance.FooterPanel.FontSizeDelta = -11;
            this.cxTreeList.Appearance.FooterPanel.Options.UseFont = true;
            this.cxTreeList.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.cxTreeList.Appearance.FooterPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cxTreeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.cxTreeList.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.cxTreeList.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Near;
            this.cxTreeList.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.cxTreeList.Appearance.OddRow.Options.UseBackColor = true;
            this.cxTreeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cxTreeList.Appearance.VertLine.Options.UseBackColor = true;
            this.cxTreeList.ControlResizeMethod = RaldaZa.UIControl.ControlResizeMethod.ListViewToParent;
            this.cxTreeList.CustomColorDictionary = this.cxVirtualColorDictionary1;
            this.cxTreeList.CustomCursorOfColumnButton = true;
            this.cxTreeList.CustomCursorOfRowIndicator = true;
            this.cxTreeList.CustomDrawTreeLine = true;
            this.cxTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(1114, 493, 451, 325);
            this.cxTreeList.CustomNodeIndicator = true;
            this.cxTreeList.CustomProgresssBarColumn = null;
            this.cxTreeList.DataSourcePlus = null;
            this.cxTreeList.DecimalsColumns = "0";
            this.cxTreeList.FixedColCaption = "名称";
            this.cxTreeList.FixedNodeCellLine = true;
            this.cxTreeList.Font = new System.Drawing.Font("宋体", 12F);
            this.cxTreeList.FooterPanelHeight = 50;
            this.cxTreeList.HideButtonWhenEmptyItems = true;
            this.cxTreeList.IndicatorWidth = 50;
            this.cxTreeList.IsEditing = false;
            this.cxTreeList.KeepAutoControlColumnVisible = true;
            this.cxTreeList.LayoutName = "定额";
            this.cxTreeList.LayoutView = RaldaZa.UIControl.LayoutView.Layout1;
            this.cxTreeList.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.cxTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cxTreeList.Name = "cxTreeList";
            this.cxTreeList.OnCustomDoubleClick = new System.EventHandler(this.cxTreeList_OnCustomDoubleClick);
            this.cxTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.cxTreeList.OptionsBehavior.AutoNodeHeight = false;
            this.cxTreeList.OptionsBehavior.ResizeNodes = false;
            this.cxTreeList.OptionsBehavior.ShowToolTips = false;
            this.cxTreeList.OptionsCustomization.AllowBandMoving = false;
            this.cxTreeList.OptionsMenu.EnableColumnMenu = false;
            this.cxTreeList.OptionsNavigation.EnterMovesNextColumn = true;
            this.cxTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cxTreeList.OptionsSelection.KeepSelectedOnClick = false;
            this.cxTreeList.OptionsSelection.UseIndicatorForSelection = false;
            this.cxTreeList.OptionsView.AutoWidth = true;
            this.cxTreeList.OptionsView.ShowColumns = false;
            this.cxTreeList.OptionsView.ShowFirstLines = false;
            this.cxTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemTextEdit1});
            this.cxTreeList.RowHeight = 28;
            this.cxTreeList.TreeLevelWidth = 20;
            this.cxTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            this.cxTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.cxTreeList_CustomDrawNodeCell);
            this.cxTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.cxTreeList_ShowingEditor);
            this.cxTreeList.BandWidthChanged += new DevExpress.XtraTreeList.BandEventHandler(this.cxTreeList_BandWidthChanged);
            this.cxTreeList.DoubleClick += new System.EventHandler(this.cxTreeList_DoubleClick);
            // 
            // layoutspi
            // 
            this.layoutspi.AppearanceCell.Options.UseTextOptions = true;
            this.layoutspi.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.layoutspi.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Near;
            this.layoutspi.AppearanceHeader.Options.UseTextOptions = true;
            this.layoutspi.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.layoutspi.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Near;
            this.layoutspi.Caption = "定额名称";
            this.layoutspi.FieldName = "layoutspi";
            this.layoutspi.MinWidth = 120;
            this.layoutspi.Name = "layoutspi";
            this.layoutspi.OptionsColumn.AllowSort = false;
            this.layoutspi.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.layoutspi.Visible = true;
            this.layoutspi.VisibleIndex = 0;
            this.layoutspi.Width = 120;
            // 
            // tumingcheng
            // 
            this.tumingcheng.Caption = "图名称";
            this.tumingcheng.FieldName = "tumingcheng";
            this.tumingcheng.Name = "tumingcheng";
            this.tumingcheng.OptionsColumn.AllowSort = false;
            this.tumingcheng.Width = 100;
            // 
            // kjrq
            // 
            this.kjrq.Caption = "颁布日期";
            this.kjrq.FieldName = "kjrq";
            this.kjrq.Name = "kjrq";
            this.kjrq.OptionsColumn.AllowSort = false;
            this.kjrq.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            this.kjrq.Visible = true;
            this.kjrq.VisibleIndex = 1;
            this.kjrq.Width = 70;
            // 
            // kjrqupdatetime
            // 
            this.kjrqupdatetime.Caption = "更新日期";
            this.kjrqupdatetime.FieldName = "kjrqupdatetime";
            this.kjrqupdatetime.Name = "kjrqupdatetime";
            this.kjrqupdatetime.OptionsColumn.AllowSort = false;
            this.kjrqupdatetime.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            this.kjrqupdatetime.Visible = true;
            this.kjrqupdatetime.VisibleIndex = 2;
            this.kjrqupdatetime.Width = 70;
            // 
            // zongshugongliao
            // 
            this.zongshugongliao.Caption = "工料机";
            this.zongshugongliao.FieldName = "zongshugongliao";
            this.zongshugongliao.Name = "zongshugongliao";
            this.zongshugongliao.OptionsColumn.AllowSort = false;
            this.zongshugongliao.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.zongshugongliao.Visible = true;
            this.zongshugongliao.VisibleIndex = 3;
            this.zongshugongliao.Width = 50;
            // 
            // anquangc
            // 
            this.anquangc.Caption = "新分类";
            this.anquangc.FieldName = "anquangc";
            this.anquangc.Name = "anquangc";
            this.anquangc.OptionsColumn.AllowSort = false;
            this.anquangc.Visible = true;
            this.anquangc.VisibleIndex = 5;
            // 
            // usetables
            // 
            this.usetables.Caption = "应用表格";
            this.usetables.FieldName = "usetables";
            this.usetables.Name = "usetables";
            this.usetables.OptionsColumn.AllowSort = false;
            this.usetables.Visible = true;
            this.usetables.VisibleIndex = 4;
            this.usetables.Width = 60;
            // 
            // qdtablehash
            // 
            this.qdtablehash.Caption = "取费费率Hash";
            this.qdtablehash.FieldName = "qdtablehash";
            this.qdtablehash.Name = "qdtablehash";
            this.qdtablehash.OptionsColumn.AllowSort = false;
            this.qdtablehash.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.qdtablehash.Visible = true;
            this.qdtablehash.VisibleIndex = 6;
            // 
            // qdcontenthash
            // 
            this.qdcontenthash.Caption = "取费内容Hash";
            this.qdcontenthash.FieldName = "qdcontenthash";
            this.qdcontenthash.Name = "qdcontenthash";
            this.qdcontenthash.OptionsColumn.AllowSort = false;
            this.qdcontenthash.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.qdcontenthash.Visible = true;
            this.qdcontenthash.VisibleIndex = 7;
            // 
            // wujialvupdatetime
            // 
            this.wujialvupdatetime.Caption = "劳保物价";
            this.wujialvupdatetime.FieldName = "wujialvupdatetime";
            this.wujialvupdatetime.Name = "wujialvupdatetime";
            this.wujialvupdatetime.OptionsColumn.AllowSort = false;
            this.wujialvupdatetime.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            this.wujialvupdatetime.Visible = true;
            this.wujialvupdatetime.VisibleIndex = 8;
            // 
            // MatchRationSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1646, 850);
            this.Controls.Add(this.cxTreeList);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "MatchRationSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RaldaZa.UIControl.cxTreeList cxTreeList;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn layoutspi;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private UIControl.cxVirtualColorDictionary cxVirtualColorDictionary1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tumingcheng;
        private DevExpress.XtraTreeList.Columns.TreeListColumn kjrq;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zongshugongliao;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn anquangc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn usetables;
        private DevExpress.XtraTreeList.Columns.TreeListColumn qdtablehash;
        private DevExpress.XtraTreeList.Columns.TreeListColumn qdcontenthash;
        private DevExpress.XtraTreeList.Columns.TreeListColumn kjrqupdatetime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn wujialvupdatetime;
    }
}
