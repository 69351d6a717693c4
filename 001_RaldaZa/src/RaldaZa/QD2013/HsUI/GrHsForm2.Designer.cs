namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrHsForm2));
            this.wuZTsiB3jhB = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.iZXTsEnC3BS = new System.Windows.Forms.Panel();
            this.wg7TsXURJY1 = new System.Windows.Forms.Panel();
            this.tlRations = new RaldaZa.UIControl.cxTreeList();
            this.tSHTaZZtWxB = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.WUNTsxoK6Du = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xi7TaLRg1ya = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.hSPTas9Cq8Y = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.Yr3TsqNTWwh = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.FseTaa7NA35 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.kqrTanR4N6H = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.efKTaEf8VfL = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.mOITawAIMlX = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.S2RTaXGqnZt = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.wTNTaSoSuXy = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.CiJTagHkdnL = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.GU7Taujf5b5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.HYwTa04RbN5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.trtTadcSKIN = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.pkMTaP7ssAs = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.EC4Ta4YMqEU = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.BwDTap0F6jM = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.aWiTa2DgVyb = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.J1BTaO6cdU1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.a3ITa6kgtZ1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.tZ8TaGHfj6v = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.WuWTa8lZMuM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ntaTszchje5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.xA3TaIS9l9s = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.n9gTsUTRPSe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.qkoTam5gCwD = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.HOaTsMrLKrb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mJ5Ta505Dex = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ccbTa7LIu6E = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nv5TaCDxKri = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.r6HTarVYmjK = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.l46Tab8JCXW = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.anKTaTfDHZe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xfxTsSLFJVW = new System.Windows.Forms.Panel();
            this.e1jTsCqWUBD = new System.Windows.Forms.CheckBox();
            this.l0eTsd7Tuxx = new DevExpress.XtraEditors.SimpleButton();
            this.sbiTs0r4GfG = new System.Windows.Forms.ImageList();
            this.RsbTsPitCS9 = new DevExpress.XtraEditors.SimpleButton();
            this.C61Ts4n5fIh = new DevExpress.XtraEditors.SimpleButton();
            this.KV8TsgeUjIt = new System.Windows.Forms.Panel();
            this.FFwTsuxWkjL = new System.Windows.Forms.Label();
            this.n4fTs6PNrxc = new System.Windows.Forms.GroupBox();
            this.JPcTsbMXo6s = new System.Windows.Forms.Panel();
            this.upjTsy5Svng = new System.Windows.Forms.RadioButton();
            this.MK5TsJaHKvj = new System.Windows.Forms.RadioButton();
            this.lbCTsKn46oY = new System.Windows.Forms.Label();
            this.xmSelectionControl = new XmSelectionControl();
            this.UL2TswgIqTr = new System.Windows.Forms.Panel();
            this.kUcTsNPIZna = new System.Windows.Forms.SplitContainer();
            this.tlCategory = new RaldaZa.UIControl.cxTreeList();
            this.Q5YTaJZso25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.NtfTatQPO3t = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Br9TaKPIYbd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.XrVTaBwoRRF = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.k49TakjOUpZ = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.vGRTsIJmg78 = new System.Windows.Forms.Panel();
            this.tlNr = new RaldaZa.UIControl.cxTreeList();
            this.Vr8TsBrJ5xj = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.UtjTsktT7w5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.S45TstpWRns = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dbWTsfMPxZd = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.NARTsvEXg3M = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.LZdTsRE13Ni = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.fOhTso1ITy8 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.dr7TshxhuoE = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.Qd1TsF2j4AF = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.BAQTscJAIOO = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ifVTs1COqNj = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.EgUTslvCBWp = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.eFJTsDCBY8S = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.oyKTsjZ8Kfo = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.fxDTsAVK7ME = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.WnKTsWqGWy7 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.yP4TseKnV88 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.wpQTsHKIqw6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.QiSTsQcFaS6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ub4Ts3cHF8M = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.XHqTsVfunN0 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.HVuTs9VjI97 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.cMRTafXEBkv = new System.Windows.Forms.Panel();
            this.cquTavj6y7G = new System.Windows.Forms.Label();
            this.VsXTspj22Et = new System.Windows.Forms.Panel();
            this.tNkTs5xrJEA = new System.Windows.Forms.CheckBox();
            this.rfhTsGtpVvU = new DevExpress.XtraEditors.SimpleButton();
            this.zRkTs2H6Bdh = new DevExpress.XtraEditors.SimpleButton();
            this.xmvTsOjvSO4 = new DevExpress.XtraEditors.SimpleButton();
            this.rHVTsY5FSJO = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.wuZTsiB3jhB)).BeginInit();
            this.iZXTsEnC3BS.SuspendLayout();
            this.wg7TsXURJY1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlRations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntaTszchje5)).BeginInit();
            this.xfxTsSLFJVW.SuspendLayout();
            this.KV8TsgeUjIt.SuspendLayout();
            this.n4fTs6PNrxc.SuspendLayout();
            this.JPcTsbMXo6s.SuspendLayout();
            this.UL2TswgIqTr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kUcTsNPIZna)).BeginInit();
            this.kUcTsNPIZna.Panel1.SuspendLayout();
            this.kUcTsNPIZna.Panel2.SuspendLayout();
            this.kUcTsNPIZna.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NtfTatQPO3t)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XrVTaBwoRRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.k49TakjOUpZ)).BeginInit();
            this.vGRTsIJmg78.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LZdTsRE13Ni)).BeginInit();
            this.cMRTafXEBkv.SuspendLayout();
            this.VsXTspj22Et.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rHVTsY5FSJO)).BeginInit();
            this.rHVTsY5FSJO.Panel1.SuspendLayout();
            this.rHVTsY5FSJO.Panel2.SuspendLayout();
            this.rHVTsY5FSJO.SuspendLayout();
            this.SuspendLayout();
            // 
            // wuZTsiB3jhB
            // 
            this.wuZTsiB3jhB.Name = "wuZTsiB3jhB";
            // 
            // iZXTsEnC3BS
            // 
            this.iZXTsEnC3BS.Controls.Add(this.wg7TsXURJY1);
            this.iZXTsEnC3BS.Controls.Add(this.xfxTsSLFJVW);
            this.iZXTsEnC3BS.Controls.Add(this.KV8TsgeUjIt);
            this.iZXTsEnC3BS.Controls.Add(this.n4fTs6PNrxc);
            this.iZXTsEnC3BS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iZXTsEnC3BS.Location = new System.Drawing.Point(0, 0);
            this.iZXTsEnC3BS.Name = "iZXTsEnC3BS";
            this.iZXTsEnC3BS.Size = new System.Drawing.Size(571, 547);
            this.iZXTsEnC3BS.TabIndex = 0;
            // 
            // wg7TsXURJY1
            // 
            this.wg7TsXURJY1.Controls.Add(this.tlRations);
            this.wg7TsXURJY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wg7TsXURJY1.Location = new System.Drawing.Point(0, 165);
            this.wg7TsXURJY1.Name = "wg7TsXURJY1";
            this.wg7TsXURJY1.Size = new System.Drawing.Size(571, 382);
            this.wg7TsXURJY1.TabIndex = 3;
            // 
            // tlRations
            // 
            this.tlRations.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.tlRations.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlRations.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlRations.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlRations.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlRations.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlRations.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlRations.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlRations.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlRations.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.tlRations.Appearance.OddRow.Options.UseBackColor = true;
            this.tlRations.Appearance.OddRow.Options.UseForeColor = true;
            this.tlRations.Appearance.Row.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlRations.Appearance.Row.Options.UseBackColor = true;
            this.tlRations.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlRations.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlRations.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlRations.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlRations.Appearance.VertLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlRations.Appearance.VertLine.Options.UseBackColor = true;
            this.tlRations.BandPanelRowHeight = 18;
            this.tlRations.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.tSHTaZZtWxB,
            this.xi7TaLRg1ya,
            this.hSPTas9Cq8Y,
            this.FseTaa7NA35,
            this.kqrTanR4N6H,
            this.efKTaEf8VfL,
            this.mOITawAIMlX,
            this.S2RTaXGqnZt,
            this.wTNTaSoSuXy,
            this.CiJTagHkdnL,
            this.GU7Taujf5b5,
            this.HYwTa04RbN5,
            this.trtTadcSKIN,
            this.pkMTaP7ssAs,
            this.EC4Ta4YMqEU,
            this.BwDTap0F6jM,
            this.aWiTa2DgVyb,
            this.J1BTaO6cdU1,
            this.a3ITa6kgtZ1,
            this.tZ8TaGHfj6v,
            this.xA3TaIS9l9s,
            this.qkoTam5gCwD,
            this.mJ5Ta505Dex,
            this.nv5TaCDxKri,
            this.l46Tab8JCXW});
            this.tlRations.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Yr3TsqNTWwh,
            this.WUNTsxoK6Du,
            this.HOaTsMrLKrb,
            this.n9gTsUTRPSe,
            this.WuWTa8lZMuM,
            this.ccbTa7LIu6E,
            this.r6HTarVYmjK,
            this.anKTaTfDHZe});
            this.tlRations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlRations.ImageIndexFieldName = "image_index";
            this.tlRations.IndicatorWidth = 40;
            this.tlRations.KeyFieldName = "ID";
            this.tlRations.Location = new System.Drawing.Point(0, 0);
            this.tlRations.LookAndFeel.SkinName = "DevExpress Style";
            this.tlRations.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlRations.Name = "tlRations";
            this.tlRations.OnGetNodeValue = null;
            this.tlRations.OnSetNodeValue = null;
            this.tlRations.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlRations.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlRations.OptionsBehavior.ImmediateEditor = false;
            this.tlRations.OptionsBehavior.MoveOnEdit = false;
            this.tlRations.OptionsCustomization.AllowColumnMoving = false;
            this.tlRations.OptionsCustomization.AllowQuickHideColumns = false;
            this.tlRations.OptionsMenu.EnableColumnMenu = false;
            this.tlRations.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlRations.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlRations.OptionsSelection.InvertSelection = true;
            this.tlRations.OptionsSelection.MultiSelect = true;
            this.tlRations.OptionsView.AutoWidth = false;
            this.tlRations.OptionsView.EnableAppearanceOddRow = true;
            this.tlRations.OptionsView.ShowHorzLines = false;
            this.tlRations.OptionsView.ShowIndicator = false;
            this.tlRations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ntaTszchje5});
            this.tlRations.RowHeight = 18;
            this.tlRations.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlRations.Size = new System.Drawing.Size(571, 382);
            this.tlRations.TabIndex = 5;
            this.tlRations.TreeLevelWidth = 12;
            this.tlRations.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlRations.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlRations_FocusedNodeChanged);
            this.tlRations.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.tlRations_FocusedColumnChanged);
            this.tlRations.Click += new System.EventHandler(this.tlRations_Click);
            // 
            // tSHTaZZtWxB
            // 
            this.tSHTaZZtWxB.AppearanceHeader.Options.UseTextOptions = true;
            this.tSHTaZZtWxB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tSHTaZZtWxB.Caption = "备注";
            this.tSHTaZZtWxB.Columns.Add(this.WUNTsxoK6Du);
            this.tSHTaZZtWxB.Name = "tSHTaZZtWxB";
            this.tSHTaZZtWxB.Width = 175;
            // 
            // WUNTsxoK6Du
            // 
            this.WUNTsxoK6Du.AppearanceCell.Options.UseTextOptions = true;
            this.WUNTsxoK6Du.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WUNTsxoK6Du.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.WUNTsxoK6Du.Caption = "备注";
            this.WUNTsxoK6Du.ColumnEdit = this.wuZTsiB3jhB;
            this.WUNTsxoK6Du.FieldName = "beizhu";
            this.WUNTsxoK6Du.Name = "WUNTsxoK6Du";
            this.WUNTsxoK6Du.Visible = true;
            this.WUNTsxoK6Du.VisibleIndex = 0;
            this.WUNTsxoK6Du.Width = 175;
            // 
            // xi7TaLRg1ya
            // 
            this.xi7TaLRg1ya.AppearanceHeader.Options.UseTextOptions = true;
            this.xi7TaLRg1ya.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.xi7TaLRg1ya.Caption = "父ID";
            this.xi7TaLRg1ya.Name = "xi7TaLRg1ya";
            this.xi7TaLRg1ya.Visible = false;
            this.xi7TaLRg1ya.Width = 211;
            // 
            // hSPTas9Cq8Y
            // 
            this.hSPTas9Cq8Y.AppearanceHeader.Options.UseTextOptions = true;
            this.hSPTas9Cq8Y.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hSPTas9Cq8Y.Caption = "科目名称";
            this.hSPTas9Cq8Y.Columns.Add(this.Yr3TsqNTWwh);
            this.hSPTas9Cq8Y.Name = "hSPTas9Cq8Y";
            this.hSPTas9Cq8Y.Width = 153;
            // 
            // Yr3TsqNTWwh
            // 
            this.Yr3TsqNTWwh.AppearanceCell.Options.UseTextOptions = true;
            this.Yr3TsqNTWwh.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Yr3TsqNTWwh.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Yr3TsqNTWwh.AppearanceHeader.Options.UseTextOptions = true;
            this.Yr3TsqNTWwh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Yr3TsqNTWwh.Caption = "科目名称";
            this.Yr3TsqNTWwh.ColumnEdit = this.wuZTsiB3jhB;
            this.Yr3TsqNTWwh.FieldName = "pr_name";
            this.Yr3TsqNTWwh.Name = "Yr3TsqNTWwh";
            this.Yr3TsqNTWwh.OptionsColumn.AllowSort = false;
            this.Yr3TsqNTWwh.Visible = true;
            this.Yr3TsqNTWwh.VisibleIndex = 1;
            this.Yr3TsqNTWwh.Width = 153;
            // 
            // FseTaa7NA35
            // 
            this.FseTaa7NA35.AppearanceHeader.Options.UseTextOptions = true;
            this.FseTaa7NA35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FseTaa7NA35.Caption = "ID";
            this.FseTaa7NA35.Name = "FseTaa7NA35";
            this.FseTaa7NA35.Visible = false;
            this.FseTaa7NA35.Width = 139;
            // 
            // kqrTanR4N6H
            // 
            this.kqrTanR4N6H.AppearanceHeader.Options.UseTextOptions = true;
            this.kqrTanR4N6H.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.kqrTanR4N6H.Caption = "启用";
            this.kqrTanR4N6H.Name = "kqrTanR4N6H";
            this.kqrTanR4N6H.Visible = false;
            this.kqrTanR4N6H.Width = 48;
            // 
            // efKTaEf8VfL
            // 
            this.efKTaEf8VfL.AppearanceHeader.Options.UseTextOptions = true;
            this.efKTaEf8VfL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.efKTaEf8VfL.Caption = "备注";
            this.efKTaEf8VfL.Name = "efKTaEf8VfL";
            this.efKTaEf8VfL.Visible = false;
            this.efKTaEf8VfL.Width = 33;
            // 
            // mOITawAIMlX
            // 
            this.mOITawAIMlX.AppearanceHeader.Options.UseTextOptions = true;
            this.mOITawAIMlX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mOITawAIMlX.Caption = "其他说明";
            this.mOITawAIMlX.Name = "mOITawAIMlX";
            this.mOITawAIMlX.Visible = false;
            this.mOITawAIMlX.Width = 65;
            // 
            // S2RTaXGqnZt
            // 
            this.S2RTaXGqnZt.AppearanceHeader.BackColor = System.Drawing.Color.LightYellow;
            this.S2RTaXGqnZt.AppearanceHeader.Options.UseBackColor = true;
            this.S2RTaXGqnZt.AppearanceHeader.Options.UseTextOptions = true;
            this.S2RTaXGqnZt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.S2RTaXGqnZt.Caption = "实体项目/措施项目";
            this.S2RTaXGqnZt.Name = "S2RTaXGqnZt";
            this.S2RTaXGqnZt.Visible = false;
            this.S2RTaXGqnZt.Width = 139;
            // 
            // wTNTaSoSuXy
            // 
            this.wTNTaSoSuXy.AppearanceHeader.Options.UseTextOptions = true;
            this.wTNTaSoSuXy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.wTNTaSoSuXy.Caption = "移动顺序";
            this.wTNTaSoSuXy.Name = "wTNTaSoSuXy";
            this.wTNTaSoSuXy.Visible = false;
            this.wTNTaSoSuXy.Width = 76;
            // 
            // CiJTagHkdnL
            // 
            this.CiJTagHkdnL.AppearanceHeader.Options.UseTextOptions = true;
            this.CiJTagHkdnL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CiJTagHkdnL.Caption = "USC修改说明";
            this.CiJTagHkdnL.Name = "CiJTagHkdnL";
            this.CiJTagHkdnL.Visible = false;
            this.CiJTagHkdnL.Width = 73;
            // 
            // GU7Taujf5b5
            // 
            this.GU7Taujf5b5.Caption = "规则";
            this.GU7Taujf5b5.Name = "GU7Taujf5b5";
            this.GU7Taujf5b5.Visible = false;
            // 
            // HYwTa04RbN5
            // 
            this.HYwTa04RbN5.AppearanceHeader.Options.UseTextOptions = true;
            this.HYwTa04RbN5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HYwTa04RbN5.Caption = "项目特征模板";
            this.HYwTa04RbN5.Name = "HYwTa04RbN5";
            this.HYwTa04RbN5.Visible = false;
            this.HYwTa04RbN5.Width = 96;
            // 
            // trtTadcSKIN
            // 
            this.trtTadcSKIN.AppearanceHeader.Options.UseTextOptions = true;
            this.trtTadcSKIN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trtTadcSKIN.Caption = "规则说明";
            this.trtTadcSKIN.Name = "trtTadcSKIN";
            this.trtTadcSKIN.Visible = false;
            this.trtTadcSKIN.Width = 56;
            // 
            // pkMTaP7ssAs
            // 
            this.pkMTaP7ssAs.AppearanceHeader.Options.UseTextOptions = true;
            this.pkMTaP7ssAs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pkMTaP7ssAs.Caption = "全费用线";
            this.pkMTaP7ssAs.Name = "pkMTaP7ssAs";
            this.pkMTaP7ssAs.Visible = false;
            // 
            // EC4Ta4YMqEU
            // 
            this.EC4Ta4YMqEU.AppearanceHeader.Options.UseTextOptions = true;
            this.EC4Ta4YMqEU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.EC4Ta4YMqEU.Caption = "遵循规则";
            this.EC4Ta4YMqEU.Name = "EC4Ta4YMqEU";
            this.EC4Ta4YMqEU.Visible = false;
            this.EC4Ta4YMqEU.Width = 58;
            // 
            // BwDTap0F6jM
            // 
            this.BwDTap0F6jM.Caption = "工程量";
            this.BwDTap0F6jM.Name = "BwDTap0F6jM";
            this.BwDTap0F6jM.Visible = false;
            this.BwDTap0F6jM.Width = 70;
            // 
            // aWiTa2DgVyb
            // 
            this.aWiTa2DgVyb.AppearanceHeader.Options.UseTextOptions = true;
            this.aWiTa2DgVyb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aWiTa2DgVyb.Caption = "内置";
            this.aWiTa2DgVyb.Name = "aWiTa2DgVyb";
            this.aWiTa2DgVyb.Visible = false;
            this.aWiTa2DgVyb.Width = 62;
            // 
            // J1BTaO6cdU1
            // 
            this.J1BTaO6cdU1.Caption = "USC国标单价";
            this.J1BTaO6cdU1.Name = "J1BTaO6cdU1";
            this.J1BTaO6cdU1.Visible = false;
            this.J1BTaO6cdU1.Width = 139;
            // 
            // a3ITa6kgtZ1
            // 
            this.a3ITa6kgtZ1.AppearanceHeader.Options.UseTextOptions = true;
            this.a3ITa6kgtZ1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.a3ITa6kgtZ1.Caption = "排序";
            this.a3ITa6kgtZ1.Name = "a3ITa6kgtZ1";
            this.a3ITa6kgtZ1.Visible = false;
            // 
            // tZ8TaGHfj6v
            // 
            this.tZ8TaGHfj6v.Caption = "Y为高级项目";
            this.tZ8TaGHfj6v.Columns.Add(this.WuWTa8lZMuM);
            this.tZ8TaGHfj6v.Name = "tZ8TaGHfj6v";
            this.tZ8TaGHfj6v.Visible = false;
            this.tZ8TaGHfj6v.Width = 142;
            // 
            // WuWTa8lZMuM
            // 
            this.WuWTa8lZMuM.Caption = "Y为高级项目";
            this.WuWTa8lZMuM.ColumnEdit = this.ntaTszchje5;
            this.WuWTa8lZMuM.FieldName = "is_gaoji";
            this.WuWTa8lZMuM.Name = "WuWTa8lZMuM";
            this.WuWTa8lZMuM.Visible = true;
            this.WuWTa8lZMuM.VisibleIndex = 2;
            this.WuWTa8lZMuM.Width = 142;
            // 
            // ntaTszchje5
            // 
            this.ntaTszchje5.AutoHeight = false;
            this.ntaTszchje5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ntaTszchje5.Name = "ntaTszchje5";
            this.ntaTszchje5.SelectedIndexChanged += new System.EventHandler(this.tlRations_Action);
            // 
            // xA3TaIS9l9s
            // 
            this.xA3TaIS9l9s.Caption = "禁用版本";
            this.xA3TaIS9l9s.Columns.Add(this.n9gTsUTRPSe);
            this.xA3TaIS9l9s.Name = "xA3TaIS9l9s";
            this.xA3TaIS9l9s.Visible = false;
            this.xA3TaIS9l9s.Width = 153;
            // 
            // n9gTsUTRPSe
            // 
            this.n9gTsUTRPSe.Caption = "禁用版本";
            this.n9gTsUTRPSe.ColumnEdit = this.ntaTszchje5;
            this.n9gTsUTRPSe.FieldName = "forbid_ver";
            this.n9gTsUTRPSe.Name = "n9gTsUTRPSe";
            this.n9gTsUTRPSe.Visible = true;
            this.n9gTsUTRPSe.VisibleIndex = 3;
            this.n9gTsUTRPSe.Width = 153;
            // 
            // qkoTam5gCwD
            // 
            this.qkoTam5gCwD.Caption = "月费用说明";
            this.qkoTam5gCwD.Columns.Add(this.HOaTsMrLKrb);
            this.qkoTam5gCwD.Name = "qkoTam5gCwD";
            this.qkoTam5gCwD.Visible = false;
            this.qkoTam5gCwD.Width = 137;
            // 
            // HOaTsMrLKrb
            // 
            this.HOaTsMrLKrb.Caption = "月费用说明";
            this.HOaTsMrLKrb.ColumnEdit = this.ntaTszchje5;
            this.HOaTsMrLKrb.FieldName = "month_fee_shuoming";
            this.HOaTsMrLKrb.Name = "HOaTsMrLKrb";
            this.HOaTsMrLKrb.Visible = true;
            this.HOaTsMrLKrb.VisibleIndex = 4;
            this.HOaTsMrLKrb.Width = 137;
            // 
            // mJ5Ta505Dex
            // 
            this.mJ5Ta505Dex.Caption = "物理删除";
            this.mJ5Ta505Dex.Columns.Add(this.ccbTa7LIu6E);
            this.mJ5Ta505Dex.Name = "mJ5Ta505Dex";
            this.mJ5Ta505Dex.Visible = false;
            this.mJ5Ta505Dex.Width = 177;
            // 
            // ccbTa7LIu6E
            // 
            this.ccbTa7LIu6E.Caption = "物理删除";
            this.ccbTa7LIu6E.ColumnEdit = this.ntaTszchje5;
            this.ccbTa7LIu6E.FieldName = "id";
            this.ccbTa7LIu6E.Name = "ccbTa7LIu6E";
            this.ccbTa7LIu6E.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.ccbTa7LIu6E.Visible = true;
            this.ccbTa7LIu6E.VisibleIndex = 5;
            this.ccbTa7LIu6E.Width = 177;
            // 
            // nv5TaCDxKri
            // 
            this.nv5TaCDxKri.Caption = "级别";
            this.nv5TaCDxKri.Columns.Add(this.r6HTarVYmjK);
            this.nv5TaCDxKri.Name = "nv5TaCDxKri";
            this.nv5TaCDxKri.Visible = false;
            this.nv5TaCDxKri.Width = 156;
            // 
            // r6HTarVYmjK
            // 
            this.r6HTarVYmjK.Caption = "级别";
            this.r6HTarVYmjK.ColumnEdit = this.ntaTszchje5;
            this.r6HTarVYmjK.FieldName = "pr_code";
            this.r6HTarVYmjK.Name = "r6HTarVYmjK";
            this.r6HTarVYmjK.Visible = true;
            this.r6HTarVYmjK.VisibleIndex = 6;
            this.r6HTarVYmjK.Width = 156;
            // 
            // l46Tab8JCXW
            // 
            this.l46Tab8JCXW.Caption = "月费用";
            this.l46Tab8JCXW.Columns.Add(this.anKTaTfDHZe);
            this.l46Tab8JCXW.Name = "l46Tab8JCXW";
            this.l46Tab8JCXW.Visible = false;
            this.l46Tab8JCXW.Width = 156;
            // 
            // anKTaTfDHZe
            // 
            this.anKTaTfDHZe.Caption = "月费用";
            this.anKTaTfDHZe.ColumnEdit = this.ntaTszchje5;
            this.anKTaTfDHZe.FieldName = "month_fee";
            this.anKTaTfDHZe.Name = "anKTaTfDHZe";
            this.anKTaTfDHZe.Visible = true;
            this.anKTaTfDHZe.VisibleIndex = 7;
            this.anKTaTfDHZe.Width = 156;
            // 
            // xfxTsSLFJVW
            // 
            this.xfxTsSLFJVW.Controls.Add(this.e1jTsCqWUBD);
            this.xfxTsSLFJVW.Controls.Add(this.l0eTsd7Tuxx);
            this.xfxTsSLFJVW.Controls.Add(this.RsbTsPitCS9);
            this.xfxTsSLFJVW.Controls.Add(this.C61Ts4n5fIh);
            this.xfxTsSLFJVW.Dock = System.Windows.Forms.DockStyle.Top;
            this.xfxTsSLFJVW.Location = new System.Drawing.Point(0, 134);
            this.xfxTsSLFJVW.Name = "xfxTsSLFJVW";
            this.xfxTsSLFJVW.Size = new System.Drawing.Size(571, 31);
            this.xfxTsSLFJVW.TabIndex = 2;
            // 
            // e1jTsCqWUBD
            // 
            this.e1jTsCqWUBD.AutoSize = true;
            this.e1jTsCqWUBD.Location = new System.Drawing.Point(209, 8);
            this.e1jTsCqWUBD.Name = "e1jTsCqWUBD";
            this.e1jTsCqWUBD.Size = new System.Drawing.Size(72, 16);
            this.e1jTsCqWUBD.TabIndex = 3;
            this.e1jTsCqWUBD.Text = "checkBox1";
            this.e1jTsCqWUBD.UseVisualStyleBackColor = true;
            this.e1jTsCqWUBD.CheckedChanged += new System.EventHandler(this.tlRations_Action);
            // 
            // l0eTsd7Tuxx
            // 
            this.l0eTsd7Tuxx.ImageOptions.ImageList = this.sbiTs0r4GfG;
            this.l0eTsd7Tuxx.Location = new System.Drawing.Point(57, 1);
            this.l0eTsd7Tuxx.Name = "l0eTsd7Tuxx";
            this.l0eTsd7Tuxx.Size = new System.Drawing.Size(57, 25);
            this.l0eTsd7Tuxx.TabIndex = 2;
            this.l0eTsd7Tuxx.Text = "simpleButton1";
            this.l0eTsd7Tuxx.Click += new System.EventHandler(this.hsGroup_ToolClick);
            // 
            // sbiTs0r4GfG
            // 
            this.sbiTs0r4GfG.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sbiTs0r4GfG.ImageStream")));
            this.sbiTs0r4GfG.TransparentColor = System.Drawing.Color.Transparent;
#if SECOND_COPY // the names of the images of the resource stream above; the build has no .resx (README), the stream is empty and naming its images would throw
            this.sbiTs0r4GfG.Images.SetKeyName(0, "image0");
            this.sbiTs0r4GfG.Images.SetKeyName(1, "image1");
            this.sbiTs0r4GfG.Images.SetKeyName(2, "image2");
            this.sbiTs0r4GfG.Images.SetKeyName(3, "image3");
            this.sbiTs0r4GfG.Images.SetKeyName(4, "image4");
            this.sbiTs0r4GfG.Images.SetKeyName(5, "image5");
            this.sbiTs0r4GfG.Images.SetKeyName(6, "image6");
            this.sbiTs0r4GfG.Images.SetKeyName(7, "image7");
            this.sbiTs0r4GfG.Images.SetKeyName(8, "image8");
#endif
            // 
            // RsbTsPitCS9
            // 
            this.RsbTsPitCS9.ImageOptions.ImageList = this.sbiTs0r4GfG;
            this.RsbTsPitCS9.Location = new System.Drawing.Point(113, 1);
            this.RsbTsPitCS9.Name = "RsbTsPitCS9";
            this.RsbTsPitCS9.Size = new System.Drawing.Size(82, 25);
            this.RsbTsPitCS9.TabIndex = 1;
            this.RsbTsPitCS9.Text = "simpleButton3";
            this.RsbTsPitCS9.Click += new System.EventHandler(this.hsGroup_ToolClick2);
            // 
            // C61Ts4n5fIh
            // 
            this.C61Ts4n5fIh.ImageOptions.ImageList = this.sbiTs0r4GfG;
            this.C61Ts4n5fIh.Location = new System.Drawing.Point(1, 1);
            this.C61Ts4n5fIh.Name = "C61Ts4n5fIh";
            this.C61Ts4n5fIh.Size = new System.Drawing.Size(57, 25);
            this.C61Ts4n5fIh.TabIndex = 0;
            this.C61Ts4n5fIh.Text = "simpleButton2";
            this.C61Ts4n5fIh.Click += new System.EventHandler(this.hsGroup_ToolClick1);
            // 
            // KV8TsgeUjIt
            // 
            this.KV8TsgeUjIt.Controls.Add(this.FFwTsuxWkjL);
            this.KV8TsgeUjIt.Dock = System.Windows.Forms.DockStyle.Top;
            this.KV8TsgeUjIt.Location = new System.Drawing.Point(0, 107);
            this.KV8TsgeUjIt.Name = "KV8TsgeUjIt";
            this.KV8TsgeUjIt.Size = new System.Drawing.Size(571, 27);
            this.KV8TsgeUjIt.TabIndex = 1;
            // 
            // FFwTsuxWkjL
            // 
            this.FFwTsuxWkjL.AutoSize = true;
            this.FFwTsuxWkjL.Location = new System.Drawing.Point(102, 6);
            this.FFwTsuxWkjL.Name = "FFwTsuxWkjL";
            this.FFwTsuxWkjL.Size = new System.Drawing.Size(53, 12);
            this.FFwTsuxWkjL.TabIndex = 0;
            this.FFwTsuxWkjL.Text = "label1";
            // 
            // n4fTs6PNrxc
            // 
            this.n4fTs6PNrxc.Controls.Add(this.JPcTsbMXo6s);
            this.n4fTs6PNrxc.Controls.Add(this.xmSelectionControl);
            this.n4fTs6PNrxc.Dock = System.Windows.Forms.DockStyle.Top;
            this.n4fTs6PNrxc.Location = new System.Drawing.Point(0, 0);
            this.n4fTs6PNrxc.Name = "n4fTs6PNrxc";
            this.n4fTs6PNrxc.Size = new System.Drawing.Size(571, 107);
            this.n4fTs6PNrxc.TabIndex = 3;
            this.n4fTs6PNrxc.TabStop = false;
            this.n4fTs6PNrxc.Text = "groupBox1";
            // 
            // JPcTsbMXo6s
            // 
            this.JPcTsbMXo6s.Controls.Add(this.upjTsy5Svng);
            this.JPcTsbMXo6s.Controls.Add(this.MK5TsJaHKvj);
            this.JPcTsbMXo6s.Controls.Add(this.lbCTsKn46oY);
            this.JPcTsbMXo6s.Location = new System.Drawing.Point(6, 71);
            this.JPcTsbMXo6s.Name = "JPcTsbMXo6s";
            this.JPcTsbMXo6s.Size = new System.Drawing.Size(420, 26);
            this.JPcTsbMXo6s.TabIndex = 1;
            // 
            // upjTsy5Svng
            // 
            this.upjTsy5Svng.AutoSize = true;
            this.upjTsy5Svng.Location = new System.Drawing.Point(150, 5);
            this.upjTsy5Svng.Name = "upjTsy5Svng";
            this.upjTsy5Svng.Size = new System.Drawing.Size(71, 16);
            this.upjTsy5Svng.TabIndex = 2;
            this.upjTsy5Svng.Text = "定额";
            this.upjTsy5Svng.UseVisualStyleBackColor = true;
            // 
            // MK5TsJaHKvj
            // 
            this.MK5TsJaHKvj.AutoSize = true;
            this.MK5TsJaHKvj.Checked = true;
            this.MK5TsJaHKvj.Location = new System.Drawing.Point(74, 5);
            this.MK5TsJaHKvj.Name = "MK5TsJaHKvj";
            this.MK5TsJaHKvj.Size = new System.Drawing.Size(47, 16);
            this.MK5TsJaHKvj.TabIndex = 1;
            this.MK5TsJaHKvj.TabStop = true;
            this.MK5TsJaHKvj.Text = "取费";
            this.MK5TsJaHKvj.UseVisualStyleBackColor = true;
            // 
            // lbCTsKn46oY
            // 
            this.lbCTsKn46oY.AutoSize = true;
            this.lbCTsKn46oY.Location = new System.Drawing.Point(3, 7);
            this.lbCTsKn46oY.Name = "lbCTsKn46oY";
            this.lbCTsKn46oY.Size = new System.Drawing.Size(65, 12);
            this.lbCTsKn46oY.TabIndex = 0;
            this.lbCTsKn46oY.Text = "科目名称：";
            // 
            // xmSelectionControl
            // 
            this.xmSelectionControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.xmSelectionControl.Location = new System.Drawing.Point(3, 17);
            this.xmSelectionControl.Name = "xmSelectionControl";
            this.xmSelectionControl.Size = new System.Drawing.Size(565, 78);
            this.xmSelectionControl.TabIndex = 0;
            // 
            // UL2TswgIqTr
            // 
            this.UL2TswgIqTr.Controls.Add(this.kUcTsNPIZna);
            this.UL2TswgIqTr.Controls.Add(this.cMRTafXEBkv);
            this.UL2TswgIqTr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UL2TswgIqTr.Location = new System.Drawing.Point(0, 0);
            this.UL2TswgIqTr.Name = "UL2TswgIqTr";
            this.UL2TswgIqTr.Size = new System.Drawing.Size(759, 547);
            this.UL2TswgIqTr.TabIndex = 1;
            // 
            // kUcTsNPIZna
            // 
            this.kUcTsNPIZna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kUcTsNPIZna.Location = new System.Drawing.Point(0, 25);
            this.kUcTsNPIZna.Name = "kUcTsNPIZna";
            // 
            // kUcTsNPIZna.Panel1
            // 
            this.kUcTsNPIZna.Panel1.Controls.Add(this.tlCategory);
            // 
            // kUcTsNPIZna.Panel2
            // 
            this.kUcTsNPIZna.Panel2.Controls.Add(this.vGRTsIJmg78);
            this.kUcTsNPIZna.Size = new System.Drawing.Size(759, 522);
            this.kUcTsNPIZna.SplitterDistance = 212;
            this.kUcTsNPIZna.TabIndex = 6;
            // 
            // tlCategory
            // 
            this.tlCategory.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.tlCategory.Appearance.Row.Options.UseBackColor = true;
            this.tlCategory.Appearance.VertLine.BackColor = System.Drawing.Color.White;
            this.tlCategory.Appearance.VertLine.Options.UseBackColor = true;
            this.tlCategory.BandPanelRowHeight = 18;
            this.tlCategory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Q5YTaJZso25,
            this.Br9TaKPIYbd});
            this.tlCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlCategory.ImageIndexFieldName = "";
            this.tlCategory.IndicatorWidth = 18;
            this.tlCategory.KeyFieldName = null;
            this.tlCategory.Location = new System.Drawing.Point(0, 0);
            this.tlCategory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlCategory.Name = "tlCategory";
            this.tlCategory.OnGetNodeValue = null;
            this.tlCategory.OnSetNodeValue = null;
            this.tlCategory.OptionsCustomization.AllowColumnMoving = false;
            this.tlCategory.OptionsCustomization.AllowQuickHideColumns = false;
            this.tlCategory.OptionsMenu.EnableColumnMenu = false;
            this.tlCategory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlCategory.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this.tlCategory.OptionsView.ShowHorzLines = false;
            this.tlCategory.OptionsView.ShowIndicator = false;
            this.tlCategory.OptionsView.ShowRoot = false;
            this.tlCategory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.k49TakjOUpZ,
            this.XrVTaBwoRRF,
            this.NtfTatQPO3t});
            this.tlCategory.RowHeight = 22;
            this.tlCategory.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedCell;
            this.tlCategory.Size = new System.Drawing.Size(212, 522);
            this.tlCategory.TabIndex = 7;
            this.tlCategory.TreeLevelWidth = 12;
            this.tlCategory.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlCategory.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.GroupTree_FocusedNodeChanged);
            // 
            // Q5YTaJZso25
            // 
            this.Q5YTaJZso25.AppearanceCell.Options.UseTextOptions = true;
            this.Q5YTaJZso25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.Q5YTaJZso25.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Q5YTaJZso25.Caption = "显示";
            this.Q5YTaJZso25.ColumnEdit = this.NtfTatQPO3t;
            this.Q5YTaJZso25.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322960);
            this.Q5YTaJZso25.Name = "Q5YTaJZso25";
            this.Q5YTaJZso25.Visible = true;
            this.Q5YTaJZso25.VisibleIndex = 0;
            this.Q5YTaJZso25.Width = 31;
            // 
            // NtfTatQPO3t
            // 
            this.NtfTatQPO3t.AutoHeight = false;
            this.NtfTatQPO3t.Name = "NtfTatQPO3t";
            this.NtfTatQPO3t.CheckedChanged += new System.EventHandler(this.GroupTreeButton_Click);
            // 
            // Br9TaKPIYbd
            // 
            this.Br9TaKPIYbd.AppearanceCell.Options.UseTextOptions = true;
            this.Br9TaKPIYbd.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Br9TaKPIYbd.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Br9TaKPIYbd.AppearanceHeader.Options.UseTextOptions = true;
            this.Br9TaKPIYbd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Br9TaKPIYbd.Caption = "显示";
            this.Br9TaKPIYbd.ColumnEdit = this.XrVTaBwoRRF;
            this.Br9TaKPIYbd.FieldName = "pr_name";
            this.Br9TaKPIYbd.Name = "Br9TaKPIYbd";
            this.Br9TaKPIYbd.OptionsColumn.AllowEdit = false;
            this.Br9TaKPIYbd.OptionsColumn.AllowSort = false;
            this.Br9TaKPIYbd.Visible = true;
            this.Br9TaKPIYbd.VisibleIndex = 1;
            this.Br9TaKPIYbd.Width = 179;
            // 
            // XrVTaBwoRRF
            // 
            this.XrVTaBwoRRF.Name = "XrVTaBwoRRF";
            // 
            // k49TakjOUpZ
            // 
            this.k49TakjOUpZ.AutoHeight = false;
            this.k49TakjOUpZ.DisplayFormat.FormatString = "n2";
            this.k49TakjOUpZ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.k49TakjOUpZ.Name = "k49TakjOUpZ";
            // 
            // vGRTsIJmg78
            // 
            this.vGRTsIJmg78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.vGRTsIJmg78.Controls.Add(this.tlNr);
            this.vGRTsIJmg78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGRTsIJmg78.Location = new System.Drawing.Point(0, 0);
            this.vGRTsIJmg78.Name = "vGRTsIJmg78";
            this.vGRTsIJmg78.Size = new System.Drawing.Size(543, 522);
            this.vGRTsIJmg78.TabIndex = 5;
            // 
            // tlNr
            // 
            this.tlNr.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.tlNr.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.tlNr.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlNr.Appearance.FocusedCell.Options.UseForeColor = true;
            this.tlNr.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlNr.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.tlNr.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlNr.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlNr.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlNr.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.tlNr.Appearance.OddRow.Options.UseBackColor = true;
            this.tlNr.Appearance.OddRow.Options.UseForeColor = true;
            this.tlNr.Appearance.Row.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlNr.Appearance.Row.Options.UseBackColor = true;
            this.tlNr.Appearance.Row.Options.UseTextOptions = true;
            this.tlNr.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tlNr.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tlNr.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlNr.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlNr.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlNr.Appearance.VertLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlNr.Appearance.VertLine.Options.UseBackColor = true;
            this.tlNr.BandPanelRowHeight = 18;
            this.tlNr.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.Vr8TsBrJ5xj,
            this.UtjTsktT7w5,
            this.dbWTsfMPxZd,
            this.fOhTso1ITy8,
            this.dr7TshxhuoE,
            this.Qd1TsF2j4AF,
            this.BAQTscJAIOO,
            this.ifVTs1COqNj,
            this.EgUTslvCBWp,
            this.eFJTsDCBY8S,
            this.oyKTsjZ8Kfo,
            this.fxDTsAVK7ME,
            this.WnKTsWqGWy7,
            this.yP4TseKnV88,
            this.wpQTsHKIqw6,
            this.QiSTsQcFaS6,
            this.ub4Ts3cHF8M,
            this.XHqTsVfunN0,
            this.HVuTs9VjI97});
            this.tlNr.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.S45TstpWRns,
            this.NARTsvEXg3M});
            this.tlNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlNr.ImageIndexFieldName = "";
            this.tlNr.IndicatorWidth = 40;
            this.tlNr.KeyFieldName = "ID";
            this.tlNr.Location = new System.Drawing.Point(0, 0);
            this.tlNr.LookAndFeel.SkinName = "DevExpress Style";
            this.tlNr.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlNr.Name = "tlNr";
            this.tlNr.OnGetNodeValue = null;
            this.tlNr.OnSetNodeValue = null;
            this.tlNr.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlNr.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlNr.OptionsBehavior.ImmediateEditor = false;
            this.tlNr.OptionsBehavior.MoveOnEdit = false;
            this.tlNr.OptionsCustomization.AllowColumnMoving = false;
            this.tlNr.OptionsCustomization.AllowQuickHideColumns = false;
            this.tlNr.OptionsMenu.EnableColumnMenu = false;
            this.tlNr.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNr.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlNr.OptionsSelection.InvertSelection = true;
            this.tlNr.OptionsSelection.MultiSelect = true;
            this.tlNr.OptionsView.AutoWidth = false;
            this.tlNr.OptionsView.ShowHorzLines = false;
            this.tlNr.OptionsView.ShowIndicator = false;
            this.tlNr.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.LZdTsRE13Ni});
            this.tlNr.RowHeight = 28;
            this.tlNr.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlNr.Size = new System.Drawing.Size(541, 520);
            this.tlNr.TabIndex = 5;
            this.tlNr.TreeLevelWidth = 12;
            this.tlNr.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlNr.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlNr_FocusedNodeChanged);
            // 
            // Vr8TsBrJ5xj
            // 
            this.Vr8TsBrJ5xj.AppearanceHeader.Options.UseTextOptions = true;
            this.Vr8TsBrJ5xj.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Vr8TsBrJ5xj.Caption = "父ID";
            this.Vr8TsBrJ5xj.Name = "Vr8TsBrJ5xj";
            this.Vr8TsBrJ5xj.Visible = false;
            this.Vr8TsBrJ5xj.Width = 211;
            // 
            // UtjTsktT7w5
            // 
            this.UtjTsktT7w5.AppearanceHeader.Options.UseTextOptions = true;
            this.UtjTsktT7w5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UtjTsktT7w5.Caption = "科目名称";
            this.UtjTsktT7w5.Columns.Add(this.S45TstpWRns);
            this.UtjTsktT7w5.Name = "UtjTsktT7w5";
            this.UtjTsktT7w5.Width = 186;
            // 
            // S45TstpWRns
            // 
            this.S45TstpWRns.AppearanceCell.Options.UseTextOptions = true;
            this.S45TstpWRns.AppearanceHeader.Options.UseTextOptions = true;
            this.S45TstpWRns.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.S45TstpWRns.Caption = "科目名称";
            this.S45TstpWRns.FieldName = "pr_name";
            this.S45TstpWRns.Name = "S45TstpWRns";
            this.S45TstpWRns.OptionsColumn.AllowSort = false;
            this.S45TstpWRns.Visible = true;
            this.S45TstpWRns.VisibleIndex = 0;
            this.S45TstpWRns.Width = 186;
            // 
            // dbWTsfMPxZd
            // 
            this.dbWTsfMPxZd.AppearanceHeader.Options.UseTextOptions = true;
            this.dbWTsfMPxZd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbWTsfMPxZd.Caption = "参数";
            this.dbWTsfMPxZd.Columns.Add(this.NARTsvEXg3M);
            this.dbWTsfMPxZd.Name = "dbWTsfMPxZd";
            this.dbWTsfMPxZd.Width = 302;
            // 
            // NARTsvEXg3M
            // 
            this.NARTsvEXg3M.Caption = "参数";
            this.NARTsvEXg3M.ColumnEdit = this.LZdTsRE13Ni;
            this.NARTsvEXg3M.FieldName = "code";
            this.NARTsvEXg3M.Name = "NARTsvEXg3M";
            this.NARTsvEXg3M.Visible = true;
            this.NARTsvEXg3M.VisibleIndex = 1;
            this.NARTsvEXg3M.Width = 311;
            // 
            // LZdTsRE13Ni
            // 
            this.LZdTsRE13Ni.AutoHeight = false;
            this.LZdTsRE13Ni.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.LZdTsRE13Ni.Name = "LZdTsRE13Ni";
            this.LZdTsRE13Ni.NullText = "";
            this.LZdTsRE13Ni.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.LZdTsRE13Ni.SelectedIndexChanged += new System.EventHandler(this.tlNrPostEditor_Click);
            // 
            // fOhTso1ITy8
            // 
            this.fOhTso1ITy8.AppearanceHeader.Options.UseTextOptions = true;
            this.fOhTso1ITy8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.fOhTso1ITy8.Caption = "ID";
            this.fOhTso1ITy8.Name = "fOhTso1ITy8";
            this.fOhTso1ITy8.Visible = false;
            this.fOhTso1ITy8.Width = 139;
            // 
            // dr7TshxhuoE
            // 
            this.dr7TshxhuoE.AppearanceHeader.Options.UseTextOptions = true;
            this.dr7TshxhuoE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dr7TshxhuoE.Caption = "启用";
            this.dr7TshxhuoE.Name = "dr7TshxhuoE";
            this.dr7TshxhuoE.Visible = false;
            this.dr7TshxhuoE.Width = 48;
            // 
            // Qd1TsF2j4AF
            // 
            this.Qd1TsF2j4AF.AppearanceHeader.Options.UseTextOptions = true;
            this.Qd1TsF2j4AF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Qd1TsF2j4AF.Caption = "备注";
            this.Qd1TsF2j4AF.Name = "Qd1TsF2j4AF";
            this.Qd1TsF2j4AF.Visible = false;
            this.Qd1TsF2j4AF.Width = 33;
            // 
            // BAQTscJAIOO
            // 
            this.BAQTscJAIOO.AppearanceHeader.Options.UseTextOptions = true;
            this.BAQTscJAIOO.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BAQTscJAIOO.Caption = "其他说明";
            this.BAQTscJAIOO.Name = "BAQTscJAIOO";
            this.BAQTscJAIOO.Visible = false;
            this.BAQTscJAIOO.Width = 65;
            // 
            // ifVTs1COqNj
            // 
            this.ifVTs1COqNj.AppearanceHeader.BackColor = System.Drawing.Color.LightYellow;
            this.ifVTs1COqNj.AppearanceHeader.Options.UseBackColor = true;
            this.ifVTs1COqNj.AppearanceHeader.Options.UseTextOptions = true;
            this.ifVTs1COqNj.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ifVTs1COqNj.Caption = "实体项目/措施项目";
            this.ifVTs1COqNj.Name = "ifVTs1COqNj";
            this.ifVTs1COqNj.Visible = false;
            this.ifVTs1COqNj.Width = 139;
            // 
            // EgUTslvCBWp
            // 
            this.EgUTslvCBWp.AppearanceHeader.Options.UseTextOptions = true;
            this.EgUTslvCBWp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.EgUTslvCBWp.Caption = "移动顺序";
            this.EgUTslvCBWp.Name = "EgUTslvCBWp";
            this.EgUTslvCBWp.Visible = false;
            this.EgUTslvCBWp.Width = 76;
            // 
            // eFJTsDCBY8S
            // 
            this.eFJTsDCBY8S.AppearanceHeader.Options.UseTextOptions = true;
            this.eFJTsDCBY8S.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.eFJTsDCBY8S.Caption = "USC修改说明";
            this.eFJTsDCBY8S.Name = "eFJTsDCBY8S";
            this.eFJTsDCBY8S.Visible = false;
            this.eFJTsDCBY8S.Width = 73;
            // 
            // oyKTsjZ8Kfo
            // 
            this.oyKTsjZ8Kfo.Caption = "规则";
            this.oyKTsjZ8Kfo.Name = "oyKTsjZ8Kfo";
            this.oyKTsjZ8Kfo.Visible = false;
            // 
            // fxDTsAVK7ME
            // 
            this.fxDTsAVK7ME.AppearanceHeader.Options.UseTextOptions = true;
            this.fxDTsAVK7ME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.fxDTsAVK7ME.Caption = "项目特征模板";
            this.fxDTsAVK7ME.Name = "fxDTsAVK7ME";
            this.fxDTsAVK7ME.Visible = false;
            this.fxDTsAVK7ME.Width = 96;
            // 
            // WnKTsWqGWy7
            // 
            this.WnKTsWqGWy7.AppearanceHeader.Options.UseTextOptions = true;
            this.WnKTsWqGWy7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WnKTsWqGWy7.Caption = "规则说明";
            this.WnKTsWqGWy7.Name = "WnKTsWqGWy7";
            this.WnKTsWqGWy7.Visible = false;
            this.WnKTsWqGWy7.Width = 56;
            // 
            // yP4TseKnV88
            // 
            this.yP4TseKnV88.AppearanceHeader.Options.UseTextOptions = true;
            this.yP4TseKnV88.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.yP4TseKnV88.Caption = "全费用线";
            this.yP4TseKnV88.Name = "yP4TseKnV88";
            this.yP4TseKnV88.Visible = false;
            // 
            // wpQTsHKIqw6
            // 
            this.wpQTsHKIqw6.AppearanceHeader.Options.UseTextOptions = true;
            this.wpQTsHKIqw6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.wpQTsHKIqw6.Caption = "遵循规则";
            this.wpQTsHKIqw6.Name = "wpQTsHKIqw6";
            this.wpQTsHKIqw6.Visible = false;
            this.wpQTsHKIqw6.Width = 58;
            // 
            // QiSTsQcFaS6
            // 
            this.QiSTsQcFaS6.Caption = "工程量";
            this.QiSTsQcFaS6.Name = "QiSTsQcFaS6";
            this.QiSTsQcFaS6.Visible = false;
            this.QiSTsQcFaS6.Width = 70;
            // 
            // ub4Ts3cHF8M
            // 
            this.ub4Ts3cHF8M.AppearanceHeader.Options.UseTextOptions = true;
            this.ub4Ts3cHF8M.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ub4Ts3cHF8M.Caption = "内置";
            this.ub4Ts3cHF8M.Name = "ub4Ts3cHF8M";
            this.ub4Ts3cHF8M.Visible = false;
            this.ub4Ts3cHF8M.Width = 62;
            // 
            // XHqTsVfunN0
            // 
            this.XHqTsVfunN0.Caption = "USC国标单价";
            this.XHqTsVfunN0.Name = "XHqTsVfunN0";
            this.XHqTsVfunN0.Visible = false;
            this.XHqTsVfunN0.Width = 139;
            // 
            // HVuTs9VjI97
            // 
            this.HVuTs9VjI97.AppearanceHeader.Options.UseTextOptions = true;
            this.HVuTs9VjI97.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HVuTs9VjI97.Caption = "排序";
            this.HVuTs9VjI97.Name = "HVuTs9VjI97";
            this.HVuTs9VjI97.Visible = false;
            // 
            // cMRTafXEBkv
            // 
            this.cMRTafXEBkv.Controls.Add(this.cquTavj6y7G);
            this.cMRTafXEBkv.Dock = System.Windows.Forms.DockStyle.Top;
            this.cMRTafXEBkv.Location = new System.Drawing.Point(0, 0);
            this.cMRTafXEBkv.Name = "cMRTafXEBkv";
            this.cMRTafXEBkv.Size = new System.Drawing.Size(759, 25);
            this.cMRTafXEBkv.TabIndex = 2;
            // 
            // cquTavj6y7G
            // 
            this.cquTavj6y7G.AutoSize = true;
            this.cquTavj6y7G.Location = new System.Drawing.Point(61, 6);
            this.cquTavj6y7G.Name = "cquTavj6y7G";
            this.cquTavj6y7G.Size = new System.Drawing.Size(53, 12);
            this.cquTavj6y7G.TabIndex = 0;
            this.cquTavj6y7G.Text = "label2";
            // 
            // VsXTspj22Et
            // 
            this.VsXTspj22Et.Controls.Add(this.tNkTs5xrJEA);
            this.VsXTspj22Et.Controls.Add(this.rfhTsGtpVvU);
            this.VsXTspj22Et.Controls.Add(this.zRkTs2H6Bdh);
            this.VsXTspj22Et.Controls.Add(this.xmvTsOjvSO4);
            this.VsXTspj22Et.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VsXTspj22Et.Location = new System.Drawing.Point(0, 547);
            this.VsXTspj22Et.Name = "VsXTspj22Et";
            this.VsXTspj22Et.Size = new System.Drawing.Size(1334, 74);
            this.VsXTspj22Et.TabIndex = 0;
            // 
            // tNkTs5xrJEA
            // 
            this.tNkTs5xrJEA.AutoSize = true;
            this.tNkTs5xrJEA.Checked = true;
            this.tNkTs5xrJEA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tNkTs5xrJEA.Location = new System.Drawing.Point(12, 28);
            this.tNkTs5xrJEA.Name = "tNkTs5xrJEA";
            this.tNkTs5xrJEA.Size = new System.Drawing.Size(108, 16);
            this.tNkTs5xrJEA.TabIndex = 3;
            this.tNkTs5xrJEA.Text = "checkBox2";
            this.tNkTs5xrJEA.UseVisualStyleBackColor = true;
            // 
            // rfhTsGtpVvU
            // 
            this.rfhTsGtpVvU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rfhTsGtpVvU.Location = new System.Drawing.Point(979, 16);
            this.rfhTsGtpVvU.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rfhTsGtpVvU.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rfhTsGtpVvU.Name = "rfhTsGtpVvU";
            this.rfhTsGtpVvU.Size = new System.Drawing.Size(100, 26);
            this.rfhTsGtpVvU.TabIndex = 2;
            this.rfhTsGtpVvU.Text = "simpleButton4";
            this.rfhTsGtpVvU.Click += new System.EventHandler(this.cmdOutput_Click);
            // 
            // zRkTs2H6Bdh
            // 
            this.zRkTs2H6Bdh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zRkTs2H6Bdh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.zRkTs2H6Bdh.Location = new System.Drawing.Point(1204, 16);
            this.zRkTs2H6Bdh.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.zRkTs2H6Bdh.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zRkTs2H6Bdh.Name = "zRkTs2H6Bdh";
            this.zRkTs2H6Bdh.Size = new System.Drawing.Size(75, 26);
            this.zRkTs2H6Bdh.TabIndex = 1;
            this.zRkTs2H6Bdh.Text = "simpleButton5";
            this.zRkTs2H6Bdh.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // xmvTsOjvSO4
            // 
            this.xmvTsOjvSO4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xmvTsOjvSO4.Location = new System.Drawing.Point(875, 16);
            this.xmvTsOjvSO4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.xmvTsOjvSO4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xmvTsOjvSO4.Name = "xmvTsOjvSO4";
            this.xmvTsOjvSO4.Size = new System.Drawing.Size(98, 26);
            this.xmvTsOjvSO4.TabIndex = 0;
            this.xmvTsOjvSO4.Text = "simpleButton6";
            this.xmvTsOjvSO4.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rHVTsY5FSJO
            // 
            this.rHVTsY5FSJO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rHVTsY5FSJO.Location = new System.Drawing.Point(0, 0);
            this.rHVTsY5FSJO.Name = "rHVTsY5FSJO";
            // 
            // rHVTsY5FSJO.Panel1
            // 
            this.rHVTsY5FSJO.Panel1.Controls.Add(this.UL2TswgIqTr);
            // 
            // rHVTsY5FSJO.Panel2
            // 
            this.rHVTsY5FSJO.Panel2.Controls.Add(this.iZXTsEnC3BS);
            this.rHVTsY5FSJO.Size = new System.Drawing.Size(1334, 547);
            this.rHVTsY5FSJO.SplitterDistance = 759;
            this.rHVTsY5FSJO.TabIndex = 7;
            // 
            // GrHsForm2
            // 
            this.AcceptButton = this.xmvTsOjvSO4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.zRkTs2H6Bdh;
            this.ClientSize = new System.Drawing.Size(1334, 621);
            this.Controls.Add(this.rHVTsY5FSJO);
            this.Controls.Add(this.VsXTspj22Et);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrHsForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "子目换算表";
            ((System.ComponentModel.ISupportInitialize)(this.wuZTsiB3jhB)).EndInit();
            this.iZXTsEnC3BS.ResumeLayout(false);
            this.wg7TsXURJY1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlRations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntaTszchje5)).EndInit();
            this.xfxTsSLFJVW.ResumeLayout(false);
            this.xfxTsSLFJVW.PerformLayout();
            this.KV8TsgeUjIt.ResumeLayout(false);
            this.KV8TsgeUjIt.PerformLayout();
            this.n4fTs6PNrxc.ResumeLayout(false);
            this.JPcTsbMXo6s.ResumeLayout(false);
            this.JPcTsbMXo6s.PerformLayout();
            this.UL2TswgIqTr.ResumeLayout(false);
            this.kUcTsNPIZna.Panel1.ResumeLayout(false);
            this.kUcTsNPIZna.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kUcTsNPIZna)).EndInit();
            this.kUcTsNPIZna.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NtfTatQPO3t)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XrVTaBwoRRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.k49TakjOUpZ)).EndInit();
            this.vGRTsIJmg78.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LZdTsRE13Ni)).EndInit();
            this.cMRTafXEBkv.ResumeLayout(false);
            this.cMRTafXEBkv.PerformLayout();
            this.VsXTspj22Et.ResumeLayout(false);
            this.VsXTspj22Et.PerformLayout();
            this.rHVTsY5FSJO.Panel1.ResumeLayout(false);
            this.rHVTsY5FSJO.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rHVTsY5FSJO)).EndInit();
            this.rHVTsY5FSJO.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
