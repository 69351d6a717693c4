using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.Check
{
    public partial class 一键审取费窗体 : Form
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要与代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellSqfCsfl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellSqfCsfxmc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellSqfCsfxbh = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellSqfCsygbs = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellCssfszj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellZdzjf = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhelljszjjf = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit zhellclff = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit21 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit22 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit23 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit24 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit25 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit26 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit27 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit28 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit29 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tlSqfCsxm = new RaldaZa.UIControl.cxTreeList();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.qdFzViewBand34 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdSqfCsfl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand35 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.qdFzViewBand36 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdSqfCsfxmc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand37 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdSqfCsfxbh = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand38 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdSqfCsygbs = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand26 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.qdFzViewBand27 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdSqfCssfszj = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand28 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdZdzjf = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand29 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdjszjjf = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qdFzViewBand30 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ecdclff = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit29)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlSqfCsxm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfxmc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfxbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsygbs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellCssfszj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellZdzjf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhelljszjjf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zhellclff)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // repositoryItemTextEdit7
            // 
            this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // repositoryItemTextEdit8
            // 
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // repositoryItemTextEdit9
            // 
            this.repositoryItemTextEdit9.Name = "repositoryItemTextEdit9";
            // 
            // repositoryItemTextEdit10
            // 
            this.repositoryItemTextEdit10.Name = "repositoryItemTextEdit10";
            // 
            // repositoryItemTextEdit11
            // 
            this.repositoryItemTextEdit11.Name = "repositoryItemTextEdit11";
            // 
            // repositoryItemTextEdit12
            // 
            this.repositoryItemTextEdit12.Name = "repositoryItemTextEdit12";
            // 
            // repositoryItemTextEdit13
            // 
            this.repositoryItemTextEdit13.Name = "repositoryItemTextEdit13";
            // 
            // repositoryItemTextEdit14
            // 
            this.repositoryItemTextEdit14.Name = "repositoryItemTextEdit14";
            // 
            // repositoryItemTextEdit15
            // 
            this.repositoryItemTextEdit15.Name = "repositoryItemTextEdit15";
            // 
            // repositoryItemTextEdit16
            // 
            this.repositoryItemTextEdit16.Name = "repositoryItemTextEdit16";
            // 
            // repositoryItemTextEdit17
            // 
            this.repositoryItemTextEdit17.Name = "repositoryItemTextEdit17";
            // 
            // repositoryItemTextEdit18
            // 
            this.repositoryItemTextEdit18.Name = "repositoryItemTextEdit18";
            // 
            // repositoryItemTextEdit19
            // 
            this.repositoryItemTextEdit19.Name = "repositoryItemTextEdit19";
            // 
            // repositoryItemTextEdit20
            // 
            this.repositoryItemTextEdit20.Name = "repositoryItemTextEdit20";
            // 
            // repositoryItemTextEdit21
            // 
            this.repositoryItemTextEdit21.Name = "repositoryItemTextEdit21";
            // 
            // repositoryItemTextEdit22
            // 
            this.repositoryItemTextEdit22.Name = "repositoryItemTextEdit22";
            // 
            // repositoryItemTextEdit23
            // 
            this.repositoryItemTextEdit23.Name = "repositoryItemTextEdit23";
            // 
            // repositoryItemTextEdit24
            // 
            this.repositoryItemTextEdit24.Name = "repositoryItemTextEdit24";
            // 
            // repositoryItemTextEdit25
            // 
            this.repositoryItemTextEdit25.Name = "repositoryItemTextEdit25";
            // 
            // repositoryItemTextEdit26
            // 
            this.repositoryItemTextEdit26.Name = "repositoryItemTextEdit26";
            // 
            // repositoryItemTextEdit27
            // 
            this.repositoryItemTextEdit27.Name = "repositoryItemTextEdit27";
            // 
            // repositoryItemTextEdit28
            // 
            this.repositoryItemTextEdit28.Name = "repositoryItemTextEdit28";
            // 
            // repositoryItemTextEdit29
            // 
            this.repositoryItemTextEdit29.Name = "repositoryItemTextEdit29";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1384, 450);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1376, 424);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlSqfCsxm);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1376, 424);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlSqfCsxm
            // 
            this.tlSqfCsxm.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlSqfCsxm.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlSqfCsxm.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlSqfCsxm.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlSqfCsxm.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlSqfCsxm.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlSqfCsxm.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlSqfCsxm.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlSqfCsxm.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlSqfCsxm.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.tlSqfCsxm.Appearance.OddRow.Options.UseBackColor = true;
            this.tlSqfCsxm.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlSqfCsxm.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlSqfCsxm.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlSqfCsxm.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlSqfCsxm.Appearance.TreeLine.BackColor = System.Drawing.Color.White;
            this.tlSqfCsxm.Appearance.TreeLine.Options.UseBackColor = true;
            this.tlSqfCsxm.BandPanelRowHeight = 18;
            this.tlSqfCsxm.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.qdFzViewBand34,
            this.qdFzViewBand35,
            this.qdFzViewBand26});
            this.tlSqfCsxm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tlSqfCsxm.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ecdSqfCsfl,
            this.ecdSqfCsfxmc,
            this.ecdSqfCsfxbh,
            this.ecdSqfCsygbs,
            this.ecdSqfCssfszj,
            this.ecdZdzjf,
            this.ecdjszjjf,
            this.ecdclff});
            this.tlSqfCsxm.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlSqfCsxm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlSqfCsxm.Location = new System.Drawing.Point(3, 3);
            this.tlSqfCsxm.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlSqfCsxm.Name = "tlSqfCsxm";
            this.tlSqfCsxm.OnGetNodeValue = null;
            this.tlSqfCsxm.OnSetNodeValue = null;
            this.tlSqfCsxm.OptionsBehavior.Editable = false;
            this.tlSqfCsxm.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlSqfCsxm.OptionsBehavior.ImmediateEditor = false;
            this.tlSqfCsxm.OptionsCustomization.AllowColumnMoving = false;
            this.tlSqfCsxm.OptionsCustomization.AllowSort = false;
            this.tlSqfCsxm.OptionsMenu.EnableColumnMenu = false;
            this.tlSqfCsxm.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSqfCsxm.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlSqfCsxm.OptionsSelection.InvertSelection = true;
            this.tlSqfCsxm.OptionsSelection.MultiSelect = true;
            this.tlSqfCsxm.OptionsView.AutoWidth = false;
            this.tlSqfCsxm.OptionsView.ShowIndicator = false;
            this.tlSqfCsxm.OptionsView.ShowRoot = false;
            this.tlSqfCsxm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemComboBox1});
            this.tlSqfCsxm.RowHeight = 24;
            this.tlSqfCsxm.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlSqfCsxm.Size = new System.Drawing.Size(1370, 418);
            this.tlSqfCsxm.TabIndex = 2;
            this.tlSqfCsxm.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1376, 424);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // qdFzViewBand34
            // 
            this.qdFzViewBand34.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand34.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand34.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand34.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand34.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand34.Caption = "阶段";
            this.qdFzViewBand34.Columns.Add(this.ecdSqfCsfl);
            this.qdFzViewBand34.Name = "qdFzViewBand34";
            this.qdFzViewBand34.OptionsBand.FixedWidth = true;
            this.qdFzViewBand34.Width = 288;
            // 
            // ecdSqfCsfl
            // 
            this.ecdSqfCsfl.AppearanceCell.Options.UseTextOptions = true;
            this.ecdSqfCsfl.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfl.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdSqfCsfl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdSqfCsfl.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfl.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdSqfCsfl.Caption = "阶段";
            this.ecdSqfCsfl.ColumnEdit = zhellSqfCsfl;
            this.ecdSqfCsfl.FieldName = "qjd";
            this.ecdSqfCsfl.Name = "ecdSqfCsfl";
            this.ecdSqfCsfl.OptionsColumn.AllowEdit = false;
            this.ecdSqfCsfl.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdSqfCsfl.Visible = true;
            this.ecdSqfCsfl.VisibleIndex = 100000;
            this.ecdSqfCsfl.Width = 288;
            // 
            // qdFzViewBand35
            // 
            this.qdFzViewBand35.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand35.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand35.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand35.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand35.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand35.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.qdFzViewBand36,
            this.qdFzViewBand37,
            this.qdFzViewBand38});
            this.qdFzViewBand35.Caption = "复核信息";
            this.qdFzViewBand35.Name = "qdFzViewBand35";
            this.qdFzViewBand35.OptionsBand.FixedWidth = true;
            // 
            // qdFzViewBand36
            // 
            this.qdFzViewBand36.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand36.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand36.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand36.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand36.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand36.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand36.Caption = "复核项目名称";
            this.qdFzViewBand36.Columns.Add(this.ecdSqfCsfxmc);
            this.qdFzViewBand36.Name = "qdFzViewBand36";
            this.qdFzViewBand36.OptionsBand.FixedWidth = true;
            // 
            // ecdSqfCsfxmc
            // 
            this.ecdSqfCsfxmc.AppearanceCell.Options.UseTextOptions = true;
            this.ecdSqfCsfxmc.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfxmc.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdSqfCsfxmc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdSqfCsfxmc.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfxmc.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdSqfCsfxmc.Caption = "复核项目名称";
            this.ecdSqfCsfxmc.ColumnEdit = zhellSqfCsfxmc;
            this.ecdSqfCsfxmc.FieldName = "fhxmmc";
            this.ecdSqfCsfxmc.Name = "ecdSqfCsfxmc";
            this.ecdSqfCsfxmc.OptionsColumn.AllowEdit = false;
            this.ecdSqfCsfxmc.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdSqfCsfxmc.Visible = true;
            this.ecdSqfCsfxmc.VisibleIndex = 100000;
            // 
            // qdFzViewBand37
            // 
            this.qdFzViewBand37.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand37.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand37.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand37.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand37.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand37.Caption = "复核项编号";
            this.qdFzViewBand37.Columns.Add(this.ecdSqfCsfxbh);
            this.qdFzViewBand37.Name = "qdFzViewBand37";
            this.qdFzViewBand37.OptionsBand.FixedWidth = true;
            this.qdFzViewBand37.Width = 240;
            // 
            // ecdSqfCsfxbh
            // 
            this.ecdSqfCsfxbh.AppearanceCell.Options.UseTextOptions = true;
            this.ecdSqfCsfxbh.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfxbh.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdSqfCsfxbh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdSqfCsfxbh.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsfxbh.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdSqfCsfxbh.Caption = "复核项编号";
            this.ecdSqfCsfxbh.ColumnEdit = zhellSqfCsfxbh;
            this.ecdSqfCsfxbh.FieldName = "fhxbh";
            this.ecdSqfCsfxbh.Name = "ecdSqfCsfxbh";
            this.ecdSqfCsfxbh.OptionsColumn.AllowEdit = false;
            this.ecdSqfCsfxbh.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdSqfCsfxbh.Visible = true;
            this.ecdSqfCsfxbh.VisibleIndex = 100000;
            this.ecdSqfCsfxbh.Width = 240;
            // 
            // qdFzViewBand38
            // 
            this.qdFzViewBand38.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand38.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand38.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand38.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand38.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand38.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand38.Caption = "约估比数";
            this.qdFzViewBand38.Columns.Add(this.ecdSqfCsygbs);
            this.qdFzViewBand38.Name = "qdFzViewBand38";
            // 
            // ecdSqfCsygbs
            // 
            this.ecdSqfCsygbs.AppearanceCell.Options.UseTextOptions = true;
            this.ecdSqfCsygbs.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ecdSqfCsygbs.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsygbs.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdSqfCsygbs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdSqfCsygbs.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCsygbs.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdSqfCsygbs.Caption = "约估比数";
            this.ecdSqfCsygbs.ColumnEdit = zhellSqfCsygbs;
            this.ecdSqfCsygbs.FieldName = "yfbbs";
            this.ecdSqfCsygbs.Name = "ecdSqfCsygbs";
            this.ecdSqfCsygbs.OptionsColumn.AllowEdit = false;
            this.ecdSqfCsygbs.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdSqfCsygbs.Visible = true;
            this.ecdSqfCsygbs.VisibleIndex = 100000;
            // 
            // qdFzViewBand26
            // 
            this.qdFzViewBand26.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand26.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand26.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand26.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand26.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand26.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.qdFzViewBand27,
            this.qdFzViewBand28,
            this.qdFzViewBand29,
            this.qdFzViewBand30});
            this.qdFzViewBand26.Caption = "建筑专业建议";
            this.qdFzViewBand26.Name = "qdFzViewBand26";
            // 
            // qdFzViewBand27
            // 
            this.qdFzViewBand27.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand27.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand27.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand27.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand27.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand27.Caption = "复核项目名称";
            this.qdFzViewBand27.Columns.Add(this.ecdSqfCssfszj);
            this.qdFzViewBand27.Name = "qdFzViewBand27";
            this.qdFzViewBand27.OptionsBand.FixedWidth = true;
            // 
            // ecdSqfCssfszj
            // 
            this.ecdSqfCssfszj.AppearanceCell.Options.UseTextOptions = true;
            this.ecdSqfCssfszj.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCssfszj.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdSqfCssfszj.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdSqfCssfszj.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdSqfCssfszj.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdSqfCssfszj.Caption = "复核项目名称";
            this.ecdSqfCssfszj.ColumnEdit = zhellCssfszj;
            this.ecdSqfCssfszj.FieldName = "sfszj";
            this.ecdSqfCssfszj.Name = "ecdSqfCssfszj";
            this.ecdSqfCssfszj.OptionsColumn.AllowEdit = false;
            this.ecdSqfCssfszj.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdSqfCssfszj.Visible = true;
            this.ecdSqfCssfszj.VisibleIndex = 100000;
            // 
            // qdFzViewBand28
            // 
            this.qdFzViewBand28.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand28.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand28.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand28.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand28.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand28.Caption = "复核项编号";
            this.qdFzViewBand28.Columns.Add(this.ecdZdzjf);
            this.qdFzViewBand28.Name = "qdFzViewBand28";
            this.qdFzViewBand28.OptionsBand.FixedWidth = true;
            this.qdFzViewBand28.Width = 240;
            // 
            // ecdZdzjf
            // 
            this.ecdZdzjf.AppearanceCell.Options.UseTextOptions = true;
            this.ecdZdzjf.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdZdzjf.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdZdzjf.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdZdzjf.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdZdzjf.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdZdzjf.Caption = "复核项编号";
            this.ecdZdzjf.ColumnEdit = zhellZdzjf;
            this.ecdZdzjf.FieldName = "zdzjf";
            this.ecdZdzjf.Name = "ecdZdzjf";
            this.ecdZdzjf.OptionsColumn.AllowEdit = false;
            this.ecdZdzjf.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdZdzjf.Visible = true;
            this.ecdZdzjf.VisibleIndex = 100000;
            this.ecdZdzjf.Width = 240;
            // 
            // qdFzViewBand29
            // 
            this.qdFzViewBand29.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand29.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand29.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand29.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand29.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand29.Caption = "约估比数";
            this.qdFzViewBand29.Columns.Add(this.ecdjszjjf);
            this.qdFzViewBand29.Name = "qdFzViewBand29";
            this.qdFzViewBand29.OptionsBand.FixedWidth = true;
            // 
            // ecdjszjjf
            // 
            this.ecdjszjjf.AppearanceCell.Options.UseTextOptions = true;
            this.ecdjszjjf.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ecdjszjjf.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdjszjjf.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdjszjjf.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdjszjjf.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdjszjjf.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdjszjjf.Caption = "约估比数";
            this.ecdjszjjf.ColumnEdit = zhelljszjjf;
            this.ecdjszjjf.FieldName = "jzzjy";
            this.ecdjszjjf.Name = "ecdjszjjf";
            this.ecdjszjjf.OptionsColumn.AllowEdit = false;
            this.ecdjszjjf.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdjszjjf.Visible = true;
            this.ecdjszjjf.VisibleIndex = 100000;
            // 
            // qdFzViewBand30
            // 
            this.qdFzViewBand30.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.qdFzViewBand30.AppearanceHeader.Options.UseForeColor = true;
            this.qdFzViewBand30.AppearanceHeader.Options.UseTextOptions = true;
            this.qdFzViewBand30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qdFzViewBand30.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.qdFzViewBand30.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.qdFzViewBand30.Caption = "痕迹审计方法";
            this.qdFzViewBand30.Columns.Add(this.ecdclff);
            this.qdFzViewBand30.Name = "qdFzViewBand30";
            this.qdFzViewBand30.Width = 240;
            // 
            // ecdclff
            // 
            this.ecdclff.AppearanceCell.Options.UseTextOptions = true;
            this.ecdclff.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdclff.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ecdclff.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecdclff.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ecdclff.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ecdclff.Caption = "痕迹审计方法";
            this.ecdclff.ColumnEdit = zhellclff;
            this.ecdclff.FieldName = "hjshfs";
            this.ecdclff.Name = "ecdclff";
            this.ecdclff.OptionsColumn.AllowEdit = false;
            this.ecdclff.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.ecdclff.Visible = true;
            this.ecdclff.VisibleIndex = 100000;
            this.ecdclff.Width = 240;
            // 
            // 一键审取费窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 450);
            this.Controls.Add(this.tabControl1);
            this.Name = "一键审取费窗体";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一键审取费窗体";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.一键审取费窗体_FormClosed);
            this.Load += new System.EventHandler(this.一键审取费窗体_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit29)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlSqfCsxm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfxmc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsfxbh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellSqfCsygbs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellCssfszj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellZdzjf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhelljszjjf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zhellclff)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit22;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit29;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Read-only tree list. Editing is off on the list and on every column. Sorting and column
        /// moving are off, so rows and columns show in data order and band layout. AutoWidth is
        /// false, so band and column widths are kept as set instead of stretched to 1370.
        /// MultiSelect with InvertSelection lets a click toggle a row's selection.
        /// </summary>
        private RaldaZa.UIControl.cxTreeList tlSqfCsxm;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// Top-level "阶段" band. It is fixed at 288, the same width as its only column, ecdSqfCsfl.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand34;
        /// <summary>
        /// Bound to data field "qjd". Every column here is placed by its band, and all columns
        /// share VisibleIndex 100000. Changing a FieldName breaks binding to the data source.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdSqfCsfl;
        /// <summary>
        /// Parent band for bands 36–38. Only band 37 sets a width (240).
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand35;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand36;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdSqfCsfxmc;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand37;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdSqfCsfxbh;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand38;
        /// <summary>
        /// Bound to "yfbbs" and right-aligned as a number. Its band 38 is not fixed-width.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdSqfCsygbs;
        /// <summary>
        /// Top-level band holding bands 27–30. Band 30 is the only child that is not fixed-width.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand26;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand27;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdSqfCssfszj;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand28;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdZdzjf;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand29;
        /// <summary>
        /// Bound to "jzzjy" and right-aligned. It shares the caption "约估比数" with ecdSqfCsygbs, so
        /// the two are told apart only by their band.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdjszjjf;
        private DevExpress.XtraTreeList.Columns.TreeListBand qdFzViewBand30;
        /// <summary>
        /// Bound to "hjshfs", at width 240.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn ecdclff;
    }
}
