namespace 工作内容
{
    partial class GzNrLstForm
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

        #region 窗体设计器生成的代码


        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GzNrLstForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnListForm = new System.Windows.Forms.ToolStripButton();
            this.btnAddGroup = new System.Windows.Forms.ToolStripButton();
            this.btnInsertGroup = new System.Windows.Forms.ToolStripButton();
            this.btnCopyUp = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnUnion = new System.Windows.Forms.ToolStripButton();
            this.btnSplit = new System.Windows.Forms.ToolStripButton();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.btnTextMode = new System.Windows.Forms.ToolStripButton();
            this.colIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colGuide = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmbContent = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkContent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupGuide = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.tlQdGznr = new RaldaZa.UIControl.cxTreeList();
            this.colGzNr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkValue = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.popupValue = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.pageList = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.pageText = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.txtGzNr = new System.Windows.Forms.TextBox();
            this.band2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandGzNr = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandRemark = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.memoGzNr = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlQdGznr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoGzNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).BeginInit();
            this.navigationFrame1.SuspendLayout();
            this.pageList.SuspendLayout();
            this.pageText.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnListForm,
            this.btnAddGroup,
            this.btnInsertGroup,
            this.btnCopyUp,
            this.btnCopy,
            this.btnDelete,
            this.btnUnion,
            this.btnSplit,
            this.btnMoveDown,
            this.btnTextMode});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(528, 22);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnListForm
            // 
            this.btnListForm.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnListForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnListForm.Image = ((System.Drawing.Image)(resources.GetObject("btnListForm.Image")));
            this.btnListForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnListForm.Name = "btnListForm";
            this.btnListForm.Size = new System.Drawing.Size(23, 19);
            this.btnListForm.Tag = "ListForm";
            this.btnListForm.Text = "列表窗口";
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnAddGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.Image")));
            this.btnAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(23, 19);
            this.btnAddGroup.Tag = "ShowAddCollectDef";
            this.btnAddGroup.Text = "增加分组";
            // 
            // btnInsertGroup
            // 
            this.btnInsertGroup.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnInsertGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertGroup.Image")));
            this.btnInsertGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertGroup.Name = "btnInsertGroup";
            this.btnInsertGroup.Size = new System.Drawing.Size(23, 19);
            this.btnInsertGroup.Tag = "";
            this.btnInsertGroup.Text = "插入分组";
            // 
            // btnCopyUp
            // 
            this.btnCopyUp.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnCopyUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyUp.Image")));
            this.btnCopyUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyUp.Name = "btnCopyUp";
            this.btnCopyUp.Size = new System.Drawing.Size(23, 19);
            this.btnCopyUp.Tag = "CopyUps";
            this.btnCopyUp.Text = "复制到上层";
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 19);
            this.btnCopy.Tag = "";
            this.btnCopy.Text = "复制";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 19);
            this.btnDelete.Tag = "";
            this.btnDelete.Text = "删除";
            // 
            // btnUnion
            // 
            this.btnUnion.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.btnUnion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnion.Image = ((System.Drawing.Image)(resources.GetObject("btnUnion.Image")));
            this.btnUnion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnion.Name = "btnUnion";
            this.btnUnion.Size = new System.Drawing.Size(23, 19);
            this.btnUnion.Tag = "UnionOperating";
            this.btnUnion.Text = "合并";
            // 
            // btnSplit
            // 
            this.btnSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSplit.Image = ((System.Drawing.Image)(resources.GetObject("btnSplit.Image")));
            this.btnSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(23, 19);
            this.btnSplit.Tag = "SplitOperating";
            this.btnSplit.Text = "拆分";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(23, 19);
            this.btnMoveDown.Tag = "";
            this.btnMoveDown.Text = "后移";
            // 
            // btnTextMode
            // 
            this.btnTextMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnTextMode.Image = ((System.Drawing.Image)(resources.GetObject("btnTextMode.Image")));
            this.btnTextMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTextMode.Name = "btnTextMode";
            this.btnTextMode.Size = new System.Drawing.Size(60, 19);
            this.btnTextMode.Tag = "OpenExpFile";
            this.btnTextMode.Text = "文本方式";
            // 
            // colIndex
            // 
            this.colIndex.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colIndex.AppearanceHeader.Options.UseFont = true;
            this.colIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.colIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIndex.Caption = "序号";
            this.colIndex.FieldName = "num_index";
            this.colIndex.MinWidth = 34;
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowMove = false;
            this.colIndex.OptionsColumn.AllowSort = false;
            this.colIndex.Visible = true;
            this.colIndex.VisibleIndex = 0;
            this.colIndex.Width = 182;
            // 
            // colGuide
            // 
            this.colGuide.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colGuide.AppearanceHeader.Options.UseFont = true;
            this.colGuide.AppearanceHeader.Options.UseTextOptions = true;
            this.colGuide.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGuide.Caption = "指引";
            this.colGuide.ColumnEdit = this.cmbContent;
            this.colGuide.FieldName = "GzNrGuide";
            this.colGuide.Name = "colGuide";
            this.colGuide.OptionsColumn.AllowMove = false;
            this.colGuide.OptionsColumn.AllowSort = false;
            this.colGuide.Visible = true;
            this.colGuide.VisibleIndex = 1;
            this.colGuide.Width = 290;
            // 
            // cmbContent
            // 
            this.cmbContent.AutoComplete = false;
            this.cmbContent.AutoHeight = false;
            this.cmbContent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbContent.Name = "cmbContent";
            // 
            // colContent
            // 
            this.colContent.AppearanceCell.Options.UseTextOptions = true;
            this.colContent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContent.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colContent.AppearanceHeader.Options.UseFont = true;
            this.colContent.AppearanceHeader.Options.UseTextOptions = true;
            this.colContent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContent.Caption = "内容";
            this.colContent.ColumnEdit = this.chkContent;
            this.colContent.FieldName = "Value";
            this.colContent.Name = "colContent";
            this.colContent.OptionsColumn.AllowMove = false;
            this.colContent.OptionsColumn.AllowSort = false;
            this.colContent.Visible = true;
            this.colContent.VisibleIndex = 2;
            this.colContent.Width = 35;
            // 
            // chkContent
            // 
            this.chkContent.AutoHeight = false;
            this.chkContent.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkContent.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkContent.Name = "chkContent";
            this.chkContent.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // popupGuide
            // 
            this.popupGuide.AutoHeight = false;
            this.popupGuide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupGuide.Name = "popupGuide";
            this.popupGuide.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.popupGuide.PopupSizeable = false;
            this.popupGuide.ShowPopupCloseButton = false;
            this.popupGuide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // tlQdGznr
            // 
            this.tlQdGznr.AllowAutoBestFitRows = false;
            this.tlQdGznr.AllowCustomDrawColumnHeader = true;
            this.tlQdGznr.AllowCustomDrawIndicatorImage = false;
            this.tlQdGznr.AllowCustomDrawIndicatorText = true;
            this.tlQdGznr.Appearance.Empty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tlQdGznr.Appearance.Empty.Options.UseFont = true;
            this.tlQdGznr.Appearance.EvenRow.BackColor = System.Drawing.Color.Bisque;
            this.tlQdGznr.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlQdGznr.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlQdGznr.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlQdGznr.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlQdGznr.Appearance.VertLine.Options.UseBackColor = true;
            this.tlQdGznr.BandPanelRowHeight = 18;
            this.tlQdGznr.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.band2,
            this.bandGzNr,
            this.bandRemark});
            this.tlQdGznr.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colGzNr,
            this.colValue});
            this.tlQdGznr.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlQdGznr.ChangeEditStateOnColHeaderClick = false;
            this.tlQdGznr.CustomColorDictionary = null;
            this.tlQdGznr.CustomCursorOfColumnButton = true;
            this.tlQdGznr.CustomCursorOfRowIndicator = true;
            this.tlQdGznr.CustomDrawTreeLine = false;
            this.tlQdGznr.CustomNodeIndicator = true;
            this.tlQdGznr.DataSourcePlus = null;
            this.tlQdGznr.DecimalsColumns = null;
            this.tlQdGznr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlQdGznr.FixedColCaption = "编号";
            this.tlQdGznr.FixedNodeCellLine = true;
            this.tlQdGznr.HideButtonWhenEmptyItems = false;
            this.tlQdGznr.IndicatorWidth = 45;
            this.tlQdGznr.KeepAutoControlColumnVisible = false;
            this.tlQdGznr.LayoutName = null;
            this.tlQdGznr.Location = new System.Drawing.Point(0, 22);
            this.tlQdGznr.LookAndFeel.SkinName = "DevExpress Style";
            this.tlQdGznr.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlQdGznr.Name = "tlQdGznr";
            this.tlQdGznr.BeginUnboundLoad();
            this.tlQdGznr.AppendNode(new object[] {
            null,
            null}, -1);
            this.tlQdGznr.AppendNode(new object[] {
            null,
            null}, 0);
            this.tlQdGznr.AppendNode(new object[] {
            null,
            null}, 0);
            this.tlQdGznr.EndUnboundLoad();
            this.tlQdGznr.OnCustomDoubleClick = null;
            this.tlQdGznr.OnGetNodeValue = null;
            this.tlQdGznr.OnSetNodeValue = null;
            this.tlQdGznr.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlQdGznr.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlQdGznr.OptionsBehavior.ResizeNodes = false;
            this.tlQdGznr.OptionsCustomization.AllowBandMoving = false;
            this.tlQdGznr.OptionsCustomization.AllowColumnMoving = false;
            this.tlQdGznr.OptionsMenu.EnableColumnMenu = false;
            this.tlQdGznr.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlQdGznr.OptionsSelection.KeepSelectedOnClick = false;
            this.tlQdGznr.OptionsSelection.MultiSelect = true;
            this.tlQdGznr.OptionsSelection.UseIndicatorForSelection = true;
            this.tlQdGznr.OptionsView.AutoWidth = false;
            this.tlQdGznr.OptionsView.ShowColumns = false;
            this.tlQdGznr.OptionsView.ShowFirstLines = false;
            this.tlQdGznr.OptionsView.ShowRoot = false;
            this.tlQdGznr.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkValue,
            this.repositoryItemComboBox1,
            this.popupValue,
            this.memoGzNr});
            this.tlQdGznr.RowHeight = 18;
            this.tlQdGznr.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlQdGznr.Size = new System.Drawing.Size(528, 308);
            this.tlQdGznr.TabIndex = 3;
            // 
            // colGzNr
            // 
            this.colGzNr.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colGzNr.AppearanceHeader.Options.UseFont = true;
            this.colGzNr.AppearanceHeader.Options.UseTextOptions = true;
            this.colGzNr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGzNr.Caption = "工作内容";
            this.colGzNr.ColumnEdit = this.memoGzNr;
            this.colGzNr.FieldName = "num_index";
            this.colGzNr.MinWidth = 34;
            this.colGzNr.Name = "colGzNr";
            this.colGzNr.OptionsColumn.AllowMove = false;
            this.colGzNr.OptionsColumn.AllowSort = false;
            this.colGzNr.Visible = true;
            this.colGzNr.VisibleIndex = 0;
            this.colGzNr.Width = 390;
            // 
            // colValue
            // 
            this.colValue.AppearanceCell.Options.UseTextOptions = true;
            this.colValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValue.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colValue.AppearanceHeader.Options.UseFont = true;
            this.colValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValue.Caption = "内容";
            this.colValue.ColumnEdit = this.chkValue;
            this.colValue.FieldName = "Value";
            this.colValue.MinWidth = 34;
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 72;
            // 
            // chkValue
            // 
            this.chkValue.AutoHeight = false;
            this.chkValue.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkValue.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkValue.Name = "chkValue";
            this.chkValue.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoComplete = false;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // popupValue
            // 
            this.popupValue.AutoHeight = false;
            this.popupValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupValue.Name = "popupValue";
            this.popupValue.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.popupValue.PopupSizeable = false;
            this.popupValue.ShowPopupCloseButton = false;
            this.popupValue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // navigationFrame1
            // 
            this.navigationFrame1.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.navigationFrame1.Controls.Add(this.pageList);
            this.navigationFrame1.Controls.Add(this.pageText);
            this.navigationFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame1.Location = new System.Drawing.Point(0, 0);
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.pageList,
            this.pageText});
            this.navigationFrame1.SelectedPage = this.pageText;
            this.navigationFrame1.Size = new System.Drawing.Size(528, 330);
            this.navigationFrame1.TabIndex = 4;
            this.navigationFrame1.Text = "navigationFrame1";
            // 
            // pageList
            // 
            this.pageList.Controls.Add(this.tlQdGznr);
            this.pageList.Controls.Add(this.toolStrip1);
            this.pageList.Name = "pageList";
            this.pageList.Size = new System.Drawing.Size(528, 330);
            // 
            // pageText
            // 
            this.pageText.Controls.Add(this.txtGzNr);
            this.pageText.Name = "pageText";
            this.pageText.Size = new System.Drawing.Size(528, 330);
            // 
            // txtGzNr
            // 
            this.txtGzNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGzNr.Location = new System.Drawing.Point(0, 0);
            this.txtGzNr.Multiline = true;
            this.txtGzNr.Name = "txtGzNr";
            this.txtGzNr.ReadOnly = true;
            this.txtGzNr.Size = new System.Drawing.Size(528, 330);
            this.txtGzNr.TabIndex = 1;
            // 
            // band2
            // 
            this.band2.Caption = "band2";
            this.band2.Name = "band2";
            this.band2.Visible = false;
            this.band2.Width = 146;
            // 
            // bandGzNr
            // 
            this.bandGzNr.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGzNr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGzNr.Caption = "工作内容";
            this.bandGzNr.Columns.Add(this.colGzNr);
            this.bandGzNr.MinWidth = 34;
            this.bandGzNr.Name = "bandGzNr";
            this.bandGzNr.OptionsBand.AllowMove = false;
            this.bandGzNr.Width = 390;
            // 
            // bandRemark
            // 
            this.bandRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRemark.Caption = "备注";
            this.bandRemark.Columns.Add(this.colValue);
            this.bandRemark.Name = "bandRemark";
            this.bandRemark.OptionsBand.AllowMove = false;
            this.bandRemark.Width = 72;
            // 
            // memoGzNr
            // 
            this.memoGzNr.Name = "memoGzNr";
            // 
            // GzNrLstForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 330);
            this.Controls.Add(this.navigationFrame1);
            this.Name = "GzNrLstForm";
            this.Text = "GzNrLstForm";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlQdGznr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoGzNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).EndInit();
            this.navigationFrame1.ResumeLayout(false);
            this.pageList.ResumeLayout(false);
            this.pageText.ResumeLayout(false);
            this.pageText.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnListForm;
        private System.Windows.Forms.ToolStripButton btnAddGroup;
        private System.Windows.Forms.ToolStripButton btnInsertGroup;
        private System.Windows.Forms.ToolStripButton btnCopyUp;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnUnion;
        private System.Windows.Forms.ToolStripButton btnSplit;
        private System.Windows.Forms.ToolStripButton btnMoveDown;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIndex;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGuide;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbContent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colContent;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkContent;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupGuide;
        public RaldaZa.UIControl.cxTreeList tlQdGznr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGzNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkValue;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupValue;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame1;
        private DevExpress.XtraBars.Navigation.NavigationPage pageList;
        private DevExpress.XtraBars.Navigation.NavigationPage pageText;
        private DevExpress.XtraTreeList.Columns.TreeListBand band2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandGzNr;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoGzNr;
        private System.Windows.Forms.ToolStripButton btnTextMode;
        private System.Windows.Forms.TextBox txtGzNr;
    }
}
