namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    public partial class 工程属性窗体_YN : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(工程属性窗体_YN));
            this.o3gZ96eFh3t = new System.Windows.Forms.Panel();
            this.LdLZ9fyE42o = new System.Windows.Forms.Label();
            this.yPUZ9vWOhq9 = new System.Windows.Forms.Button();
            this.rBbZ9oVQDOF = new System.Windows.Forms.Button();
            this.VVUZ9GBQkjh = new System.Windows.Forms.Panel();
            this.eKEZ9mr82Sb = new System.Windows.Forms.Panel();
            this.yuiZ9b5Bslp = new System.Windows.Forms.Panel();
            this.nWkZ9J89mfj = new System.Windows.Forms.ToolStrip();
            this.w2EZ9KZdFwU = new System.Windows.Forms.ToolStripButton();
            this.T0TZ9B1pH24 = new System.Windows.Forms.ToolStripSeparator();
            this.Uv8Z9k7me81 = new System.Windows.Forms.ToolStripButton();
            this.W3LZ9tMtTht = new System.Windows.Forms.ToolStripSeparator();
            this.FixZ9hOoJhU = new System.Windows.Forms.Panel();
            this.Em6Z9y5TE9L = new System.Windows.Forms.GroupBox();
            this.QykZ9laf08L = new RaldaZa.UIControl.cxTreeList();
            this.oR0Z9DT4hPk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.aiVZ9jX4D2B = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fMXZ9A9t03k = new System.Windows.Forms.ToolStrip();
            this.caUZ9WHlkxF = new System.Windows.Forms.ToolStripButton();
            this.CtVZ9eMnBNT = new System.Windows.Forms.ToolStripButton();
            this.pklZ9HL8EMi = new System.Windows.Forms.ToolStripButton();
            this.POnZ9FKgELJ = new System.Windows.Forms.Panel();
            this.gnyZ9c72VI3 = new System.Windows.Forms.RadioButton();
            this.SRNZ9131L8q = new System.Windows.Forms.RadioButton();
            this.OSWZ95yPUsd = new System.Windows.Forms.TabControl();
            this.i3DZ9CeA25Q = new System.Windows.Forms.TabPage();
            this.WXbZRET0dua = new System.Windows.Forms.TabPage();
            this.Wx7Z9I9cJmR = new System.Windows.Forms.GroupBox();
            this.s7uZ9iGCylv = new System.Windows.Forms.Panel();
            this.pbHZRuHB63V = new System.Windows.Forms.NumericUpDown();
            this.vlrZR0NhBXK = new System.Windows.Forms.NumericUpDown();
            this.a4WZRdMyy46 = new System.Windows.Forms.NumericUpDown();
            this.ggWZRPy61kN = new System.Windows.Forms.Label();
            this.f1sZR4InT4C = new System.Windows.Forms.Label();
            this.NFmZRpxluOJ = new System.Windows.Forms.Label();
            this.agVZRwedvyd = new System.Windows.Forms.GroupBox();
            this.TyLZRXvFM4o = new System.Windows.Forms.NumericUpDown();
            this.FXAZRS6Y3SV = new System.Windows.Forms.Label();
            this.WMBZRgWZ3bW = new System.Windows.Forms.CheckBox();
            this.faxZ9NrAvD0 = new System.Windows.Forms.NumericUpDown();
            this.APLZ9YATk8Z = new System.Windows.Forms.NumericUpDown();
            this.zqkZ9xQBWxo = new System.Windows.Forms.NumericUpDown();
            this.eqTZ9q74XBF = new System.Windows.Forms.NumericUpDown();
            this.OyUZ9MeDdP5 = new System.Windows.Forms.NumericUpDown();
            this.fHyZ9UlWB6Z = new System.Windows.Forms.NumericUpDown();
            this.JVcZ9z6N7l8 = new System.Windows.Forms.NumericUpDown();
            this.Yr7ZR8c6PNK = new System.Windows.Forms.Label();
            this.lThZR7MCPOd = new System.Windows.Forms.Label();
            this.NxNZRrIcJMK = new System.Windows.Forms.Label();
            this.f4fZRTvaw5w = new System.Windows.Forms.Label();
            this.Ky6ZRZCHZdl = new System.Windows.Forms.Label();
            this.CmIZRLtFiup = new System.Windows.Forms.Label();
            this.LGtZRsgM2ZL = new System.Windows.Forms.Label();
            this.lIVZRaOPal5 = new System.Windows.Forms.ToolStrip();
            this.aLkZRnkqJBI = new System.Windows.Forms.ToolStripButton();
            this.EjKZ9QLOnvo = new RaldaZa.UIControl.cxTreeList();
            this.NlWZ93VEDmn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.aK4Z9V0iDvi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ysIZ99d31yF = new System.Windows.Forms.ToolStrip();
            this.B1YZ9RdCK3i = new System.Windows.Forms.ToolStripButton();
            this.o3gZ96eFh3t.SuspendLayout();
            this.VVUZ9GBQkjh.SuspendLayout();
            this.eKEZ9mr82Sb.SuspendLayout();
            this.yuiZ9b5Bslp.SuspendLayout();
            this.nWkZ9J89mfj.SuspendLayout();
            this.FixZ9hOoJhU.SuspendLayout();
            this.Em6Z9y5TE9L.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QykZ9laf08L)).BeginInit();
            this.fMXZ9A9t03k.SuspendLayout();
            this.POnZ9FKgELJ.SuspendLayout();
            this.OSWZ95yPUsd.SuspendLayout();
            this.Wx7Z9I9cJmR.SuspendLayout();
            this.s7uZ9iGCylv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHZRuHB63V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlrZR0NhBXK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4WZRdMyy46)).BeginInit();
            this.agVZRwedvyd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TyLZRXvFM4o)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxZ9NrAvD0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APLZ9YATk8Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zqkZ9xQBWxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqTZ9q74XBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OyUZ9MeDdP5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fHyZ9UlWB6Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JVcZ9z6N7l8)).BeginInit();
            this.lIVZRaOPal5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EjKZ9QLOnvo)).BeginInit();
            this.ysIZ99d31yF.SuspendLayout();
            this.SuspendLayout();
            // 
            // o3gZ96eFh3t
            // 
            this.o3gZ96eFh3t.Controls.Add(this.LdLZ9fyE42o);
            this.o3gZ96eFh3t.Controls.Add(this.yPUZ9vWOhq9);
            this.o3gZ96eFh3t.Controls.Add(this.rBbZ9oVQDOF);
            this.o3gZ96eFh3t.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.o3gZ96eFh3t.Location = new System.Drawing.Point(0, 568);
            this.o3gZ96eFh3t.Name = "o3gZ96eFh3t";
            this.o3gZ96eFh3t.Size = new System.Drawing.Size(650, 43);
            this.o3gZ96eFh3t.TabIndex = 0;
            // 
            // LdLZ9fyE42o
            // 
            this.LdLZ9fyE42o.AutoSize = true;
            this.LdLZ9fyE42o.Location = new System.Drawing.Point(28, 12);
            this.LdLZ9fyE42o.Name = "LdLZ9fyE42o";
            this.LdLZ9fyE42o.Size = new System.Drawing.Size(299, 12);
            this.LdLZ9fyE42o.TabIndex = 2;
            this.LdLZ9fyE42o.Text = "";
            // 
            // yPUZ9vWOhq9
            // 
            this.yPUZ9vWOhq9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.yPUZ9vWOhq9.Location = new System.Drawing.Point(556, 7);
            this.yPUZ9vWOhq9.Name = "yPUZ9vWOhq9";
            this.yPUZ9vWOhq9.Size = new System.Drawing.Size(75, 23);
            this.yPUZ9vWOhq9.TabIndex = 1;
            this.yPUZ9vWOhq9.Text = "帮助(&H)";
            this.yPUZ9vWOhq9.UseVisualStyleBackColor = true;
            this.yPUZ9vWOhq9.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // rBbZ9oVQDOF
            // 
            this.rBbZ9oVQDOF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rBbZ9oVQDOF.Location = new System.Drawing.Point(475, 7);
            this.rBbZ9oVQDOF.Name = "rBbZ9oVQDOF";
            this.rBbZ9oVQDOF.Size = new System.Drawing.Size(75, 23);
            this.rBbZ9oVQDOF.TabIndex = 0;
            this.rBbZ9oVQDOF.Text = "帮助(&H)";
            this.rBbZ9oVQDOF.UseVisualStyleBackColor = true;
            this.rBbZ9oVQDOF.Click += new System.EventHandler(this.OnOkClick);
            // 
            // VVUZ9GBQkjh
            // 
            this.VVUZ9GBQkjh.Controls.Add(this.eKEZ9mr82Sb);
            this.VVUZ9GBQkjh.Controls.Add(this.Wx7Z9I9cJmR);
            this.VVUZ9GBQkjh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VVUZ9GBQkjh.Location = new System.Drawing.Point(0, 0);
            this.VVUZ9GBQkjh.Name = "VVUZ9GBQkjh";
            this.VVUZ9GBQkjh.Size = new System.Drawing.Size(650, 568);
            this.VVUZ9GBQkjh.TabIndex = 1;
            // 
            // eKEZ9mr82Sb
            // 
            this.eKEZ9mr82Sb.Controls.Add(this.yuiZ9b5Bslp);
            this.eKEZ9mr82Sb.Controls.Add(this.OSWZ95yPUsd);
            this.eKEZ9mr82Sb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eKEZ9mr82Sb.Location = new System.Drawing.Point(268, 0);
            this.eKEZ9mr82Sb.Name = "eKEZ9mr82Sb";
            this.eKEZ9mr82Sb.Size = new System.Drawing.Size(382, 568);
            this.eKEZ9mr82Sb.TabIndex = 1;
            // 
            // yuiZ9b5Bslp
            // 
            this.yuiZ9b5Bslp.Controls.Add(this.nWkZ9J89mfj);
            this.yuiZ9b5Bslp.Controls.Add(this.FixZ9hOoJhU);
            this.yuiZ9b5Bslp.Controls.Add(this.POnZ9FKgELJ);
            this.yuiZ9b5Bslp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yuiZ9b5Bslp.Location = new System.Drawing.Point(0, 20);
            this.yuiZ9b5Bslp.Name = "yuiZ9b5Bslp";
            this.yuiZ9b5Bslp.Size = new System.Drawing.Size(382, 548);
            this.yuiZ9b5Bslp.TabIndex = 2;
            // 
            // nWkZ9J89mfj
            // 
            this.nWkZ9J89mfj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.w2EZ9KZdFwU,
            this.T0TZ9B1pH24,
            this.Uv8Z9k7me81,
            this.W3LZ9tMtTht});
            this.nWkZ9J89mfj.Location = new System.Drawing.Point(0, 28);
            this.nWkZ9J89mfj.Name = "toolStrip1";
            this.nWkZ9J89mfj.Size = new System.Drawing.Size(649, 25);
            this.nWkZ9J89mfj.TabIndex = 1;
            this.nWkZ9J89mfj.Text = "toolStrip1";
            this.nWkZ9J89mfj.Visible = false;
            // 
            // w2EZ9KZdFwU
            // 
            this.w2EZ9KZdFwU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.w2EZ9KZdFwU.Image = ((System.Drawing.Image)(resources.GetObject("w2EZ9KZdFwU.Image")));
            this.w2EZ9KZdFwU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.w2EZ9KZdFwU.Name = "w2EZ9KZdFwU";
            this.w2EZ9KZdFwU.Size = new System.Drawing.Size(23, 22);
            this.w2EZ9KZdFwU.Text = "toolStripButton1";
            // 
            // T0TZ9B1pH24
            // 
            this.T0TZ9B1pH24.Name = "T0TZ9B1pH24";
            this.T0TZ9B1pH24.Size = new System.Drawing.Size(6, 25);
            // 
            // Uv8Z9k7me81
            // 
            this.Uv8Z9k7me81.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Uv8Z9k7me81.Image = ((System.Drawing.Image)(resources.GetObject("Uv8Z9k7me81.Image")));
            this.Uv8Z9k7me81.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Uv8Z9k7me81.Name = "Uv8Z9k7me81";
            this.Uv8Z9k7me81.Size = new System.Drawing.Size(23, 22);
            this.Uv8Z9k7me81.Text = "删除";
            // 
            // W3LZ9tMtTht
            // 
            this.W3LZ9tMtTht.Name = "W3LZ9tMtTht";
            this.W3LZ9tMtTht.Size = new System.Drawing.Size(6, 25);
            // 
            // FixZ9hOoJhU
            // 
            this.FixZ9hOoJhU.Controls.Add(this.Em6Z9y5TE9L);
            this.FixZ9hOoJhU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FixZ9hOoJhU.Location = new System.Drawing.Point(0, 28);
            this.FixZ9hOoJhU.Name = "FixZ9hOoJhU";
            this.FixZ9hOoJhU.Size = new System.Drawing.Size(382, 520);
            this.FixZ9hOoJhU.TabIndex = 7;
            // 
            // Em6Z9y5TE9L
            // 
            this.Em6Z9y5TE9L.Controls.Add(this.QykZ9laf08L);
            this.Em6Z9y5TE9L.Controls.Add(this.fMXZ9A9t03k);
            this.Em6Z9y5TE9L.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Em6Z9y5TE9L.Location = new System.Drawing.Point(0, 0);
            this.Em6Z9y5TE9L.Name = "Em6Z9y5TE9L";
            this.Em6Z9y5TE9L.Size = new System.Drawing.Size(382, 520);
            this.Em6Z9y5TE9L.TabIndex = 5;
            this.Em6Z9y5TE9L.TabStop = false;
            this.Em6Z9y5TE9L.Text = "柜台材料表中，多行的定位集合";
            // 
            // QykZ9laf08L
            // 
            this.QykZ9laf08L.AllowDrop = true;
            this.QykZ9laf08L.AllowEdit = true;
            this.QykZ9laf08L.AllowMultiSelect = false;
            this.QykZ9laf08L.AutoExpandAll = false;
            this.QykZ9laf08L.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.QykZ9laf08L.Appearance.FocusedCell.Options.UseBackColor = true;
            this.QykZ9laf08L.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.QykZ9laf08L.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.QykZ9laf08L.Appearance.FocusedRow.Options.UseBackColor = true;
            this.QykZ9laf08L.Appearance.FocusedRow.Options.UseForeColor = true;
            this.QykZ9laf08L.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.QykZ9laf08L.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.QykZ9laf08L.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.QykZ9laf08L.Appearance.Row.Options.UseForeColor = true;
            this.QykZ9laf08L.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.QykZ9laf08L.Appearance.SelectedRow.Options.UseBackColor = true;
            this.QykZ9laf08L.BandPanelRowHeight = 18;
            this.QykZ9laf08L.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.QykZ9laf08L.CanDeleteNode = true;
            this.QykZ9laf08L.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.oR0Z9DT4hPk,
            this.aiVZ9jX4D2B});
            this.QykZ9laf08L.Cursor = System.Windows.Forms.Cursors.Default;
            this.QykZ9laf08L.DataSource = null;
            this.QykZ9laf08L.DeleteConfirm = false;
            this.QykZ9laf08L.DragDropNode = false;
            this.QykZ9laf08L.HasHelpText = true;
            this.QykZ9laf08L.KeepSelectedOnClick = false;
            this.QykZ9laf08L.OnCheckNode = null;
            this.QykZ9laf08L.OnDeleteNode = null;
            this.QykZ9laf08L.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QykZ9laf08L.ParentFieldName = "空";
            this.QykZ9laf08L.UserJudgeCancelOrDelete = true;
            this.QykZ9laf08L.ReadOnly = false;
            this.QykZ9laf08L.ColumnPanelRowHeight = 35;
            this.QykZ9laf08L.ShowNodeCheckBox = false;
            this.QykZ9laf08L.OnNewNode = null;
            this.QykZ9laf08L.Location = new System.Drawing.Point(3, 17);
            this.QykZ9laf08L.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.QykZ9laf08L.LookAndFeel.UseDefaultLookAndFeel = false;
            this.QykZ9laf08L.Name = "QykZ9laf08L";
            this.QykZ9laf08L.OnNodeChanged = null;
            this.QykZ9laf08L.OnGetNodeValue = null;
            this.QykZ9laf08L.OnSetNodeValue = null;
            this.QykZ9laf08L.OptionsBehavior.AutoPopulateColumns = false;
            this.QykZ9laf08L.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.QykZ9laf08L.OptionsBehavior.ImmediateEditor = false;
            this.QykZ9laf08L.OptionsMenu.EnableColumnMenu = false;
            this.QykZ9laf08L.OptionsView.ShowColumns = false;
            this.QykZ9laf08L.OptionsView.ShowIndicator = false;
            this.QykZ9laf08L.RowHeight = 21;
            this.QykZ9laf08L.Size = new System.Drawing.Size(376, 475);
            this.QykZ9laf08L.TabIndex = 7;
            this.QykZ9laf08L.TreeLevelWidth = 12;
            this.QykZ9laf08L.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // oR0Z9DT4hPk
            // 
            this.oR0Z9DT4hPk.AppearanceHeader.Options.UseTextOptions = true;
            this.oR0Z9DT4hPk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.oR0Z9DT4hPk.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.oR0Z9DT4hPk.Caption = "";
            this.oR0Z9DT4hPk.FieldName = "名称";
            this.oR0Z9DT4hPk.Name = "oR0Z9DT4hPk";
            this.oR0Z9DT4hPk.Visible = true;
            this.oR0Z9DT4hPk.VisibleIndex = 0;
            this.oR0Z9DT4hPk.Width = 124;
            // 
            // aiVZ9jX4D2B
            // 
            this.aiVZ9jX4D2B.AppearanceHeader.Options.UseTextOptions = true;
            this.aiVZ9jX4D2B.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aiVZ9jX4D2B.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.aiVZ9jX4D2B.Caption = "";
            this.aiVZ9jX4D2B.FieldName = "空";
            this.aiVZ9jX4D2B.Name = "aiVZ9jX4D2B";
            this.aiVZ9jX4D2B.Visible = true;
            this.aiVZ9jX4D2B.VisibleIndex = 1;
            // 
            // fMXZ9A9t03k
            // 
            this.fMXZ9A9t03k.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fMXZ9A9t03k.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.caUZ9WHlkxF,
            this.CtVZ9eMnBNT,
            this.pklZ9HL8EMi});
            this.fMXZ9A9t03k.Location = new System.Drawing.Point(3, 492);
            this.fMXZ9A9t03k.Name = "toolStrip2";
            this.fMXZ9A9t03k.Size = new System.Drawing.Size(376, 25);
            this.fMXZ9A9t03k.TabIndex = 6;
            this.fMXZ9A9t03k.Text = "toolStrip2";
            // 
            // caUZ9WHlkxF
            // 
            this.caUZ9WHlkxF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.caUZ9WHlkxF.Image = ((System.Drawing.Image)(resources.GetObject("caUZ9WHlkxF.Image")));
            this.caUZ9WHlkxF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.caUZ9WHlkxF.Name = "caUZ9WHlkxF";
            this.caUZ9WHlkxF.Size = new System.Drawing.Size(36, 22);
            this.caUZ9WHlkxF.Text = "除行";
            this.caUZ9WHlkxF.Click += new System.EventHandler(this.OnCopyRuleClick);
            // 
            // CtVZ9eMnBNT
            // 
            this.CtVZ9eMnBNT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CtVZ9eMnBNT.Image = ((System.Drawing.Image)(resources.GetObject("CtVZ9eMnBNT.Image")));
            this.CtVZ9eMnBNT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CtVZ9eMnBNT.Name = "CtVZ9eMnBNT";
            this.CtVZ9eMnBNT.Size = new System.Drawing.Size(36, 22);
            this.CtVZ9eMnBNT.Text = "增加";
            this.CtVZ9eMnBNT.Click += new System.EventHandler(this.OnDeleteRuleClick);
            // 
            // pklZ9HL8EMi
            // 
            this.pklZ9HL8EMi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pklZ9HL8EMi.Image = ((System.Drawing.Image)(resources.GetObject("pklZ9HL8EMi.Image")));
            this.pklZ9HL8EMi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pklZ9HL8EMi.Name = "pklZ9HL8EMi";
            this.pklZ9HL8EMi.Size = new System.Drawing.Size(60, 22);
            this.pklZ9HL8EMi.Text = "重置列";
            this.pklZ9HL8EMi.Click += new System.EventHandler(this.kVIZ9rwQMHt);
            // 
            // POnZ9FKgELJ
            // 
            this.POnZ9FKgELJ.Controls.Add(this.gnyZ9c72VI3);
            this.POnZ9FKgELJ.Controls.Add(this.SRNZ9131L8q);
            this.POnZ9FKgELJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.POnZ9FKgELJ.Location = new System.Drawing.Point(0, 0);
            this.POnZ9FKgELJ.Name = "POnZ9FKgELJ";
            this.POnZ9FKgELJ.Size = new System.Drawing.Size(382, 28);
            this.POnZ9FKgELJ.TabIndex = 8;
            // 
            // gnyZ9c72VI3
            // 
            this.gnyZ9c72VI3.AutoSize = true;
            this.gnyZ9c72VI3.Location = new System.Drawing.Point(143, 4);
            this.gnyZ9c72VI3.Name = "gnyZ9c72VI3";
            this.gnyZ9c72VI3.Size = new System.Drawing.Size(167, 16);
            this.gnyZ9c72VI3.TabIndex = 1;
            this.gnyZ9c72VI3.TabStop = true;
            this.gnyZ9c72VI3.Text = "按修正后的算量工程量输出";
            this.gnyZ9c72VI3.UseVisualStyleBackColor = true;
            this.gnyZ9c72VI3.CheckedChanged += new System.EventHandler(this.OnTabOptionCheckedChanged);
            // 
            // SRNZ9131L8q
            // 
            this.SRNZ9131L8q.AutoSize = true;
            this.SRNZ9131L8q.Location = new System.Drawing.Point(6, 4);
            this.SRNZ9131L8q.Name = "SRNZ9131L8q";
            this.SRNZ9131L8q.Size = new System.Drawing.Size(131, 16);
            this.SRNZ9131L8q.TabIndex = 0;
            this.SRNZ9131L8q.TabStop = true;
            this.SRNZ9131L8q.Text = "按单位工程量输出";
            this.SRNZ9131L8q.UseVisualStyleBackColor = true;
            this.SRNZ9131L8q.CheckedChanged += new System.EventHandler(this.OnTabOptionCheckedChanged);
            // 
            // OSWZ95yPUsd
            // 
            this.OSWZ95yPUsd.Controls.Add(this.i3DZ9CeA25Q);
            this.OSWZ95yPUsd.Controls.Add(this.WXbZRET0dua);
            this.OSWZ95yPUsd.Dock = System.Windows.Forms.DockStyle.Top;
            this.OSWZ95yPUsd.Location = new System.Drawing.Point(0, 0);
            this.OSWZ95yPUsd.Name = "OSWZ95yPUsd";
            this.OSWZ95yPUsd.SelectedIndex = 0;
            this.OSWZ95yPUsd.Size = new System.Drawing.Size(382, 20);
            this.OSWZ95yPUsd.TabIndex = 1;
            this.OSWZ95yPUsd.SelectedIndexChanged += new System.EventHandler(this.SE8ZVYglnvu);
            // 
            // i3DZ9CeA25Q
            // 
            this.i3DZ9CeA25Q.Location = new System.Drawing.Point(4, 22);
            this.i3DZ9CeA25Q.Name = "i3DZ9CeA25Q";
            this.i3DZ9CeA25Q.Size = new System.Drawing.Size(374, 0);
            this.i3DZ9CeA25Q.TabIndex = 1;
            this.i3DZ9CeA25Q.Text = "参数选择";
            this.i3DZ9CeA25Q.UseVisualStyleBackColor = true;
            // 
            // WXbZRET0dua
            // 
            this.WXbZRET0dua.Location = new System.Drawing.Point(4, 22);
            this.WXbZRET0dua.Name = "WXbZRET0dua";
            this.WXbZRET0dua.Padding = new System.Windows.Forms.Padding(3);
            this.WXbZRET0dua.Size = new System.Drawing.Size(374, 0);
            this.WXbZRET0dua.TabIndex = 2;
            this.WXbZRET0dua.Text = "材料表成本表";
            this.WXbZRET0dua.UseVisualStyleBackColor = true;
            // 
            // Wx7Z9I9cJmR
            // 
            this.Wx7Z9I9cJmR.Controls.Add(this.s7uZ9iGCylv);
            this.Wx7Z9I9cJmR.Controls.Add(this.EjKZ9QLOnvo);
            this.Wx7Z9I9cJmR.Controls.Add(this.ysIZ99d31yF);
            this.Wx7Z9I9cJmR.Dock = System.Windows.Forms.DockStyle.Left;
            this.Wx7Z9I9cJmR.Location = new System.Drawing.Point(0, 0);
            this.Wx7Z9I9cJmR.Name = "Wx7Z9I9cJmR";
            this.Wx7Z9I9cJmR.Size = new System.Drawing.Size(268, 568);
            this.Wx7Z9I9cJmR.TabIndex = 0;
            this.Wx7Z9I9cJmR.TabStop = false;
            this.Wx7Z9I9cJmR.Text = "Page";
            // 
            // s7uZ9iGCylv
            // 
            this.s7uZ9iGCylv.Controls.Add(this.pbHZRuHB63V);
            this.s7uZ9iGCylv.Controls.Add(this.vlrZR0NhBXK);
            this.s7uZ9iGCylv.Controls.Add(this.a4WZRdMyy46);
            this.s7uZ9iGCylv.Controls.Add(this.ggWZRPy61kN);
            this.s7uZ9iGCylv.Controls.Add(this.f1sZR4InT4C);
            this.s7uZ9iGCylv.Controls.Add(this.NFmZRpxluOJ);
            this.s7uZ9iGCylv.Controls.Add(this.agVZRwedvyd);
            this.s7uZ9iGCylv.Controls.Add(this.faxZ9NrAvD0);
            this.s7uZ9iGCylv.Controls.Add(this.APLZ9YATk8Z);
            this.s7uZ9iGCylv.Controls.Add(this.zqkZ9xQBWxo);
            this.s7uZ9iGCylv.Controls.Add(this.eqTZ9q74XBF);
            this.s7uZ9iGCylv.Controls.Add(this.OyUZ9MeDdP5);
            this.s7uZ9iGCylv.Controls.Add(this.fHyZ9UlWB6Z);
            this.s7uZ9iGCylv.Controls.Add(this.JVcZ9z6N7l8);
            this.s7uZ9iGCylv.Controls.Add(this.Yr7ZR8c6PNK);
            this.s7uZ9iGCylv.Controls.Add(this.lThZR7MCPOd);
            this.s7uZ9iGCylv.Controls.Add(this.NxNZRrIcJMK);
            this.s7uZ9iGCylv.Controls.Add(this.f4fZRTvaw5w);
            this.s7uZ9iGCylv.Controls.Add(this.Ky6ZRZCHZdl);
            this.s7uZ9iGCylv.Controls.Add(this.CmIZRLtFiup);
            this.s7uZ9iGCylv.Controls.Add(this.LGtZRsgM2ZL);
            this.s7uZ9iGCylv.Controls.Add(this.lIVZRaOPal5);
            this.s7uZ9iGCylv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s7uZ9iGCylv.Location = new System.Drawing.Point(3, 17);
            this.s7uZ9iGCylv.Name = "s7uZ9iGCylv";
            this.s7uZ9iGCylv.Size = new System.Drawing.Size(262, 548);
            this.s7uZ9iGCylv.TabIndex = 7;
            // 
            // pbHZRuHB63V
            // 
            this.pbHZRuHB63V.Location = new System.Drawing.Point(145, 346);
            this.pbHZRuHB63V.Name = "pbHZRuHB63V";
            this.pbHZRuHB63V.Size = new System.Drawing.Size(64, 21);
            this.pbHZRuHB63V.TabIndex = 27;
            this.pbHZRuHB63V.Visible = false;
            this.pbHZRuHB63V.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // vlrZR0NhBXK
            // 
            this.vlrZR0NhBXK.Location = new System.Drawing.Point(145, 373);
            this.vlrZR0NhBXK.Name = "vlrZR0NhBXK";
            this.vlrZR0NhBXK.Size = new System.Drawing.Size(64, 21);
            this.vlrZR0NhBXK.TabIndex = 26;
            this.vlrZR0NhBXK.Visible = false;
            this.vlrZR0NhBXK.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // a4WZRdMyy46
            // 
            this.a4WZRdMyy46.Location = new System.Drawing.Point(145, 318);
            this.a4WZRdMyy46.Name = "a4WZRdMyy46";
            this.a4WZRdMyy46.Size = new System.Drawing.Size(64, 21);
            this.a4WZRdMyy46.TabIndex = 25;
            this.a4WZRdMyy46.Visible = false;
            this.a4WZRdMyy46.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // ggWZRPy61kN
            // 
            this.ggWZRPy61kN.AutoSize = true;
            this.ggWZRPy61kN.Location = new System.Drawing.Point(9, 350);
            this.ggWZRPy61kN.Name = "ggWZRPy61kN";
            this.ggWZRPy61kN.Size = new System.Drawing.Size(113, 12);
            this.ggWZRPy61kN.TabIndex = 24;
            this.ggWZRPy61kN.Text = "";
            this.ggWZRPy61kN.Visible = false;
            // 
            // f1sZR4InT4C
            // 
            this.f1sZR4InT4C.AutoSize = true;
            this.f1sZR4InT4C.Location = new System.Drawing.Point(9, 377);
            this.f1sZR4InT4C.Name = "f1sZR4InT4C";
            this.f1sZR4InT4C.Size = new System.Drawing.Size(113, 12);
            this.f1sZR4InT4C.TabIndex = 23;
            this.f1sZR4InT4C.Text = "";
            this.f1sZR4InT4C.Visible = false;
            // 
            // NFmZRpxluOJ
            // 
            this.NFmZRpxluOJ.AutoSize = true;
            this.NFmZRpxluOJ.Location = new System.Drawing.Point(9, 323);
            this.NFmZRpxluOJ.Name = "NFmZRpxluOJ";
            this.NFmZRpxluOJ.Size = new System.Drawing.Size(113, 12);
            this.NFmZRpxluOJ.TabIndex = 22;
            this.NFmZRpxluOJ.Text = "小数位数(&D):";
            this.NFmZRpxluOJ.Visible = false;
            // 
            // agVZRwedvyd
            // 
            this.agVZRwedvyd.Controls.Add(this.TyLZRXvFM4o);
            this.agVZRwedvyd.Controls.Add(this.FXAZRS6Y3SV);
            this.agVZRwedvyd.Controls.Add(this.WMBZRgWZ3bW);
            this.agVZRwedvyd.Location = new System.Drawing.Point(10, 214);
            this.agVZRwedvyd.Name = "agVZRwedvyd";
            this.agVZRwedvyd.Size = new System.Drawing.Size(236, 100);
            this.agVZRwedvyd.TabIndex = 16;
            this.agVZRwedvyd.TabStop = false;
            this.agVZRwedvyd.Text = "分析表、柜台表";
            // 
            // TyLZRXvFM4o
            // 
            this.TyLZRXvFM4o.Location = new System.Drawing.Point(149, 20);
            this.TyLZRXvFM4o.Name = "TyLZRXvFM4o";
            this.TyLZRXvFM4o.Size = new System.Drawing.Size(64, 21);
            this.TyLZRXvFM4o.TabIndex = 14;
            // 
            // FXAZRS6Y3SV
            // 
            this.FXAZRS6Y3SV.AutoSize = true;
            this.FXAZRS6Y3SV.Location = new System.Drawing.Point(6, 26);
            this.FXAZRS6Y3SV.Name = "FXAZRS6Y3SV";
            this.FXAZRS6Y3SV.Size = new System.Drawing.Size(137, 12);
            this.FXAZRS6Y3SV.TabIndex = 1;
            this.FXAZRS6Y3SV.Text = "定额单位(&N):";
            // 
            // WMBZRgWZ3bW
            // 
            this.WMBZRgWZ3bW.AutoSize = true;
            this.WMBZRgWZ3bW.Location = new System.Drawing.Point(59, 0);
            this.WMBZRgWZ3bW.Name = "WMBZRgWZ3bW";
            this.WMBZRgWZ3bW.Size = new System.Drawing.Size(15, 14);
            this.WMBZRgWZ3bW.TabIndex = 0;
            this.WMBZRgWZ3bW.UseVisualStyleBackColor = true;
            this.WMBZRgWZ3bW.CheckedChanged += new System.EventHandler(this.FLIZ9EHPbSJ);
            // 
            // faxZ9NrAvD0
            // 
            this.faxZ9NrAvD0.Location = new System.Drawing.Point(144, 178);
            this.faxZ9NrAvD0.Name = "faxZ9NrAvD0";
            this.faxZ9NrAvD0.Size = new System.Drawing.Size(64, 21);
            this.faxZ9NrAvD0.TabIndex = 13;
            this.faxZ9NrAvD0.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // APLZ9YATk8Z
            // 
            this.APLZ9YATk8Z.Location = new System.Drawing.Point(144, 123);
            this.APLZ9YATk8Z.Name = "APLZ9YATk8Z";
            this.APLZ9YATk8Z.Size = new System.Drawing.Size(64, 21);
            this.APLZ9YATk8Z.TabIndex = 12;
            this.APLZ9YATk8Z.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // zqkZ9xQBWxo
            // 
            this.zqkZ9xQBWxo.Location = new System.Drawing.Point(144, 150);
            this.zqkZ9xQBWxo.Name = "zqkZ9xQBWxo";
            this.zqkZ9xQBWxo.Size = new System.Drawing.Size(64, 21);
            this.zqkZ9xQBWxo.TabIndex = 11;
            this.zqkZ9xQBWxo.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // eqTZ9q74XBF
            // 
            this.eqTZ9q74XBF.Location = new System.Drawing.Point(144, 95);
            this.eqTZ9q74XBF.Name = "eqTZ9q74XBF";
            this.eqTZ9q74XBF.Size = new System.Drawing.Size(64, 21);
            this.eqTZ9q74XBF.TabIndex = 10;
            this.eqTZ9q74XBF.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // OyUZ9MeDdP5
            // 
            this.OyUZ9MeDdP5.Location = new System.Drawing.Point(144, 68);
            this.OyUZ9MeDdP5.Name = "OyUZ9MeDdP5";
            this.OyUZ9MeDdP5.Size = new System.Drawing.Size(64, 21);
            this.OyUZ9MeDdP5.TabIndex = 9;
            this.OyUZ9MeDdP5.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // fHyZ9UlWB6Z
            // 
            this.fHyZ9UlWB6Z.Location = new System.Drawing.Point(144, 41);
            this.fHyZ9UlWB6Z.Name = "fHyZ9UlWB6Z";
            this.fHyZ9UlWB6Z.Size = new System.Drawing.Size(64, 21);
            this.fHyZ9UlWB6Z.TabIndex = 8;
            this.fHyZ9UlWB6Z.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // JVcZ9z6N7l8
            // 
            this.JVcZ9z6N7l8.Location = new System.Drawing.Point(144, 14);
            this.JVcZ9z6N7l8.Name = "JVcZ9z6N7l8";
            this.JVcZ9z6N7l8.Size = new System.Drawing.Size(64, 21);
            this.JVcZ9z6N7l8.TabIndex = 7;
            this.JVcZ9z6N7l8.ValueChanged += new System.EventHandler(this.OnDigitsValueChanged);
            // 
            // Yr7ZR8c6PNK
            // 
            this.Yr7ZR8c6PNK.AutoSize = true;
            this.Yr7ZR8c6PNK.ForeColor = System.Drawing.Color.Red;
            this.Yr7ZR8c6PNK.Location = new System.Drawing.Point(8, 182);
            this.Yr7ZR8c6PNK.Name = "Yr7ZR8c6PNK";
            this.Yr7ZR8c6PNK.Size = new System.Drawing.Size(113, 12);
            this.Yr7ZR8c6PNK.TabIndex = 6;
            this.Yr7ZR8c6PNK.Text = "";
            // 
            // lThZR7MCPOd
            // 
            this.lThZR7MCPOd.AutoSize = true;
            this.lThZR7MCPOd.Location = new System.Drawing.Point(8, 127);
            this.lThZR7MCPOd.Name = "lThZR7MCPOd";
            this.lThZR7MCPOd.Size = new System.Drawing.Size(125, 12);
            this.lThZR7MCPOd.TabIndex = 5;
            this.lThZR7MCPOd.Text = "数值精度(&M):";
            // 
            // NxNZRrIcJMK
            // 
            this.NxNZRrIcJMK.AutoSize = true;
            this.NxNZRrIcJMK.Location = new System.Drawing.Point(8, 154);
            this.NxNZRrIcJMK.Name = "NxNZRrIcJMK";
            this.NxNZRrIcJMK.Size = new System.Drawing.Size(125, 12);
            this.NxNZRrIcJMK.TabIndex = 4;
            this.NxNZRrIcJMK.Text = "数值精度(&D):";
            // 
            // f4fZRTvaw5w
            // 
            this.f4fZRTvaw5w.AutoSize = true;
            this.f4fZRTvaw5w.Location = new System.Drawing.Point(8, 100);
            this.f4fZRTvaw5w.Name = "f4fZRTvaw5w";
            this.f4fZRTvaw5w.Size = new System.Drawing.Size(125, 12);
            this.f4fZRTvaw5w.TabIndex = 3;
            this.f4fZRTvaw5w.Text = "";
            // 
            // Ky6ZRZCHZdl
            // 
            this.Ky6ZRZCHZdl.AutoSize = true;
            this.Ky6ZRZCHZdl.Location = new System.Drawing.Point(8, 72);
            this.Ky6ZRZCHZdl.Name = "Ky6ZRZCHZdl";
            this.Ky6ZRZCHZdl.Size = new System.Drawing.Size(113, 12);
            this.Ky6ZRZCHZdl.TabIndex = 2;
            this.Ky6ZRZCHZdl.Text = "";
            // 
            // CmIZRLtFiup
            // 
            this.CmIZRLtFiup.AutoSize = true;
            this.CmIZRLtFiup.Location = new System.Drawing.Point(8, 45);
            this.CmIZRLtFiup.Name = "CmIZRLtFiup";
            this.CmIZRLtFiup.Size = new System.Drawing.Size(113, 12);
            this.CmIZRLtFiup.TabIndex = 1;
            this.CmIZRLtFiup.Text = "";
            // 
            // LGtZRsgM2ZL
            // 
            this.LGtZRsgM2ZL.AutoSize = true;
            this.LGtZRsgM2ZL.Location = new System.Drawing.Point(8, 18);
            this.LGtZRsgM2ZL.Name = "LGtZRsgM2ZL";
            this.LGtZRsgM2ZL.Size = new System.Drawing.Size(101, 12);
            this.LGtZRsgM2ZL.TabIndex = 0;
            this.LGtZRsgM2ZL.Text = "";
            // 
            // lIVZRaOPal5
            // 
            this.lIVZRaOPal5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lIVZRaOPal5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aLkZRnkqJBI});
            this.lIVZRaOPal5.Location = new System.Drawing.Point(0, 523);
            this.lIVZRaOPal5.Name = "toolStrip3";
            this.lIVZRaOPal5.Size = new System.Drawing.Size(262, 25);
            this.lIVZRaOPal5.TabIndex = 15;
            this.lIVZRaOPal5.Text = "toolStrip3";
            // 
            // aLkZRnkqJBI
            // 
            this.aLkZRnkqJBI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aLkZRnkqJBI.Image = ((System.Drawing.Image)(resources.GetObject("aLkZRnkqJBI.Image")));
            this.aLkZRnkqJBI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aLkZRnkqJBI.Name = "toolStripButton1";
            this.aLkZRnkqJBI.Size = new System.Drawing.Size(60, 22);
            this.aLkZRnkqJBI.Text = "重置列";
            this.aLkZRnkqJBI.Click += new System.EventHandler(this.hyfZ9nbrjd7);
            // 
            // EjKZ9QLOnvo
            // 
            this.EjKZ9QLOnvo.AllowDrop = true;
            this.EjKZ9QLOnvo.AllowEdit = true;
            this.EjKZ9QLOnvo.AllowMultiSelect = false;
            this.EjKZ9QLOnvo.AutoExpandAll = false;
            this.EjKZ9QLOnvo.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.EjKZ9QLOnvo.Appearance.FocusedCell.Options.UseBackColor = true;
            this.EjKZ9QLOnvo.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.EjKZ9QLOnvo.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.EjKZ9QLOnvo.Appearance.FocusedRow.Options.UseBackColor = true;
            this.EjKZ9QLOnvo.Appearance.FocusedRow.Options.UseForeColor = true;
            this.EjKZ9QLOnvo.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.EjKZ9QLOnvo.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.EjKZ9QLOnvo.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.EjKZ9QLOnvo.Appearance.Row.Options.UseForeColor = true;
            this.EjKZ9QLOnvo.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.EjKZ9QLOnvo.Appearance.SelectedRow.Options.UseBackColor = true;
            this.EjKZ9QLOnvo.BandPanelRowHeight = 18;
            this.EjKZ9QLOnvo.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.EjKZ9QLOnvo.CanDeleteNode = true;
            this.EjKZ9QLOnvo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.NlWZ93VEDmn,
            this.aK4Z9V0iDvi});
            this.EjKZ9QLOnvo.Cursor = System.Windows.Forms.Cursors.Default;
            this.EjKZ9QLOnvo.DataSource = null;
            this.EjKZ9QLOnvo.DeleteConfirm = false;
            this.EjKZ9QLOnvo.DragDropNode = false;
            this.EjKZ9QLOnvo.HasHelpText = true;
            this.EjKZ9QLOnvo.KeepSelectedOnClick = false;
            this.EjKZ9QLOnvo.OnCheckNode = null;
            this.EjKZ9QLOnvo.OnDeleteNode = null;
            this.EjKZ9QLOnvo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EjKZ9QLOnvo.ParentFieldName = "空";
            this.EjKZ9QLOnvo.UserJudgeCancelOrDelete = true;
            this.EjKZ9QLOnvo.ReadOnly = false;
            this.EjKZ9QLOnvo.ColumnPanelRowHeight = 35;
            this.EjKZ9QLOnvo.ShowNodeCheckBox = false;
            this.EjKZ9QLOnvo.OnNewNode = null;
            this.EjKZ9QLOnvo.Location = new System.Drawing.Point(3, 17);
            this.EjKZ9QLOnvo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.EjKZ9QLOnvo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.EjKZ9QLOnvo.Name = "EjKZ9QLOnvo";
            this.EjKZ9QLOnvo.OnNodeChanged = null;
            this.EjKZ9QLOnvo.OnGetNodeValue = null;
            this.EjKZ9QLOnvo.OnSetNodeValue = null;
            this.EjKZ9QLOnvo.OptionsBehavior.AutoPopulateColumns = false;
            this.EjKZ9QLOnvo.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.EjKZ9QLOnvo.OptionsBehavior.ImmediateEditor = false;
            this.EjKZ9QLOnvo.OptionsMenu.EnableColumnMenu = false;
            this.EjKZ9QLOnvo.OptionsView.ShowColumns = false;
            this.EjKZ9QLOnvo.RowHeight = 21;
            this.EjKZ9QLOnvo.Size = new System.Drawing.Size(262, 548);
            this.EjKZ9QLOnvo.TabIndex = 6;
            this.EjKZ9QLOnvo.TreeLevelWidth = 12;
            this.EjKZ9QLOnvo.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // NlWZ93VEDmn
            // 
            this.NlWZ93VEDmn.Caption = "";
            this.NlWZ93VEDmn.FieldName = "名称";
            this.NlWZ93VEDmn.Name = "NlWZ93VEDmn";
            this.NlWZ93VEDmn.Visible = true;
            this.NlWZ93VEDmn.VisibleIndex = 0;
            this.NlWZ93VEDmn.Width = 131;
            // 
            // aK4Z9V0iDvi
            // 
            this.aK4Z9V0iDvi.Caption = "";
            this.aK4Z9V0iDvi.FieldName = "空";
            this.aK4Z9V0iDvi.Name = "aK4Z9V0iDvi";
            this.aK4Z9V0iDvi.Visible = true;
            this.aK4Z9V0iDvi.VisibleIndex = 1;
            // 
            // ysIZ99d31yF
            // 
            this.ysIZ99d31yF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ysIZ99d31yF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.B1YZ9RdCK3i});
            this.ysIZ99d31yF.Location = new System.Drawing.Point(3, 444);
            this.ysIZ99d31yF.Name = "toolStrip1";
            this.ysIZ99d31yF.Size = new System.Drawing.Size(262, 25);
            this.ysIZ99d31yF.TabIndex = 5;
            this.ysIZ99d31yF.Text = "toolStrip1";
            this.ysIZ99d31yF.Visible = false;
            // 
            // B1YZ9RdCK3i
            // 
            this.B1YZ9RdCK3i.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.B1YZ9RdCK3i.Image = ((System.Drawing.Image)(resources.GetObject("B1YZ9RdCK3i.Image")));
            this.B1YZ9RdCK3i.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.B1YZ9RdCK3i.Name = "B1YZ9RdCK3i";
            this.B1YZ9RdCK3i.Size = new System.Drawing.Size(60, 22);
            this.B1YZ9RdCK3i.Text = "重置列";
            this.B1YZ9RdCK3i.Click += new System.EventHandler(this.F6NZ97TVFXO);
            // 
            // 工程属性窗体_YN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 611);
            this.Controls.Add(this.VVUZ9GBQkjh);
            this.Controls.Add(this.o3gZ96eFh3t);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "工程属性窗体_YN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosedRestoreSettings);
            this.o3gZ96eFh3t.ResumeLayout(false);
            this.o3gZ96eFh3t.PerformLayout();
            this.VVUZ9GBQkjh.ResumeLayout(false);
            this.eKEZ9mr82Sb.ResumeLayout(false);
            this.yuiZ9b5Bslp.ResumeLayout(false);
            this.yuiZ9b5Bslp.PerformLayout();
            this.nWkZ9J89mfj.ResumeLayout(false);
            this.nWkZ9J89mfj.PerformLayout();
            this.FixZ9hOoJhU.ResumeLayout(false);
            this.Em6Z9y5TE9L.ResumeLayout(false);
            this.Em6Z9y5TE9L.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QykZ9laf08L)).EndInit();
            this.fMXZ9A9t03k.ResumeLayout(false);
            this.fMXZ9A9t03k.PerformLayout();
            this.POnZ9FKgELJ.ResumeLayout(false);
            this.POnZ9FKgELJ.PerformLayout();
            this.OSWZ95yPUsd.ResumeLayout(false);
            this.Wx7Z9I9cJmR.ResumeLayout(false);
            this.Wx7Z9I9cJmR.PerformLayout();
            this.s7uZ9iGCylv.ResumeLayout(false);
            this.s7uZ9iGCylv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHZRuHB63V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vlrZR0NhBXK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4WZRdMyy46)).EndInit();
            this.agVZRwedvyd.ResumeLayout(false);
            this.agVZRwedvyd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TyLZRXvFM4o)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faxZ9NrAvD0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APLZ9YATk8Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zqkZ9xQBWxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqTZ9q74XBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OyUZ9MeDdP5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fHyZ9UlWB6Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JVcZ9z6N7l8)).EndInit();
            this.lIVZRaOPal5.ResumeLayout(false);
            this.lIVZRaOPal5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EjKZ9QLOnvo)).EndInit();
            this.ysIZ99d31yF.ResumeLayout(false);
            this.ysIZ99d31yF.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
