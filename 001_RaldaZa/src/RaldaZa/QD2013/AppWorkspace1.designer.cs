using System;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : DevExpress.XtraBars.Ribbon.RibbonForm, IAppWorkspace, System.Collections.IEnumerable, IBaseWorkspace, IAppWait
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppWorkspace1));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolButton3 = new System.Windows.Forms.ToolStripButton();
            this.waitPanel = new System.Windows.Forms.Panel();
            this.waitLabel1 = new System.Windows.Forms.Label();
            this.waitLabel2 = new System.Windows.Forms.Label();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl();
            this.secondTimer = new System.Windows.Forms.Timer();
            this.shortTimer = new System.Windows.Forms.Timer();
            this.fiveSecondTimer = new System.Windows.Forms.Timer();
            this.tenMinuteTimer = new System.Windows.Forms.Timer();
            this.longTimer = new System.Windows.Forms.Timer();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.PopupMenu();
            this.headerButton1 = new DevExpress.XtraBars.BarButtonItem();
            this.headerButton2 = new DevExpress.XtraBars.BarButtonItem();
            this.headerButton3 = new DevExpress.XtraBars.BarButtonItem();
            this.statusItem = new DevExpress.XtraBars.BarStaticItem();
            this.comboItem = new DevExpress.XtraBars.BarEditItem();
            this.comboRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.statusStrip.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.waitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRepositoryItem)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(225, 225, 235);
            this.statusStrip.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.statusLabel1, this.statusLabel2, this.statusLabel3, this.statusLabel4, this.statusLabel5, this.statusLabel6, this.statusLabel7 });
            this.statusStrip.Location = new System.Drawing.Point(0, 467);
            this.statusStrip.Name = ProtectedStrings.Get(393116);
            this.statusStrip.Size = new System.Drawing.Size(1604, 26);
            this.statusStrip.TabIndex = 10;
            this.statusStrip.Text = ProtectedStrings.Get(393134);
            // 
            // statusLabel1
            // 
            this.statusLabel1.AutoSize = false;
            this.statusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel1.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel1.Name = ProtectedStrings.Get(393144);
            this.statusLabel1.Size = new System.Drawing.Size(72, 21);
            // 
            // statusLabel2
            // 
            this.statusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel2.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel2.Name = ProtectedStrings.Get(393160);
            this.statusLabel2.Size = new System.Drawing.Size(189, 21);
            this.statusLabel2.Text = ProtectedStrings.Get(284864);
            // 
            // statusLabel3
            // 
            this.statusLabel3.AutoSize = false;
            this.statusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel3.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel3.Name = ProtectedStrings.Get(393174);
            this.statusLabel3.Size = new System.Drawing.Size(60, 21);
            this.statusLabel3.Text = ProtectedStrings.Get(391472);
            // 
            // statusLabel4
            // 
            this.statusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel4.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel4.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel4.Name = ProtectedStrings.Get(393190);
            this.statusLabel4.Size = new System.Drawing.Size(57, 21);
            this.statusLabel4.Text = ProtectedStrings.Get(393214);
            // 
            // statusLabel5
            // 
            this.statusLabel5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel5.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel5.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel5.Name = ProtectedStrings.Get(393226);
            this.statusLabel5.Size = new System.Drawing.Size(57, 21);
            this.statusLabel5.Text = ProtectedStrings.Get(393246);
            // 
            // statusLabel6
            // 
            this.statusLabel6.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel6.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel6.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.statusLabel6.Name = ProtectedStrings.Get(393258);
            this.statusLabel6.Size = new System.Drawing.Size(57, 21);
            this.statusLabel6.Text = ProtectedStrings.Get(393272);
            // 
            // statusLabel7
            // 
            this.statusLabel7.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel7.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.statusLabel7.Name = ProtectedStrings.Get(393284);
            this.statusLabel7.Size = new System.Drawing.Size(117, 21);
            this.statusLabel7.Text = ProtectedStrings.Get(393330);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.mainPanel.Controls.Add(this.toolStrip);
            this.mainPanel.Controls.Add(this.waitPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 50);
            this.mainPanel.Name = ProtectedStrings.Get(132100);
            this.mainPanel.Size = new System.Drawing.Size(1604, 417);
            this.mainPanel.TabIndex = 17;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(227, 236, 251);
            this.toolStrip.Font = new System.Drawing.Font(ProtectedStrings.Get(376), 9f);
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolButton1, this.toolButton2, this.toolButton3 });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = ProtectedStrings.Get(393364);
            this.toolStrip.Size = new System.Drawing.Size(1600, 28);
            this.toolStrip.TabIndex = 13;
            this.toolStrip.Text = ProtectedStrings.Get(393382);
            this.toolStrip.Visible = false;
            // 
            // toolButton1
            // 
            this.toolButton1.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.toolButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton1.Image = (System.Drawing.Image)resources.GetObject(ProtectedStrings.Get(393390));
            this.toolButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton1.Name = ProtectedStrings.Get(393438);
            this.toolButton1.Size = new System.Drawing.Size(28, 25);
            this.toolButton1.Tag = ProtectedStrings.Get(393474);
            this.toolButton1.Text = ProtectedStrings.Get(393496);
            this.toolButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolButton2
            // 
            this.toolButton2.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.toolButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton2.Image = (System.Drawing.Image)resources.GetObject(ProtectedStrings.Get(393512));
            this.toolButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton2.Name = ProtectedStrings.Get(393560);
            this.toolButton2.Size = new System.Drawing.Size(28, 25);
            this.toolButton2.Tag = ProtectedStrings.Get(393596);
            this.toolButton2.Text = ProtectedStrings.Get(393614);
            this.toolButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolButton3
            // 
            this.toolButton3.BackColor = System.Drawing.Color.FromArgb(226, 234, 249);
            this.toolButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton3.Image = (System.Drawing.Image)resources.GetObject(ProtectedStrings.Get(393626));
            this.toolButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton3.Name = ProtectedStrings.Get(393664);
            this.toolButton3.Size = new System.Drawing.Size(28, 25);
            this.toolButton3.Tag = ProtectedStrings.Get(393690);
            this.toolButton3.Text = ProtectedStrings.Get(393704);
            this.toolButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // waitPanel
            // 
            this.waitPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.waitPanel.Controls.Add(this.waitLabel1);
            this.waitPanel.Controls.Add(this.waitLabel2);
            this.waitPanel.Location = new System.Drawing.Point(959, 245);
            this.waitPanel.Name = ProtectedStrings.Get(393712);
            this.waitPanel.Size = new System.Drawing.Size(177, 56);
            this.waitPanel.TabIndex = 0;
            this.waitPanel.Visible = false;
            // 
            // waitLabel1
            // 
            this.waitLabel1.AutoSize = true;
            this.waitLabel1.Location = new System.Drawing.Point(38, 35);
            this.waitLabel1.Name = ProtectedStrings.Get(393730);
            this.waitLabel1.Size = new System.Drawing.Size(31, 14);
            this.waitLabel1.TabIndex = 1;
            this.waitLabel1.Text = ProtectedStrings.Get(393750);
            // 
            // waitLabel2
            // 
            this.waitLabel2.AutoSize = true;
            this.waitLabel2.Location = new System.Drawing.Point(18, 13);
            this.waitLabel2.Name = ProtectedStrings.Get(57364);
            this.waitLabel2.Size = new System.Drawing.Size(67, 14);
            this.waitLabel2.TabIndex = 0;
            this.waitLabel2.Text = ProtectedStrings.Get(393758);
            // 
            // alertControl
            // 
            this.alertControl.AllowHtmlText = true;
            this.alertControl.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            this.alertControl.LookAndFeel.SkinName = ProtectedStrings.Get(245206);
            this.alertControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.alertControl.ShowPinButton = false;
            this.alertControl.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alert_BeforeFormShow);
            // 
            // secondTimer
            // 
            this.secondTimer.Interval = 1000;
            this.secondTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // shortTimer
            // 
            this.shortTimer.Interval = 200;
            this.shortTimer.Tick += new System.EventHandler(this.actionTimer_Tick);
            // 
            // fiveSecondTimer
            // 
            this.fiveSecondTimer.Enabled = true;
            this.fiveSecondTimer.Interval = 5000;
            this.fiveSecondTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tenMinuteTimer
            // 
            this.tenMinuteTimer.Enabled = true;
            this.tenMinuteTimer.Interval = 600000;
            this.tenMinuteTimer.Tick += new System.EventHandler(this.dataUpdateTimer_Tick);
            // 
            // longTimer
            // 
            this.longTimer.Enabled = true;
            this.longTimer.Interval = 1500000;
            this.longTimer.Tick += new System.EventHandler(this.LongTimer_Tick);
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbon.ApplicationButtonText = ProtectedStrings.Get(397598);
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbon.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ExpandCollapseItem.ActAsDropDown = true;
            this.ribbon.ExpandCollapseItem.AllowDrawArrow = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbon.ExpandCollapseItem, this.headerButton1, this.headerButton2, this.headerButton3, this.statusItem, this.comboItem });
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 6;
            this.ribbon.Name = ProtectedStrings.Get(397608);
            this.ribbon.OptionsMenuMinWidth = 385;
            this.ribbon.PageHeaderItemLinks.Add(this.headerButton3);
            this.ribbon.PageHeaderItemLinks.Add(this.headerButton1);
            this.ribbon.PageHeaderItemLinks.Add(this.headerButton2);
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.comboRepositoryItem });
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1604, 50);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // appMenu
            // 
            this.appMenu.Name = ProtectedStrings.Get(397640);
            this.appMenu.Ribbon = this.ribbon;
            // 
            // headerButton1
            // 
            this.headerButton1.Caption = ProtectedStrings.Get(397662);
            this.headerButton1.Id = 13;
            this.headerButton1.Name = ProtectedStrings.Get(397662);
            toolTipTitleItem1.Text = ProtectedStrings.Get(394154);
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.headerButton1.SuperTip = superToolTip1;
            this.headerButton1.Tag = ProtectedStrings.Get(394140);
            // 
            // headerButton2
            // 
            this.headerButton2.Caption = ProtectedStrings.Get(397694);
            this.headerButton2.Id = 14;
            this.headerButton2.Name = ProtectedStrings.Get(397694);
            toolTipTitleItem2.Text = ProtectedStrings.Get(394242);
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.headerButton2.SuperTip = superToolTip2;
            this.headerButton2.Tag = ProtectedStrings.Get(394228);
            // 
            // headerButton3
            // 
            this.headerButton3.Caption = ProtectedStrings.Get(397726);
            this.headerButton3.Id = 18;
            this.headerButton3.Name = ProtectedStrings.Get(397726);
            toolTipTitleItem3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(ProtectedStrings.Get(397758));
            toolTipTitleItem3.Text = ProtectedStrings.Get(394084);
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.headerButton3.SuperTip = superToolTip3;
            this.headerButton3.Tag = ProtectedStrings.Get(384602);
            // 
            // statusItem
            // 
            this.statusItem.Caption = ProtectedStrings.Get(396720);
            this.statusItem.Id = 2;
            this.statusItem.Name = ProtectedStrings.Get(396720);
            // 
            // comboItem
            // 
            this.comboItem.Edit = this.comboRepositoryItem;
            this.comboItem.EditWidth = 100;
            this.comboItem.Id = 4;
            this.comboItem.Name = ProtectedStrings.Get(396686);
            this.comboItem.EditValueChanged += new System.EventHandler(this.Select_Column_SelectedIndexChanged);
            // 
            // comboRepositoryItem
            // 
            this.comboRepositoryItem.AutoHeight = false;
            this.comboRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboRepositoryItem.Name = ProtectedStrings.Get(341418);
            this.comboRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // AppWorkspace1
            // 
            this.ClientSize = new System.Drawing.Size(1604, 493);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.ribbon);
            this.Icon = (System.Drawing.Icon)resources.GetObject(ProtectedStrings.Get(319296));
            this.IsMdiContainer = true;
            this.Name = ProtectedStrings.Get(397796);
            this.Ribbon = this.ribbon;
            this.Text = ProtectedStrings.Get(382340);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AppWorkspace1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AppWorkspace_FormClosed);
            this.Load += new System.EventHandler(this.AppWorkspace1_Load);
            this.Shown += new System.EventHandler(this.AppWorkspace1_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.waitPanel.ResumeLayout(false);
            this.waitPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRepositoryItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
