namespace 工作特征和工作内容
{
    public partial class WorkFeaturesAndWorkContentsFrm : RaldaZa.QD2013.BaseGclExpansionView
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkFeaturesAndWorkContentsFrm));
            this.pnlFeaturesHeader = new System.Windows.Forms.Panel();
            this.pnlTextMode = new System.Windows.Forms.Panel();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.pnlListMode = new System.Windows.Forms.Panel();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.lblFeatures = new System.Windows.Forms.Label();
            this.pnlFeaturesBody = new System.Windows.Forms.Panel();
            this.pnlFeaturesView = new System.Windows.Forms.Panel();
            this.pnlFeaturesList = new System.Windows.Forms.Panel();
            this.tlTzs = new RaldaZa.UIControl.cxTreeList();
            this.bandFeatureName = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colFeatureName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.memoFeature = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.bandFeatureValue = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colFeatureValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmbContent = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bandFeatureChecked = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colFeatureChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkFeature = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupFeature = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.tsFeatures = new System.Windows.Forms.ToolStrip();
            this.tsbFeature1 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature2 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature3 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature4 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature5 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature6 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature7 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature8 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature9 = new System.Windows.Forms.ToolStripButton();
            this.tssbFeature = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiFeature1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFeature2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssFeature1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFeature10 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature11 = new System.Windows.Forms.ToolStripButton();
            this.tssFeature2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFeature12 = new System.Windows.Forms.ToolStripButton();
            this.tsbFeature13 = new System.Windows.Forms.ToolStripButton();
            this.tssFeature3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFeature14 = new System.Windows.Forms.ToolStripButton();
            this.rtxTextTz = new System.Windows.Forms.TextBox();
            this.bandSpare3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandSpare2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandSpare1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.sourceSelector = new 工作特征和工作内容.SourceSelectorControl();
            this.timerMain = new System.Windows.Forms.Timer();
            this.splitFeatures = new System.Windows.Forms.SplitContainer();
            this.tlContents = new RaldaZa.UIControl.cxTreeList();
            this.bandContentHidden = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandContentName = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colContentName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.memoContent = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.bandContentChecked = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colContentChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkContent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.popupContent = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.pnlContents = new System.Windows.Forms.Panel();
            this.tsContents = new System.Windows.Forms.ToolStrip();
            this.tsbContent1 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent2 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent3 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent4 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent5 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent6 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent7 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent8 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent9 = new System.Windows.Forms.ToolStripButton();
            this.tsbContent10 = new System.Windows.Forms.ToolStripButton();
            this.pnlContentsHeader = new System.Windows.Forms.Panel();
            this.pnlContentsGap2 = new System.Windows.Forms.Panel();
            this.pnlContentsGap1 = new System.Windows.Forms.Panel();
            this.lblContents = new System.Windows.Forms.Label();
            this.pnlFeaturesHeader.SuspendLayout();
            this.pnlTextMode.SuspendLayout();
            this.pnlListMode.SuspendLayout();
            this.pnlFeaturesBody.SuspendLayout();
            this.pnlFeaturesView.SuspendLayout();
            this.pnlFeaturesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlTzs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFeature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFeature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFeature)).BeginInit();
            this.tsFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitFeatures)).BeginInit();
            this.splitFeatures.Panel2.SuspendLayout();
            this.splitFeatures.Panel1.SuspendLayout();
            this.splitFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContent)).BeginInit();
            this.pnlContents.SuspendLayout();
            this.tsContents.SuspendLayout();
            this.pnlContentsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFeaturesHeader
            // 
            this.pnlFeaturesHeader.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.pnlFeaturesHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFeaturesHeader.Controls.Add(this.pnlTextMode);
            this.pnlFeaturesHeader.Controls.Add(this.pnlListMode);
            this.pnlFeaturesHeader.Controls.Add(this.lblFeatures);
            this.pnlFeaturesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFeaturesHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlFeaturesHeader.Name = "pnlFeaturesHeader";
            this.pnlFeaturesHeader.Size = new System.Drawing.Size(519, 23);
            this.pnlFeaturesHeader.TabIndex = 1;
            // 
            // pnlTextMode
            // 
            this.pnlTextMode.AutoSize = true;
            this.pnlTextMode.Controls.Add(this.rbText);
            this.pnlTextMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTextMode.Location = new System.Drawing.Point(140, 0);
            this.pnlTextMode.Name = "pnlTextMode";
            this.pnlTextMode.Size = new System.Drawing.Size(71, 21);
            this.pnlTextMode.TabIndex = 5;
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.rbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbText.Location = new System.Drawing.Point(0, 0);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(71, 21);
            this.rbText.TabIndex = 2;
            this.rbText.UseVisualStyleBackColor = false;
            this.rbText.CheckedChanged += new System.EventHandler(this.RmqalrkSVtK);
            // 
            // pnlListMode
            // 
            this.pnlListMode.AutoSize = true;
            this.pnlListMode.Controls.Add(this.rbList);
            this.pnlListMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlListMode.Location = new System.Drawing.Point(69, 0);
            this.pnlListMode.Name = "pnlListMode";
            this.pnlListMode.Size = new System.Drawing.Size(71, 21);
            this.pnlListMode.TabIndex = 4;
            // 
            // rbList
            // 
            this.rbList.AutoSize = true;
            this.rbList.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.rbList.Checked = true;
            this.rbList.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbList.Location = new System.Drawing.Point(0, 0);
            this.rbList.Name = "rbList";
            this.rbList.Size = new System.Drawing.Size(71, 21);
            this.rbList.TabIndex = 1;
            this.rbList.TabStop = true;
            this.rbList.UseVisualStyleBackColor = false;
            this.rbList.CheckedChanged += new System.EventHandler(this.RmqalrkSVtK);
            // 
            // lblFeatures
            // 
            this.lblFeatures.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFeatures.Location = new System.Drawing.Point(0, 0);
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Size = new System.Drawing.Size(69, 21);
            this.lblFeatures.TabIndex = 0;
            this.lblFeatures.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFeaturesBody
            // 
            this.pnlFeaturesBody.Controls.Add(this.pnlFeaturesView);
            this.pnlFeaturesBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeaturesBody.Location = new System.Drawing.Point(0, 23);
            this.pnlFeaturesBody.Name = "pnlFeaturesBody";
            this.pnlFeaturesBody.Size = new System.Drawing.Size(519, 330);
            this.pnlFeaturesBody.TabIndex = 2;
            // 
            // pnlFeaturesView
            // 
            this.pnlFeaturesView.Controls.Add(this.pnlFeaturesList);
            this.pnlFeaturesView.Controls.Add(this.rtxTextTz);
            this.pnlFeaturesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeaturesView.Location = new System.Drawing.Point(0, 0);
            this.pnlFeaturesView.MinimumSize = new System.Drawing.Size(400, 0);
            this.pnlFeaturesView.Name = "pnlFeaturesView";
            this.pnlFeaturesView.Size = new System.Drawing.Size(519, 330);
            this.pnlFeaturesView.TabIndex = 4;
            // 
            // pnlFeaturesList
            // 
            this.pnlFeaturesList.Controls.Add(this.tlTzs);
            this.pnlFeaturesList.Controls.Add(this.tsFeatures);
            this.pnlFeaturesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeaturesList.Location = new System.Drawing.Point(0, 0);
            this.pnlFeaturesList.Name = "pnlFeaturesList";
            this.pnlFeaturesList.Size = new System.Drawing.Size(519, 330);
            this.pnlFeaturesList.TabIndex = 0;
            // 
            // tlTzs
            // 
            this.tlTzs.BandPanelRowHeight = 18;
            this.tlTzs.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandFeatureName,
            this.bandFeatureValue,
            this.bandFeatureChecked});
            this.tlTzs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFeatureName,
            this.colFeatureValue,
            this.colFeatureChecked});
            this.tlTzs.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlTzs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlTzs.Location = new System.Drawing.Point(0, 22);
            this.tlTzs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlTzs.Name = "tlTzs";
            this.tlTzs.BeginUnboundLoad();
            this.tlTzs.AppendNode(new object[3], -1);
            this.tlTzs.AppendNode(new object[3], 0);
            this.tlTzs.AppendNode(new object[3], 0);
            this.tlTzs.EndUnboundLoad();
            this.tlTzs.OnGetNodeValue = null;
            this.tlTzs.OnSetNodeValue = null;
            this.tlTzs.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlTzs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkFeature,
            this.cmbContent,
            this.popupFeature,
            this.memoFeature});
            this.tlTzs.RowHeight = 18;
            this.tlTzs.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlTzs.Size = new System.Drawing.Size(519, 308);
            this.tlTzs.TabIndex = 2;
            this.tlTzs.OnQueryCellOptionsValue += new System.EventHandler<RaldaZa.UIControl.QueryCellOptionsValueEventArgs>(this.iHlalamSH3Y);
            this.tlTzs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.v58alEeILJt);
            this.tlTzs.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnTzFocusedNodeChanged);
            // 
            // bandFeatureName
            // 
            this.bandFeatureName.AppearanceHeader.Options.UseTextOptions = true;
            this.bandFeatureName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandFeatureName.Columns.Add(this.colFeatureName);
            this.bandFeatureName.MinWidth = 34;
            this.bandFeatureName.Name = "bandFeatureName";
            this.bandFeatureName.Width = 179;
            // 
            // colFeatureName
            // 
            this.colFeatureName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeatureName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFeatureName.ColumnEdit = this.memoFeature;
            this.colFeatureName.MinWidth = 34;
            this.colFeatureName.Name = "colFeatureName";
            this.colFeatureName.OptionsColumn.AllowMove = false;
            this.colFeatureName.OptionsColumn.AllowSort = false;
            this.colFeatureName.Visible = true;
            this.colFeatureName.VisibleIndex = 0;
            this.colFeatureName.Width = 179;
            // 
            // memoFeature
            // 
            this.memoFeature.Name = "memoFeature";
            // 
            // bandFeatureValue
            // 
            this.bandFeatureValue.AppearanceHeader.Options.UseTextOptions = true;
            this.bandFeatureValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandFeatureValue.Columns.Add(this.colFeatureValue);
            this.bandFeatureValue.Name = "bandFeatureValue";
            this.bandFeatureValue.Width = 271;
            // 
            // colFeatureValue
            // 
            this.colFeatureValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeatureValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFeatureValue.ColumnEdit = this.cmbContent;
            this.colFeatureValue.Name = "colFeatureValue";
            this.colFeatureValue.OptionsColumn.AllowMove = false;
            this.colFeatureValue.OptionsColumn.AllowSort = false;
            this.colFeatureValue.Visible = true;
            this.colFeatureValue.VisibleIndex = 1;
            this.colFeatureValue.Width = 271;
            // 
            // cmbContent
            // 
            this.cmbContent.AllowFocused = false;
            this.cmbContent.AutoHeight = false;
            this.cmbContent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbContent.Name = "cmbContent";
            // 
            // bandFeatureChecked
            // 
            this.bandFeatureChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.bandFeatureChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandFeatureChecked.Columns.Add(this.colFeatureChecked);
            this.bandFeatureChecked.Name = "bandFeatureChecked";
            this.bandFeatureChecked.Width = 35;
            // 
            // colFeatureChecked
            // 
            this.colFeatureChecked.AppearanceCell.Options.UseTextOptions = true;
            this.colFeatureChecked.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFeatureChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeatureChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFeatureChecked.ColumnEdit = this.chkFeature;
            this.colFeatureChecked.Name = "colFeatureChecked";
            this.colFeatureChecked.OptionsColumn.AllowMove = false;
            this.colFeatureChecked.OptionsColumn.AllowSort = false;
            this.colFeatureChecked.Visible = true;
            this.colFeatureChecked.VisibleIndex = 2;
            this.colFeatureChecked.Width = 35;
            // 
            // chkFeature
            // 
            this.chkFeature.AutoHeight = false;
            this.chkFeature.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkFeature.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkFeature.Name = "chkFeature";
            this.chkFeature.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkFeature.CheckedChanged += new System.EventHandler(this.Xx4alT9SaKE);
            // 
            // popupFeature
            // 
            this.popupFeature.AutoHeight = false;
            this.popupFeature.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupFeature.Name = "popupFeature";
            this.popupFeature.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.popupFeature.PopupSizeable = false;
            this.popupFeature.ShowPopupCloseButton = false;
            this.popupFeature.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // tsFeatures
            // 
            this.tsFeatures.AutoSize = false;
            this.tsFeatures.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsFeatures.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFeature1,
            this.tsbFeature2,
            this.tsbFeature3,
            this.tsbFeature4,
            this.tsbFeature5,
            this.tsbFeature6,
            this.tsbFeature7,
            this.tsbFeature8,
            this.tsbFeature9,
            this.tssbFeature,
            this.tssFeature1,
            this.tsbFeature10,
            this.tsbFeature11,
            this.tssFeature2,
            this.tsbFeature12,
            this.tsbFeature13,
            this.tssFeature3,
            this.tsbFeature14});
            this.tsFeatures.Location = new System.Drawing.Point(0, 0);
            this.tsFeatures.Name = "tsFeatures";
            this.tsFeatures.Size = new System.Drawing.Size(519, 22);
            this.tsFeatures.TabIndex = 1;
            // 
            // tsbFeature1
            // 
            this.tsbFeature1.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature1.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature1.Image")));
            this.tsbFeature1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature1.Name = "tsbFeature1";
            this.tsbFeature1.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature2
            // 
            this.tsbFeature2.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature2.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature2.Image")));
            this.tsbFeature2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature2.Name = "tsbFeature2";
            this.tsbFeature2.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature3
            // 
            this.tsbFeature3.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature3.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature3.Image")));
            this.tsbFeature3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature3.Name = "tsbFeature3";
            this.tsbFeature3.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature4
            // 
            this.tsbFeature4.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature4.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature4.Image")));
            this.tsbFeature4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature4.Name = "tsbFeature4";
            this.tsbFeature4.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature5
            // 
            this.tsbFeature5.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature5.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature5.Image")));
            this.tsbFeature5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature5.Name = "tsbFeature5";
            this.tsbFeature5.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature6
            // 
            this.tsbFeature6.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature6.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature6.Image")));
            this.tsbFeature6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature6.Name = "tsbFeature6";
            this.tsbFeature6.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature7
            // 
            this.tsbFeature7.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature7.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature7.Image")));
            this.tsbFeature7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature7.Name = "tsbFeature7";
            this.tsbFeature7.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature8
            // 
            this.tsbFeature8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature8.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature8.Image")));
            this.tsbFeature8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature8.Name = "tsbFeature8";
            this.tsbFeature8.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature9
            // 
            this.tsbFeature9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature9.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature9.Image")));
            this.tsbFeature9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature9.Name = "tsbFeature9";
            this.tsbFeature9.Size = new System.Drawing.Size(23, 19);
            // 
            // tssbFeature
            // 
            this.tssbFeature.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssbFeature.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFeature1,
            this.tsmiFeature2});
            this.tssbFeature.Image = ((System.Drawing.Image)(resources.GetObject("tssbFeature.Image")));
            this.tssbFeature.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbFeature.Name = "tssbFeature";
            this.tssbFeature.Size = new System.Drawing.Size(32, 19);
            this.tssbFeature.Visible = false;
            this.tssbFeature.ButtonClick += new System.EventHandler(this.GEsaln1XVpb);
            // 
            // tsmiFeature1
            // 
            this.tsmiFeature1.Name = "tsmiFeature1";
            this.tsmiFeature1.Size = new System.Drawing.Size(124, 22);
            // 
            // tsmiFeature2
            // 
            this.tsmiFeature2.Name = "tsmiFeature2";
            this.tsmiFeature2.Size = new System.Drawing.Size(124, 22);
            // 
            // tssFeature1
            // 
            this.tssFeature1.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tssFeature1.Name = "tssFeature1";
            this.tssFeature1.Size = new System.Drawing.Size(6, 22);
            // 
            // tsbFeature10
            // 
            this.tsbFeature10.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature10.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature10.Image")));
            this.tsbFeature10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature10.Name = "tsbFeature10";
            this.tsbFeature10.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbFeature11
            // 
            this.tsbFeature11.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature11.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature11.Image")));
            this.tsbFeature11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature11.Name = "tsbFeature11";
            this.tsbFeature11.Size = new System.Drawing.Size(23, 19);
            // 
            // tssFeature2
            // 
            this.tssFeature2.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tssFeature2.Name = "tssFeature2";
            this.tssFeature2.Size = new System.Drawing.Size(6, 22);
            // 
            // tsbFeature12
            // 
            this.tsbFeature12.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature12.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature12.Image")));
            this.tsbFeature12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature12.Name = "tsbFeature12";
            this.tsbFeature12.Size = new System.Drawing.Size(76, 19);
            // 
            // tsbFeature13
            // 
            this.tsbFeature13.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature13.Name = "tsbFeature13";
            this.tsbFeature13.Size = new System.Drawing.Size(60, 19);
            // 
            // tssFeature3
            // 
            this.tssFeature3.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tssFeature3.Name = "tssFeature3";
            this.tssFeature3.Size = new System.Drawing.Size(6, 22);
            // 
            // tsbFeature14
            // 
            this.tsbFeature14.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbFeature14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFeature14.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeature14.Image")));
            this.tsbFeature14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeature14.Name = "tsbFeature14";
            this.tsbFeature14.Size = new System.Drawing.Size(23, 19);
            this.tsbFeature14.Visible = false;
            // 
            // rtxTextTz
            // 
            this.rtxTextTz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxTextTz.Location = new System.Drawing.Point(0, 0);
            this.rtxTextTz.Multiline = true;
            this.rtxTextTz.Name = "rtxTextTz";
            this.rtxTextTz.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rtxTextTz.Size = new System.Drawing.Size(519, 330);
            this.rtxTextTz.TabIndex = 0;
            this.rtxTextTz.Leave += new System.EventHandler(this.Kn7a1U4g28f);
            this.rtxTextTz.TextChanged += new System.EventHandler(this.lFSal7EgiPI);
            this.rtxTextTz.Validated += new System.EventHandler(this.g0Ma1zwQAIW);
            // 
            // bandSpare3
            // 
            this.bandSpare3.Name = "bandSpare3";
            this.bandSpare3.Visible = false;
            this.bandSpare3.Width = 146;
            // 
            // bandSpare2
            // 
            this.bandSpare2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandSpare2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandSpare2.MinWidth = 34;
            this.bandSpare2.Name = "bandSpare2";
            this.bandSpare2.OptionsBand.AllowMove = false;
            this.bandSpare2.Width = 301;
            // 
            // bandSpare1
            // 
            this.bandSpare1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandSpare1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandSpare1.Name = "bandSpare1";
            this.bandSpare1.OptionsBand.AllowMove = false;
            this.bandSpare1.Width = 72;
            // 
            // sourceSelector
            // 
            this.sourceSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceSelector.Location = new System.Drawing.Point(0, 0);
            this.sourceSelector.Name = "sourceSelector";
            this.sourceSelector.Size = new System.Drawing.Size(96, 100);
            this.sourceSelector.TabIndex = 0;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 5000;
            this.timerMain.Tick += new System.EventHandler(this.sm1alLJiKek);
            // 
            // splitFeatures
            // 
            this.splitFeatures.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitFeatures.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitFeatures.Location = new System.Drawing.Point(0, 0);
            this.splitFeatures.Name = "splitFeatures";
            // 
            // splitFeatures.Panel2
            // 
            this.splitFeatures.Panel2.Controls.Add(this.pnlFeaturesBody);
            this.splitFeatures.Panel2.Controls.Add(this.pnlFeaturesHeader);
            // 
            // splitFeatures.Panel1
            // 
            this.splitFeatures.Panel1.Controls.Add(this.sourceSelector);
            this.splitFeatures.Panel1Collapsed = true;
            this.splitFeatures.Size = new System.Drawing.Size(519, 353);
            this.splitFeatures.SplitterDistance = 494;
            this.splitFeatures.SplitterWidth = 1;
            this.splitFeatures.TabIndex = 5;
            // 
            // tlContents
            // 
            this.tlContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlContents.BandPanelRowHeight = 18;
            this.tlContents.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandContentHidden,
            this.bandContentName,
            this.bandContentChecked});
            this.tlContents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colContentName,
            this.colContentChecked});
            this.tlContents.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlContents.Location = new System.Drawing.Point(0, 45);
            this.tlContents.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlContents.Name = "tlContents";
            this.tlContents.BeginUnboundLoad();
            this.tlContents.AppendNode(new object[2], -1);
            this.tlContents.AppendNode(new object[2], 0);
            this.tlContents.AppendNode(new object[2], 0);
            this.tlContents.EndUnboundLoad();
            this.tlContents.OnGetNodeValue = null;
            this.tlContents.OnSetNodeValue = null;
            this.tlContents.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlContents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkContent,
            this.repositoryItemComboBox1,
            this.popupContent,
            this.memoContent});
            this.tlContents.RowHeight = 18;
            this.tlContents.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlContents.Size = new System.Drawing.Size(426, 308);
            this.tlContents.TabIndex = 7;
            this.tlContents.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnQdGznrFocusedNodeChanged);
            // 
            // bandContentHidden
            // 
            this.bandContentHidden.Name = "bandContentHidden";
            this.bandContentHidden.Visible = false;
            this.bandContentHidden.Width = 146;
            // 
            // bandContentName
            // 
            this.bandContentName.AppearanceHeader.Options.UseTextOptions = true;
            this.bandContentName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandContentName.Columns.Add(this.colContentName);
            this.bandContentName.MinWidth = 34;
            this.bandContentName.Name = "bandContentName";
            this.bandContentName.OptionsBand.AllowMove = false;
            this.bandContentName.Width = 331;
            // 
            // colContentName
            // 
            this.colContentName.AppearanceHeader.Options.UseTextOptions = true;
            this.colContentName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContentName.ColumnEdit = this.memoContent;
            this.colContentName.MinWidth = 34;
            this.colContentName.Name = "colContentName";
            this.colContentName.OptionsColumn.AllowMove = false;
            this.colContentName.OptionsColumn.AllowSort = false;
            this.colContentName.Visible = true;
            this.colContentName.VisibleIndex = 0;
            this.colContentName.Width = 326;
            // 
            // memoContent
            // 
            this.memoContent.Name = "memoContent";
            // 
            // bandContentChecked
            // 
            this.bandContentChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.bandContentChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandContentChecked.Columns.Add(this.colContentChecked);
            this.bandContentChecked.Name = "bandContentChecked";
            this.bandContentChecked.OptionsBand.AllowMove = false;
            this.bandContentChecked.Width = 52;
            // 
            // colContentChecked
            // 
            this.colContentChecked.AppearanceCell.Options.UseTextOptions = true;
            this.colContentChecked.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContentChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colContentChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContentChecked.ColumnEdit = this.chkContent;
            this.colContentChecked.MinWidth = 34;
            this.colContentChecked.Name = "colContentChecked";
            this.colContentChecked.OptionsColumn.AllowSort = false;
            this.colContentChecked.Visible = true;
            this.colContentChecked.VisibleIndex = 1;
            this.colContentChecked.Width = 52;
            // 
            // chkContent
            // 
            this.chkContent.AutoHeight = false;
            this.chkContent.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkContent.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkContent.Name = "chkContent";
            this.chkContent.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkContent.CheckedChanged += new System.EventHandler(this.idlalZXRfuU);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AllowFocused = false;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // popupContent
            // 
            this.popupContent.AutoHeight = false;
            this.popupContent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContent.Name = "popupContent";
            this.popupContent.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.popupContent.PopupSizeable = false;
            this.popupContent.ShowPopupCloseButton = false;
            this.popupContent.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // splitterMain
            // 
            this.splitterMain.Location = new System.Drawing.Point(519, 0);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(6, 353);
            this.splitterMain.TabIndex = 8;
            this.splitterMain.TabStop = false;
            // 
            // pnlContents
            // 
            this.pnlContents.Controls.Add(this.tsContents);
            this.pnlContents.Controls.Add(this.pnlContentsHeader);
            this.pnlContents.Controls.Add(this.tlContents);
            this.pnlContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContents.Location = new System.Drawing.Point(525, 0);
            this.pnlContents.Name = "pnlContents";
            this.pnlContents.Size = new System.Drawing.Size(426, 353);
            this.pnlContents.TabIndex = 9;
            // 
            // tsContents
            // 
            this.tsContents.AutoSize = false;
            this.tsContents.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsContents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbContent1,
            this.tsbContent2,
            this.tsbContent3,
            this.tsbContent4,
            this.tsbContent5,
            this.tsbContent6,
            this.tsbContent7,
            this.tsbContent8,
            this.tsbContent9,
            this.tsbContent10});
            this.tsContents.Location = new System.Drawing.Point(0, 23);
            this.tsContents.Name = "tsContents";
            this.tsContents.Size = new System.Drawing.Size(426, 22);
            this.tsContents.TabIndex = 10;
            // 
            // tsbContent1
            // 
            this.tsbContent1.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent1.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent1.Image")));
            this.tsbContent1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent1.Name = "tsbContent1";
            this.tsbContent1.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent2
            // 
            this.tsbContent2.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent2.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent2.Image")));
            this.tsbContent2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent2.Name = "tsbContent2";
            this.tsbContent2.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent3
            // 
            this.tsbContent3.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent3.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent3.Image")));
            this.tsbContent3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent3.Name = "tsbContent3";
            this.tsbContent3.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent4
            // 
            this.tsbContent4.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent4.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent4.Image")));
            this.tsbContent4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent4.Name = "tsbContent4";
            this.tsbContent4.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent5
            // 
            this.tsbContent5.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent5.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent5.Image")));
            this.tsbContent5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent5.Name = "tsbContent5";
            this.tsbContent5.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent6
            // 
            this.tsbContent6.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent6.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent6.Image")));
            this.tsbContent6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent6.Name = "tsbContent6";
            this.tsbContent6.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent7
            // 
            this.tsbContent7.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.tsbContent7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent7.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent7.Image")));
            this.tsbContent7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent7.Name = "tsbContent7";
            this.tsbContent7.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent8
            // 
            this.tsbContent8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent8.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent8.Image")));
            this.tsbContent8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent8.Name = "tsbContent8";
            this.tsbContent8.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent9
            // 
            this.tsbContent9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContent9.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent9.Image")));
            this.tsbContent9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent9.Name = "tsbContent9";
            this.tsbContent9.Size = new System.Drawing.Size(23, 19);
            // 
            // tsbContent10
            // 
            this.tsbContent10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbContent10.Image = ((System.Drawing.Image)(resources.GetObject("tsbContent10.Image")));
            this.tsbContent10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContent10.Name = "tsbContent10";
            this.tsbContent10.Size = new System.Drawing.Size(60, 19);
            // 
            // pnlContentsHeader
            // 
            this.pnlContentsHeader.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.pnlContentsHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContentsHeader.Controls.Add(this.pnlContentsGap2);
            this.pnlContentsHeader.Controls.Add(this.pnlContentsGap1);
            this.pnlContentsHeader.Controls.Add(this.lblContents);
            this.pnlContentsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContentsHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlContentsHeader.Name = "pnlContentsHeader";
            this.pnlContentsHeader.Size = new System.Drawing.Size(426, 23);
            this.pnlContentsHeader.TabIndex = 9;
            // 
            // pnlContentsGap2
            // 
            this.pnlContentsGap2.AutoSize = true;
            this.pnlContentsGap2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContentsGap2.Location = new System.Drawing.Point(69, 0);
            this.pnlContentsGap2.Name = "pnlContentsGap2";
            this.pnlContentsGap2.Size = new System.Drawing.Size(0, 21);
            this.pnlContentsGap2.TabIndex = 5;
            // 
            // pnlContentsGap1
            // 
            this.pnlContentsGap1.AutoSize = true;
            this.pnlContentsGap1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContentsGap1.Location = new System.Drawing.Point(69, 0);
            this.pnlContentsGap1.Name = "pnlContentsGap1";
            this.pnlContentsGap1.Size = new System.Drawing.Size(0, 21);
            this.pnlContentsGap1.TabIndex = 4;
            // 
            // lblContents
            // 
            this.lblContents.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContents.Location = new System.Drawing.Point(0, 0);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(69, 21);
            this.lblContents.TabIndex = 0;
            this.lblContents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WorkFeaturesAndWorkContentsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(951, 353);
            this.Controls.Add(this.pnlContents);
            this.Controls.Add(this.splitterMain);
            this.Controls.Add(this.splitFeatures);
            this.Name = "WorkFeaturesAndWorkContentsFrm";
            this.Text = "工作特征和工作内容";
            this.Load += new System.EventHandler(this.fjZalsWjuTJ);
            this.pnlFeaturesHeader.ResumeLayout(false);
            this.pnlFeaturesHeader.PerformLayout();
            this.pnlTextMode.ResumeLayout(false);
            this.pnlTextMode.PerformLayout();
            this.pnlListMode.ResumeLayout(false);
            this.pnlListMode.PerformLayout();
            this.pnlFeaturesBody.ResumeLayout(false);
            this.pnlFeaturesView.ResumeLayout(false);
            this.pnlFeaturesView.PerformLayout();
            this.pnlFeaturesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlTzs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFeature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFeature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFeature)).EndInit();
            this.tsFeatures.ResumeLayout(false);
            this.tsFeatures.PerformLayout();
            this.splitFeatures.Panel2.ResumeLayout(false);
            this.splitFeatures.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitFeatures)).EndInit();
            this.splitFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContent)).EndInit();
            this.pnlContents.ResumeLayout(false);
            this.tsContents.ResumeLayout(false);
            this.tsContents.PerformLayout();
            this.pnlContentsHeader.ResumeLayout(false);
            this.pnlContentsHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFeaturesHeader;
        private System.Windows.Forms.Panel pnlTextMode;
#if SECOND_COPY
        private System.Windows.Forms.RadioButton rbText;
#endif
        private System.Windows.Forms.Panel pnlListMode;
#if SECOND_COPY
        private System.Windows.Forms.RadioButton rbList;
#endif
        private System.Windows.Forms.Label lblFeatures;
        private System.Windows.Forms.Panel pnlFeaturesBody;
        private System.Windows.Forms.Panel pnlFeaturesView;
        private System.Windows.Forms.Panel pnlFeaturesList;
#if SECOND_COPY
        private RaldaZa.UIControl.cxTreeList tlTzs;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListBand bandFeatureName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFeatureName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoFeature;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandFeatureValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFeatureValue;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbContent;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListBand bandFeatureChecked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFeatureChecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkFeature;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupFeature;
        private System.Windows.Forms.ToolStrip tsFeatures;
        private System.Windows.Forms.ToolStripButton tsbFeature1;
        private System.Windows.Forms.ToolStripButton tsbFeature2;
        private System.Windows.Forms.ToolStripButton tsbFeature3;
        private System.Windows.Forms.ToolStripButton tsbFeature4;
        private System.Windows.Forms.ToolStripButton tsbFeature5;
        private System.Windows.Forms.ToolStripButton tsbFeature6;
        private System.Windows.Forms.ToolStripButton tsbFeature7;
        private System.Windows.Forms.ToolStripButton tsbFeature8;
        private System.Windows.Forms.ToolStripButton tsbFeature9;
        private System.Windows.Forms.ToolStripSplitButton tssbFeature;
        private System.Windows.Forms.ToolStripMenuItem tsmiFeature1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFeature2;
        private System.Windows.Forms.ToolStripSeparator tssFeature1;
        private System.Windows.Forms.ToolStripButton tsbFeature10;
        private System.Windows.Forms.ToolStripButton tsbFeature11;
        private System.Windows.Forms.ToolStripSeparator tssFeature2;
        private System.Windows.Forms.ToolStripButton tsbFeature12;
        private System.Windows.Forms.ToolStripButton tsbFeature13;
        private System.Windows.Forms.ToolStripSeparator tssFeature3;
        private System.Windows.Forms.ToolStripButton tsbFeature14;
#if SECOND_COPY
        private System.Windows.Forms.TextBox rtxTextTz;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListBand bandSpare3;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandSpare2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandSpare1;
        private 工作特征和工作内容.SourceSelectorControl sourceSelector;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.SplitContainer splitFeatures;
        private RaldaZa.UIControl.cxTreeList tlContents;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandContentHidden;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandContentName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colContentName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoContent;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandContentChecked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colContentChecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkContent;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
#endif
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupContent;
        private System.Windows.Forms.Splitter splitterMain;
        private System.Windows.Forms.Panel pnlContents;
        private System.Windows.Forms.ToolStrip tsContents;
        private System.Windows.Forms.ToolStripButton tsbContent1;
        private System.Windows.Forms.ToolStripButton tsbContent2;
        private System.Windows.Forms.ToolStripButton tsbContent3;
        private System.Windows.Forms.ToolStripButton tsbContent4;
        private System.Windows.Forms.ToolStripButton tsbContent5;
        private System.Windows.Forms.ToolStripButton tsbContent6;
        private System.Windows.Forms.ToolStripButton tsbContent7;
        private System.Windows.Forms.ToolStripButton tsbContent8;
        private System.Windows.Forms.ToolStripButton tsbContent9;
        private System.Windows.Forms.ToolStripButton tsbContent10;
        private System.Windows.Forms.Panel pnlContentsHeader;
        private System.Windows.Forms.Panel pnlContentsGap2;
        private System.Windows.Forms.Panel pnlContentsGap1;
        private System.Windows.Forms.Label lblContents;
    }
}
