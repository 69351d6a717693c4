// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Large = 1 }
    public enum RibbonControlColorScheme { Green }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class GalleryDropDown : PopupMenu { }

    public class RibbonExpandCollapseItem : BarButtonItem { }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : BarCollection<RibbonPageGroup> { }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : BarCollection<RibbonPage> { }

    /// <summary>Shows the pages as tabs; each page is a tool strip of its items.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly ToolStrip header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        bool pending;
        readonly System.Collections.Generic.List<Action> unhook = new System.Collections.Generic.List<Action>();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            Controls.Add(tabs);
            Controls.Add(header);
            Pages.CollectionChanged += (s, e) => ScheduleRebuild();
            PageHeaderItemLinks.CollectionChanged += (s, e) => ScheduleRebuild();
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItems Items { get; } = new BarItems();
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public bool AllowMinimizeRibbon { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public int MaxItemId { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }

        void ScheduleRebuild()
        {
            if (pending || !IsHandleCreated) return;
            pending = true;
            BeginInvoke(new Action(Rebuild));
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        /// <summary>Builds the tabs and buttons from the pages, groups and item links.</summary>
        public void Rebuild()
        {
            pending = false;
            unhook.ForEach(u => u());
            unhook.Clear();
            tabs.TabPages.Clear();
            foreach (RibbonPage p in Pages)
            {
                if (!p.Visible) continue;
                TabPage tp = new TabPage(p.Text) { Tag = p };
                ToolStrip ts = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
                foreach (RibbonPageGroup g in p.Groups)
                {
                    if (!g.Visible) continue;
                    if (ts.Items.Count > 0) ts.Items.Add(new ToolStripSeparator());
                    AddLinks(ts.Items, g.ItemLinks);
                }
                tp.Controls.Add(ts);
                tabs.TabPages.Add(tp);
            }
            // Mono keeps the old selected index when no tab is left, and then fails to paint.
            if (tabs.TabPages.Count == 0) tabs.SelectedIndex = -1;
            header.Items.Clear();
            AddLinks(header.Items, PageHeaderItemLinks);
            header.Visible = header.Items.Count > 0;
        }

        void AddLinks(ToolStripItemCollection items, BarItemLinkCollection links)
        {
            foreach (BarItemLink l in links)
            {
                BarItem b = l.Item;
                Image img = b.LargeGlyph;
                ToolStripItem t;
                if (b is BarLinkContainerItem sub)
                {
                    ToolStripDropDownButton d = new ToolStripDropDownButton(b.Caption, img);
                    MenuBuilder.Fill(d.DropDownItems, sub.ItemLinks);
                    t = d;
                }
                else if (b is BarStaticItem) t = new ToolStripLabel(b.Caption, img);
                else
                {
                    t = new ToolStripButton(b.Caption, img);
                    t.Click += (s, e) => b.OnClick(l);
                }
                t.Enabled = b.Enabled;
                t.Visible = b.Visibility != BarItemVisibility.Never;
                t.ToolTipText = b.Hint;
                t.TextImageRelation = TextImageRelation.ImageAboveText;
                t.Tag = b;
                EventHandler h = (s, e) => { t.Text = b.Caption; t.Enabled = b.Enabled; t.Visible = b.Visibility != BarItemVisibility.Never; };
                b.Changed += h;
                unhook.Add(() => b.Changed -= h);
                items.Add(t);
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery { internal class Marker { } }
