namespace RaldaZa.QD2013.取费设置
{
    partial class BatchSetFee_YN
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.漫游式工料机 = new RaldaZa.UIControl.cxTreeList();
            this.bandedGridColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.myDecimalTextEdit1 = new DevExpress.XtraEditors.Repository.MyDecimalTextEdit();
            this.bbtnOK = new DevExpress.XtraBars.BarButtonItem();
            this.bandedGridColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ryhbDetailReviewGridView1 = new DevExpress.XtraTreeList.TreeList();
            this.gridBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.bandedGridColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandedGridColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ryhbDetailReview1 = new RaldaZa.UIControl.cxTreeList();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxLb1 = new System.Windows.Forms.Label();
            this.checkBox1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxLb2 = new System.Windows.Forms.Label();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.设置重设费率 = new System.Windows.Forms.Label();
            this.设置交叉施工增加费 = new System.Windows.Forms.Label();
            this.设置总价包干 = new System.Windows.Forms.Label();
            this.设置暂列金额 = new System.Windows.Forms.Label();
            this.设置特殊调价 = new System.Windows.Forms.Label();
            this.设置赶工措施 = new System.Windows.Forms.Label();
            this.设置安文系数 = new System.Windows.Forms.Label();
            this.设置明细分类 = new System.Windows.Forms.Label();
            this.设置增值税 = new System.Windows.Forms.Label();
            this.设置资质等级 = new System.Windows.Forms.Label();
            this.设置管理费 = new System.Windows.Forms.Label();
            this.设置利润 = new System.Windows.Forms.Label();
            this.设置规费 = new System.Windows.Forms.Label();
            this.设置企业配套人员保险费 = new System.Windows.Forms.Label();
            this.设置施工风险 = new System.Windows.Forms.Label();
            this.设置施工机械设备保险费 = new System.Windows.Forms.Label();
            this.设置经营旅游 = new System.Windows.Forms.Label();
            this.设置城市用地 = new System.Windows.Forms.Label();
            this.设置其他 = new System.Windows.Forms.Label();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myDecimalTextEdit2 = new DevExpress.XtraEditors.Repository.MyDecimalTextEdit();
            this.myRepositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.MyRepositoryItemCheckEdit();
            this.cxTreeList1 = new RaldaZa.UIControl.cxTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.保险费基数标准费率 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.费用类型 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.默认费率 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.比例 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.漫游式工料机)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDecimalTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ryhbDetailReviewGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ryhbDetailReview1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myRepositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // 漫游式工料机
            // 
            this.漫游式工料机.AllowAutoBestFitRows = true;
            this.漫游式工料机.AllowCustomDrawColumnHeader = true;
            this.漫游式工料机.AllowCustomDrawIndicatorImage = false;
            this.漫游式工料机.AllowCustomDrawIndicatorText = true;
            this.漫游式工料机.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.漫游式工料机.Appearance.BandPanel.Options.UseBackColor = true;
            this.漫游式工料机.Appearance.BandPanel.Options.UseTextOptions = true;
            this.漫游式工料机.Appearance.BandPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.漫游式工料机.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.漫游式工料机.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.漫游式工料机.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.漫游式工料机.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.漫游式工料机.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.漫游式工料机.Appearance.HorzLine.Options.UseBackColor = true;
            this.漫游式工料机.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.漫游式工料机.Appearance.VertLine.Options.UseBackColor = true;
            this.漫游式工料机.BandPanelRowHeight = 39;
            this.漫游式工料机.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.gridBand1});
            this.漫游式工料机.CellState = RaldaZa.UIControl.TreeCellState.CellMultiSelect;
            this.漫游式工料机.ChangeEditStateOnColHeaderClick = false;
            this.漫游式工料机.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.treeListColumn2,
            this.保险费基数标准费率,
            this.费用类型,
            this.默认费率,
            this.比例});
            this.漫游式工料机.Cursor = System.Windows.Forms.Cursors.Default;
            this.漫游式工料机.CustomColorDictionary = null;
            this.漫游式工料机.CustomCursorOfColumnButton = false;
            this.漫游式工料机.CustomCursorOfRowIndicator = false;
            this.漫游式工料机.CustomDrawTreeLine = false;
            this.漫游式工料机.CustomNodeIndicator = false;
            this.漫游式工料机.DataSourcePlus = null;
            this.漫游式工料机.DecimalsColumns = "";
            this.漫游式工料机.FixedColCaption = "";
            this.漫游式工料机.FixedNodeCellLine = false;
            this.漫游式工料机.HideButtonWhenEmptyItems = false;
            this.漫游式工料机.IndicatorWidth = 59;
            this.漫游式工料机.KeepAutoControlColumnVisible = false;
            this.漫游式工料机.LayoutName = null;
            this.漫游式工料机.Location = new System.Drawing.Point(1344, 57);
            this.漫游式工料机.LookAndFeel.SkinName = "Blue";
            this.漫游式工料机.LookAndFeel.UseDefaultLookAndFeel = false;
            this.漫游式工料机.Name = "漫游式工料机";
            this.漫游式工料机.OnCustomDoubleClick = null;
            this.漫游式工料机.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
            this.漫游式工料机.OptionsCustomization.AllowBandMoving = false;
            this.漫游式工料机.OptionsCustomization.AllowColumnMoving = false;
            this.漫游式工料机.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.漫游式工料机.OptionsView.AutoWidth = false;
            this.漫游式工料机.OptionsView.ShowFirstLines = false;
            this.漫游式工料机.Size = new System.Drawing.Size(583, 682);
            this.漫游式工料机.TabIndex = 30;
            this.漫游式工料机.Visible = false;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.FieldName = "M_Mark";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.FieldName = "M_ID";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            // 
            // myDecimalTextEdit1
            // 
            this.myDecimalTextEdit1.AutoHeight = false;
            this.myDecimalTextEdit1.Name = "myDecimalTextEdit1";
            // 
            // bbtnOK
            // 
            this.bbtnOK.Caption = "确    定";
            this.bbtnOK.Id = -1;
            this.bbtnOK.ImageIndex = 91;
            this.bbtnOK.Name = "bbtnOK";
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.FieldName = "M_Name";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            // 
            // ryhbDetailReviewGridView1
            // 
            this.ryhbDetailReviewGridView1.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.gridBand1,
            this.gridBand2});
            this.ryhbDetailReviewGridView1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10});
            this.ryhbDetailReviewGridView1.IndicatorWidth = 40;
            this.ryhbDetailReviewGridView1.Name = "ryhbDetailReviewGridView1";
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.gridBand1.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand1.Caption = "定额机具";
            this.gridBand1.Columns.Add(this.treeListColumn1);
            this.gridBand1.Columns.Add(this.bandedGridColumn4);
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.Columns.Add(this.bandedGridColumn6);
            this.gridBand1.Name = "定额机具";
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.Width = 250;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.FieldName = "D_JJ_JXSB_ID";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.FieldName = "D_JJ_JXSB_NAME";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn5.Width = 80;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.FieldName = "D_JJ_JXSB_SHOUJIA";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn6.Width = 70;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(187)))), ((int)(((byte)(241)))));
            this.gridBand2.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand2.Caption = "市场机具";
            this.gridBand2.Columns.Add(this.bandedGridColumn7);
            this.gridBand2.Columns.Add(this.bandedGridColumn8);
            this.gridBand2.Columns.Add(this.bandedGridColumn9);
            this.gridBand2.Columns.Add(this.bandedGridColumn10);
            this.gridBand2.Name = "市场机具";
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.Width = 250;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.FieldName = "M_JJ_JXSB_ID";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.Caption = "M_JJ_JXSB_NAME";
            this.bandedGridColumn8.FieldName = "M_JJ_JXSB_NAME";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn8.Width = 80;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.Caption = "M_JJ_JXSB_SHOUJIA";
            this.bandedGridColumn9.FieldName = "M_JJ_JXSB_SHOUJIA";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn9.Width = 70;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.Caption = "M_Num|机械个数";
            this.bandedGridColumn10.FieldName = "M_Num";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn10.Width = 80;
            // 
            // ryhbDetailReview1
            // 
            this.ryhbDetailReview1.AllowAutoBestFitRows = true;
            this.ryhbDetailReview1.AllowCustomDrawColumnHeader = true;
            this.ryhbDetailReview1.AllowCustomDrawIndicatorImage = false;
            this.ryhbDetailReview1.AllowCustomDrawIndicatorText = true;
            this.ryhbDetailReview1.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.ryhbDetailReview1.Appearance.BandPanel.Options.UseBackColor = true;
            this.ryhbDetailReview1.Appearance.BandPanel.Options.UseTextOptions = true;
            this.ryhbDetailReview1.Appearance.BandPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ryhbDetailReview1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.ryhbDetailReview1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.ryhbDetailReview1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.ryhbDetailReview1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ryhbDetailReview1.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.ryhbDetailReview1.Appearance.HorzLine.Options.UseBackColor = true;
            this.ryhbDetailReview1.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.ryhbDetailReview1.Appearance.VertLine.Options.UseBackColor = true;
            this.ryhbDetailReview1.BandPanelRowHeight = 50;
            this.ryhbDetailReview1.CellState = RaldaZa.UIControl.TreeCellState.CellMultiSelect;
            this.ryhbDetailReview1.ChangeEditStateOnColHeaderClick = false;
            this.ryhbDetailReview1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ryhbDetailReview1.CustomColorDictionary = null;
            this.ryhbDetailReview1.CustomCursorOfColumnButton = false;
            this.ryhbDetailReview1.CustomCursorOfRowIndicator = false;
            this.ryhbDetailReview1.CustomDrawTreeLine = false;
            this.ryhbDetailReview1.CustomNodeIndicator = false;
            this.ryhbDetailReview1.DataSourcePlus = null;
            this.ryhbDetailReview1.DecimalsColumns = "";
            this.ryhbDetailReview1.FixedColCaption = "";
            this.ryhbDetailReview1.FixedNodeCellLine = false;
            this.ryhbDetailReview1.HideButtonWhenEmptyItems = false;
            this.ryhbDetailReview1.IndicatorWidth = 62;
            this.ryhbDetailReview1.KeepAutoControlColumnVisible = false;
            this.ryhbDetailReview1.LayoutName = null;
            this.ryhbDetailReview1.Location = new System.Drawing.Point(415, 59);
            this.ryhbDetailReview1.LookAndFeel.SkinName = "Blue";
            this.ryhbDetailReview1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ryhbDetailReview1.Name = "ryhbDetailReview1";
            this.ryhbDetailReview1.OnCustomDoubleClick = null;
            this.ryhbDetailReview1.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
            this.ryhbDetailReview1.OptionsCustomization.AllowBandMoving = false;
            this.ryhbDetailReview1.OptionsCustomization.AllowColumnMoving = false;
            this.ryhbDetailReview1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ryhbDetailReview1.OptionsView.AutoWidth = false;
            this.ryhbDetailReview1.OptionsView.ShowFirstLines = false;
            this.ryhbDetailReview1.Size = new System.Drawing.Size(580, 680);
            this.ryhbDetailReview1.TabIndex = 38;
            this.ryhbDetailReview1.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(987, 748);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 41;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(1113, 748);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBoxLb1
            // 
            this.checkBoxLb1.AutoSize = true;
            this.checkBoxLb1.Location = new System.Drawing.Point(552, 12);
            this.checkBoxLb1.Name = "checkBoxLb1";
            this.checkBoxLb1.Size = new System.Drawing.Size(141, 18);
            this.checkBoxLb1.TabIndex = 44;
            this.checkBoxLb1.Text = "是否同时处理控制价";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(536, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Properties.Caption = "";
            this.checkBox1.Size = new System.Drawing.Size(17, 20);
            this.checkBox1.TabIndex = 43;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBoxLb2
            // 
            this.checkBoxLb2.AutoSize = true;
            this.checkBoxLb2.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxLb2.Location = new System.Drawing.Point(727, 12);
            this.checkBoxLb2.Name = "checkBoxLb2";
            this.checkBoxLb2.Size = new System.Drawing.Size(84, 18);
            this.checkBoxLb2.TabIndex = 46;
            this.checkBoxLb2.Text = "处理明细表";
            this.checkBoxLb2.Click += new System.EventHandler(this.checkBoxLb2_Click);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // 设置重设费率
            // 
            this.设置重设费率.AutoSize = true;
            this.设置重设费率.ForeColor = System.Drawing.Color.Blue;
            this.设置重设费率.Location = new System.Drawing.Point(59, 748);
            this.设置重设费率.Name = "设置重设费率";
            this.设置重设费率.Size = new System.Drawing.Size(56, 18);
            this.设置重设费率.TabIndex = 53;
            this.设置重设费率.Text = "重设费率";
            this.设置重设费率.Click += new System.EventHandler(this.设置重设费率_Click);
            // 
            // 设置交叉施工增加费
            // 
            this.设置交叉施工增加费.AutoSize = true;
            this.设置交叉施工增加费.ForeColor = System.Drawing.Color.Blue;
            this.设置交叉施工增加费.Location = new System.Drawing.Point(179, 748);
            this.设置交叉施工增加费.Name = "设置交叉施工增加费";
            this.设置交叉施工增加费.Size = new System.Drawing.Size(84, 18);
            this.设置交叉施工增加费.TabIndex = 54;
            this.设置交叉施工增加费.Text = "交叉施工费";
            this.设置交叉施工增加费.Click += new System.EventHandler(this.设置交叉施工增加费_Click);
            // 
            // 设置总价包干
            // 
            this.设置总价包干.AutoSize = true;
            this.设置总价包干.ForeColor = System.Drawing.Color.Blue;
            this.设置总价包干.Location = new System.Drawing.Point(300, 748);
            this.设置总价包干.Name = "设置总价包干";
            this.设置总价包干.Size = new System.Drawing.Size(56, 18);
            this.设置总价包干.TabIndex = 55;
            this.设置总价包干.Text = "总价包干";
            this.设置总价包干.Click += new System.EventHandler(this.设置总价包干_Click);
            // 
            // 设置暂列金额
            // 
            this.设置暂列金额.AutoSize = true;
            this.设置暂列金额.ForeColor = System.Drawing.Color.Blue;
            this.设置暂列金额.Location = new System.Drawing.Point(420, 748);
            this.设置暂列金额.Name = "设置暂列金额";
            this.设置暂列金额.Size = new System.Drawing.Size(56, 18);
            this.设置暂列金额.TabIndex = 56;
            this.设置暂列金额.Text = "暂列金额";
            this.设置暂列金额.Click += new System.EventHandler(this.设置暂列金额_Click);
            // 
            // 设置特殊调价
            // 
            this.设置特殊调价.AutoSize = true;
            this.设置特殊调价.ForeColor = System.Drawing.Color.Blue;
            this.设置特殊调价.Location = new System.Drawing.Point(540, 748);
            this.设置特殊调价.Name = "设置特殊调价";
            this.设置特殊调价.Size = new System.Drawing.Size(56, 18);
            this.设置特殊调价.TabIndex = 57;
            this.设置特殊调价.Text = "特殊调价";
            this.设置特殊调价.Click += new System.EventHandler(this.设置特殊调价_Click);
            // 
            // 设置赶工措施
            // 
            this.设置赶工措施.AutoSize = true;
            this.设置赶工措施.ForeColor = System.Drawing.Color.Blue;
            this.设置赶工措施.Location = new System.Drawing.Point(662, 748);
            this.设置赶工措施.Name = "设置赶工措施";
            this.设置赶工措施.Size = new System.Drawing.Size(56, 18);
            this.设置赶工措施.TabIndex = 58;
            this.设置赶工措施.Text = "赶工措施";
            this.设置赶工措施.Click += new System.EventHandler(this.设置赶工措施_Click);
            // 
            // 设置安文系数
            // 
            this.设置安文系数.AutoSize = true;
            this.设置安文系数.ForeColor = System.Drawing.Color.Blue;
            this.设置安文系数.Location = new System.Drawing.Point(783, 748);
            this.设置安文系数.Name = "设置安文系数";
            this.设置安文系数.Size = new System.Drawing.Size(56, 18);
            this.设置安文系数.TabIndex = 59;
            this.设置安文系数.Text = "安文系数";
            this.设置安文系数.Click += new System.EventHandler(this.设置安文系数_Click);
            // 
            // 设置明细分类
            // 
            this.设置明细分类.AutoSize = true;
            this.设置明细分类.ForeColor = System.Drawing.Color.Blue;
            this.设置明细分类.Location = new System.Drawing.Point(905, 748);
            this.设置明细分类.Name = "设置明细分类";
            this.设置明细分类.Size = new System.Drawing.Size(56, 18);
            this.设置明细分类.TabIndex = 60;
            this.设置明细分类.Text = "明细分类";
            this.设置明细分类.Click += new System.EventHandler(this.设置明细分类_Click);
            // 
            // 设置增值税
            // 
            this.设置增值税.AutoSize = true;
            this.设置增值税.ForeColor = System.Drawing.Color.Blue;
            this.设置增值税.Location = new System.Drawing.Point(1032, 748);
            this.设置增值税.Name = "设置增值税";
            this.设置增值税.Size = new System.Drawing.Size(56, 18);
            this.设置增值税.TabIndex = 61;
            this.设置增值税.Text = "增值税";
            this.设置增值税.Click += new System.EventHandler(this.设置增值税_Click);
            // 
            // 设置资质等级
            // 
            this.设置资质等级.AutoSize = true;
            this.设置资质等级.ForeColor = System.Drawing.Color.Blue;
            this.设置资质等级.Location = new System.Drawing.Point(1154, 748);
            this.设置资质等级.Name = "设置资质等级";
            this.设置资质等级.Size = new System.Drawing.Size(56, 18);
            this.设置资质等级.TabIndex = 62;
            this.设置资质等级.Text = "资质等级";
            this.设置资质等级.Click += new System.EventHandler(this.设置资质等级_Click);
            // 
            // 设置管理费
            // 
            this.设置管理费.AutoSize = true;
            this.设置管理费.ForeColor = System.Drawing.Color.Blue;
            this.设置管理费.Location = new System.Drawing.Point(59, 789);
            this.设置管理费.Name = "设置管理费";
            this.设置管理费.Size = new System.Drawing.Size(42, 18);
            this.设置管理费.TabIndex = 63;
            this.设置管理费.Text = "管理费";
            this.设置管理费.Click += new System.EventHandler(this.设置管理费_Click);
            // 
            // 设置利润
            // 
            this.设置利润.AutoSize = true;
            this.设置利润.ForeColor = System.Drawing.Color.Blue;
            this.设置利润.Location = new System.Drawing.Point(179, 789);
            this.设置利润.Name = "设置利润";
            this.设置利润.Size = new System.Drawing.Size(24, 18);
            this.设置利润.TabIndex = 64;
            this.设置利润.Text = "利润";
            this.设置利润.Click += new System.EventHandler(this.设置利润_Click);
            // 
            // 设置规费
            // 
            this.设置规费.AutoSize = true;
            this.设置规费.ForeColor = System.Drawing.Color.Blue;
            this.设置规费.Location = new System.Drawing.Point(300, 789);
            this.设置规费.Name = "设置规费";
            this.设置规费.Size = new System.Drawing.Size(42, 18);
            this.设置规费.TabIndex = 65;
            this.设置规费.Text = "规费";
            this.设置规费.Click += new System.EventHandler(this.设置规费_Click);
            // 
            // 设置企业配套人员保险费
            // 
            this.设置企业配套人员保险费.AutoSize = true;
            this.设置企业配套人员保险费.ForeColor = System.Drawing.Color.Blue;
            this.设置企业配套人员保险费.Location = new System.Drawing.Point(420, 789);
            this.设置企业配套人员保险费.Name = "设置企业配套人员保险费";
            this.设置企业配套人员保险费.Size = new System.Drawing.Size(168, 18);
            this.设置企业配套人员保险费.TabIndex = 66;
            this.设置企业配套人员保险费.Text = "企业配套人员保险费";
            this.设置企业配套人员保险费.Click += new System.EventHandler(this.设置企业配套人员保险费_Click);
            // 
            // 设置施工风险
            // 
            this.设置施工风险.AutoSize = true;
            this.设置施工风险.ForeColor = System.Drawing.Color.Blue;
            this.设置施工风险.Location = new System.Drawing.Point(662, 789);
            this.设置施工风险.Name = "设置施工风险";
            this.设置施工风险.Size = new System.Drawing.Size(84, 18);
            this.设置施工风险.TabIndex = 68;
            this.设置施工风险.Text = "施工风险险";
            this.设置施工风险.Click += new System.EventHandler(this.设置施工风险_Click);
            // 
            // 设置施工机械设备保险费
            // 
            this.设置施工机械设备保险费.AutoSize = true;
            this.设置施工机械设备保险费.ForeColor = System.Drawing.Color.Blue;
            this.设置施工机械设备保险费.Location = new System.Drawing.Point(783, 789);
            this.设置施工机械设备保险费.Name = "设置施工机械设备保险费";
            this.设置施工机械设备保险费.Size = new System.Drawing.Size(154, 18);
            this.设置施工机械设备保险费.TabIndex = 69;
            this.设置施工机械设备保险费.Text = "施工机械设备保险费";
            this.设置施工机械设备保险费.Click += new System.EventHandler(this.设置施工机械设备保险费_Click);
            // 
            // 设置经营旅游
            // 
            this.设置经营旅游.AutoSize = true;
            this.设置经营旅游.ForeColor = System.Drawing.Color.Blue;
            this.设置经营旅游.Location = new System.Drawing.Point(905, 789);
            this.设置经营旅游.Name = "设置经营旅游";
            this.设置经营旅游.Size = new System.Drawing.Size(140, 18);
            this.设置经营旅游.TabIndex = 70;
            this.设置经营旅游.Text = "经营（营业）旅游";
            this.设置经营旅游.Click += new System.EventHandler(this.设置经营旅游_Click);
            // 
            // 设置城市用地
            // 
            this.设置城市用地.AutoSize = true;
            this.设置城市用地.ForeColor = System.Drawing.Color.Blue;
            this.设置城市用地.Location = new System.Drawing.Point(1032, 789);
            this.设置城市用地.Name = "设置城市用地";
            this.设置城市用地.Size = new System.Drawing.Size(70, 18);
            this.设置城市用地.TabIndex = 71;
            this.设置城市用地.Text = "城市用地";
            this.设置城市用地.Click += new System.EventHandler(this.设置城市用地_Click);
            // 
            // 设置其他
            // 
            this.设置其他.AutoSize = true;
            this.设置其他.ForeColor = System.Drawing.Color.Blue;
            this.设置其他.Location = new System.Drawing.Point(1154, 789);
            this.设置其他.Name = "设置其他";
            this.设置其他.Size = new System.Drawing.Size(56, 18);
            this.设置其他.TabIndex = 72;
            this.设置其他.Text = "其他费";
            this.设置其他.Click += new System.EventHandler(this.设置其他费_Click);
            // 
            // treeList1
            // 
            this.treeList1.ColumnPanelRowHeight = 30;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.treeList1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // myDecimalTextEdit2
            // 
            this.myDecimalTextEdit2.AutoHeight = false;
            this.myDecimalTextEdit2.Name = "myDecimalTextEdit2";
            // 
            // myRepositoryItemCheckEdit1
            // 
            this.myRepositoryItemCheckEdit1.AutoHeight = false;
            this.myRepositoryItemCheckEdit1.Caption = "";
            this.myRepositoryItemCheckEdit1.Name = "myRepositoryItemCheckEdit1";
            // 
            // cxTreeList1
            // 
            this.cxTreeList1.AllowAutoBestFitRows = true;
            this.cxTreeList1.AllowCustomDrawColumnHeader = true;
            this.cxTreeList1.AllowCustomDrawIndicatorImage = true;
            this.cxTreeList1.AllowCustomDrawIndicatorText = true;
            this.cxTreeList1.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.cxTreeList1.Appearance.BandPanel.Options.UseBackColor = true;
            this.cxTreeList1.Appearance.BandPanel.Options.UseTextOptions = true;
            this.cxTreeList1.Appearance.BandPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cxTreeList1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.cxTreeList1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.cxTreeList1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.cxTreeList1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cxTreeList1.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.cxTreeList1.Appearance.HorzLine.Options.UseBackColor = true;
            this.cxTreeList1.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.cxTreeList1.Appearance.VertLine.Options.UseBackColor = true;
            this.cxTreeList1.CellState = RaldaZa.UIControl.TreeCellState.CellMultiSelect;
            this.cxTreeList1.ChangeEditStateOnColHeaderClick = false;
            this.cxTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.保险费基数标准费率,
            this.费用类型,
            this.默认费率,
            this.比例});
            this.cxTreeList1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cxTreeList1.CustomColorDictionary = null;
            this.cxTreeList1.CustomCursorOfColumnButton = false;
            this.cxTreeList1.CustomCursorOfRowIndicator = false;
            this.cxTreeList1.CustomDrawTreeLine = false;
            this.cxTreeList1.CustomNodeIndicator = false;
            this.cxTreeList1.DataSourcePlus = null;
            this.cxTreeList1.DecimalsColumns = "";
            this.cxTreeList1.FixedColCaption = "";
            this.cxTreeList1.FixedNodeCellLine = false;
            this.cxTreeList1.HideButtonWhenEmptyItems = false;
            this.cxTreeList1.IndicatorWidth = 20;
            this.cxTreeList1.KeepAutoControlColumnVisible = false;
            this.cxTreeList1.LayoutName = null;
            this.cxTreeList1.Location = new System.Drawing.Point(505, 312);
            this.cxTreeList1.LookAndFeel.SkinName = "Blue";
            this.cxTreeList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cxTreeList1.Name = "cxTreeList1";
            this.cxTreeList1.OnCustomDoubleClick = null;
            this.cxTreeList1.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
            this.cxTreeList1.OptionsView.AutoWidth = false;
            this.cxTreeList1.OptionsView.ShowIndentAsRowStyle = false;
            this.cxTreeList1.Size = new System.Drawing.Size(395, 329);
            this.cxTreeList1.TabIndex = 74;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "费用名称";
            this.treeListColumn2.FieldName = "EF_CostName";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            // 
            // 保险费基数标准费率
            // 
            this.保险费基数标准费率.Caption = "费用类型";
            this.保险费基数标准费率.FieldName = "保险费基数标准费率";
            this.保险费基数标准费率.Name = "保险费基数标准费率";
            this.保险费基数标准费率.OptionsColumn.AllowEdit = false;
            this.保险费基数标准费率.Visible = true;
            this.保险费基数标准费率.VisibleIndex = 1;
            // 
            // 费用类型
            // 
            this.费用类型.Caption = "费率";
            this.费用类型.ColumnEdit = this.repositoryItemCheckEdit2;
            this.费用类型.FieldName = "EF_IsCheckd";
            this.费用类型.Name = "费用类型";
            this.费用类型.Visible = true;
            this.费用类型.VisibleIndex = 2;
            this.费用类型.Width = 100;
            // 
            // 默认费率
            // 
            this.默认费率.Caption = "费率";
            this.默认费率.ColumnEdit = this.myDecimalTextEdit2;
            this.默认费率.FieldName = "EF_Value";
            this.默认费率.Name = "默认费率";
            this.默认费率.OptionsColumn.AllowEdit = false;
            this.默认费率.Visible = true;
            this.默认费率.VisibleIndex = 3;
            // 
            // 比例
            // 
            this.比例.Caption = "比例";
            this.比例.FieldName = "EP_Value";
            this.比例.Name = "比例";
            this.比例.OptionsColumn.AllowEdit = false;
            this.比例.Visible = true;
            this.比例.VisibleIndex = 4;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // BatchSetFee_YN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1301, 831);
            this.Controls.Add(this.cxTreeList1);
            this.Controls.Add(this.设置其他);
            this.Controls.Add(this.设置城市用地);
            this.Controls.Add(this.设置经营旅游);
            this.Controls.Add(this.设置施工机械设备保险费);
            this.Controls.Add(this.设置施工风险);
            this.Controls.Add(this.设置企业配套人员保险费);
            this.Controls.Add(this.设置规费);
            this.Controls.Add(this.设置利润);
            this.Controls.Add(this.设置管理费);
            this.Controls.Add(this.设置资质等级);
            this.Controls.Add(this.设置增值税);
            this.Controls.Add(this.设置明细分类);
            this.Controls.Add(this.设置安文系数);
            this.Controls.Add(this.设置赶工措施);
            this.Controls.Add(this.设置特殊调价);
            this.Controls.Add(this.设置暂列金额);
            this.Controls.Add(this.设置总价包干);
            this.Controls.Add(this.设置交叉施工增加费);
            this.Controls.Add(this.设置重设费率);
            this.Controls.Add(this.checkBoxLb2);
            this.Controls.Add(this.checkBoxLb1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.漫游式工料机);
            this.Controls.Add(this.ryhbDetailReview1);
            this.Name = "BatchSetFee_YN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量处理";
            this.Load += new System.EventHandler(this.BatchSetFee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.漫游式工料机)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDecimalTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ryhbDetailReviewGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ryhbDetailReview1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myRepositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RaldaZa.UIControl.cxTreeList 漫游式工料机;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn2;
        private DevExpress.XtraEditors.Repository.MyDecimalTextEdit myDecimalTextEdit1;
        private DevExpress.XtraBars.BarButtonItem bbtnOK;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn3;
        private DevExpress.XtraTreeList.TreeList ryhbDetailReviewGridView1;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand1;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListBand gridBand2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandedGridColumn10;
        private RaldaZa.UIControl.cxTreeList ryhbDetailReview1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label checkBoxLb1;
        private DevExpress.XtraEditors.CheckEdit checkBox1;
        private System.Windows.Forms.Label checkBoxLb2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Label 设置重设费率;
        private System.Windows.Forms.Label 设置交叉施工增加费;
        private System.Windows.Forms.Label 设置总价包干;
        private System.Windows.Forms.Label 设置暂列金额;
        private System.Windows.Forms.Label 设置特殊调价;
        private System.Windows.Forms.Label 设置赶工措施;
        private System.Windows.Forms.Label 设置安文系数;
        private System.Windows.Forms.Label 设置明细分类;
        private System.Windows.Forms.Label 设置增值税;
        private System.Windows.Forms.Label 设置资质等级;
        private System.Windows.Forms.Label 设置管理费;
        private System.Windows.Forms.Label 设置利润;
        private System.Windows.Forms.Label 设置规费;
        private System.Windows.Forms.Label 设置企业配套人员保险费;
        private System.Windows.Forms.Label 设置施工风险;
        private System.Windows.Forms.Label 设置施工机械设备保险费;
        private System.Windows.Forms.Label 设置经营旅游;
        private System.Windows.Forms.Label 设置城市用地;
        private System.Windows.Forms.Label 设置其他;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.Repository.MyDecimalTextEdit myDecimalTextEdit2;
        private DevExpress.XtraEditors.Repository.MyRepositoryItemCheckEdit myRepositoryItemCheckEdit1;
        private RaldaZa.UIControl.cxTreeList cxTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn 保险费基数标准费率;
        private DevExpress.XtraTreeList.Columns.TreeListColumn 费用类型;
        private DevExpress.XtraTreeList.Columns.TreeListColumn 默认费率;
        private DevExpress.XtraTreeList.Columns.TreeListColumn 比例;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
    }
}
