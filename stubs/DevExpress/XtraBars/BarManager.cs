// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : XtraEditors.Container.ComponentEditorContainer
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public Helpers.Docking.BarDockControls DockControls { get; } = new Helpers.Docking.BarDockControls();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
    }

    public class Bar
    {
        public Bar() { }
        public Bar(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public bool Visible { get; set; } = true;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }

    public class Bars : BarCollection<Bar> { }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>A menu of bar items shown as a ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public bool Visible => false;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void ClearLinks() { ItemLinks.Clear(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    static class MenuBuilder
    {
        internal static void Fill(ToolStripItemCollection items, BarItemLinkCollection links)
        {
            foreach (BarItemLink l in links)
            {
                BarItem b = l.Item;
                if (b.Visibility == BarItemVisibility.Never) continue;
                ToolStripMenuItem m = new ToolStripMenuItem(b.Caption, b.LargeGlyph) { Enabled = b.Enabled, ToolTipText = b.Hint, Tag = b };
                if (b is BarLinkContainerItem sub) Fill(m.DropDownItems, sub.ItemLinks);
                else m.Click += (s, e) => b.OnClick(l);
                items.Add(m);
            }
        }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    public class BarDockControls : System.Collections.CollectionBase
    {
        public int Add(BarDockControl c) => List.Add(c);
    }
}

namespace DevExpress.XtraBars.Controls
{
    public class CustomControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
