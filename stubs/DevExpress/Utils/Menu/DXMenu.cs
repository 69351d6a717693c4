// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        internal bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Keys Shortcut { get; set; }
        public event EventHandler Click;
        private void GenerateClickEvent() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem ToToolStrip()
        {
            var i = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this, ShortcutKeys = Shortcut };
            i.Click += (s, e) => GenerateClickEvent();
            return i;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : this(caption, check) { Image = image; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        bool check;
        public bool Checked { get => check; set { if (check == value) return; check = value; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        internal override ToolStripItem ToToolStrip()
        {
            var i = (ToolStripMenuItem)base.ToToolStrip(); i.Checked = Checked;
            i.Click += (s, e) => Checked = !Checked;
            return i;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public DXMenuItem this[string caption] { get { foreach (var i in this) if (i.Caption == caption) return i; return null; } }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        private event EventHandler BeforePopup;
        internal override ToolStripItem ToToolStrip()
        {
            var i = (ToolStripMenuItem)base.ToToolStrip();
            BeforePopup?.Invoke(this, EventArgs.Empty);
            DXPopupMenu.Fill(i.DropDownItems, Items);
            return i;
        }
    }

    // A popup menu; ShowPopup builds a ContextMenuStrip from the items.
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public void ShowPopup(Control control, Point pos)
        {
            var m = new ContextMenuStrip();
            Fill(m.Items, Items);
            if (m.Items.Count > 0) m.Show(control, pos);
        }
        internal static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var it in items)
            {
                if (!it.Visible) continue;
                if (it.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(it.ToToolStrip());
            }
        }
    }
}
