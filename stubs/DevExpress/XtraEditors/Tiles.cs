// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { MiddleLeft, MiddleCenter }
    public enum TileItemContentShowMode { Always, Hover }
    public enum TileControlScrollMode { None, ScrollButtons }

    public interface ITileItem { object Tag { get; set; } string Text { get; set; } }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class TileItem : ITileItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileItemContentShowMode TextShowMode { get; set; }
        public Image BackgroundImage { get; set; }
        public TileItemContentAlignment BackgroundImageAlignment { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public TileGroup Group { get; internal set; }
        public TileControl Control => Group?.Control;
        public event TileItemClickEventHandler ItemClick;
        internal void RaiseClick(TileItemEventArgs e) => ItemClick?.Invoke(this, e);
    }

    public class TileItemCollection : Collection<TileItem>
    {
        readonly TileGroup owner;
        public TileItemCollection(TileGroup owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileItem item) { item.Group = owner; base.InsertItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { this[index].Group = null; base.RemoveItem(index); owner.Changed(); }
        protected override void ClearItems() { foreach (var i in this) i.Group = null; base.ClearItems(); owner.Changed(); }
        public void AddRange(TileItem[] items) { foreach (var i in items) Add(i); }
    }

    public class TileGroup
    {
        bool visible = true;
        public TileGroup() { Items = new TileItemCollection(this); }
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public TileItemCollection Items { get; }
        public TileControl Control { get; internal set; }
        internal void Changed() => Control?.Rebuild();
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        readonly TileControl owner;
        public TileGroupCollection(TileControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileGroup item) { item.Control = owner; base.InsertItem(index, item); owner.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Control = null; base.RemoveItem(index); owner.Rebuild(); }
        public void AddRange(TileGroup[] groups) { foreach (var g in groups) Add(g); }
    }

    // Shows the groups as captions followed by one button per tile.
    public class TileControl : Panel
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        TileItem selected;
        public TileControl() { Groups = new TileGroupCollection(this); Controls.Add(flow); }
        public TileGroupCollection Groups { get; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public bool AllowDrag { get; set; }
        public bool AllowSelectedItem { get; set; }
        public int ItemSize { get; set; } = 120;
        public int MaxId { get; set; }
        public Orientation Orientation { get => flow.FlowDirection == FlowDirection.TopDown ? Orientation.Vertical : Orientation.Horizontal; set { flow.FlowDirection = value == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; flow.WrapContents = value != Orientation.Vertical; } }
        public TileControlScrollMode ScrollMode { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public TileItem SelectedItem { get => selected; set { selected = value; Paint(); } }
        public event TileItemClickEventHandler ItemClick;
        void OnItemClick(TileItem item)
        {
            if (AllowSelectedItem) SelectedItem = item;
            var e = new TileItemEventArgs(item);
            item.RaiseClick(e);
            ItemClick?.Invoke(this, e);
        }
        internal void Rebuild()
        {
            flow.SuspendLayout();
            flow.Controls.Clear();
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                if (!string.IsNullOrEmpty(g.Text)) flow.Controls.Add(new Label { Text = g.Text, AutoSize = true, Margin = new Padding(3, 8, 3, 2) });
                foreach (var it in g.Items)
                {
                    if (!it.Visible) continue;
                    var item = it;
                    var b = new Button { Text = it.Text, Tag = it, Enabled = it.Enabled, FlatStyle = FlatStyle.Flat, Image = it.BackgroundImage, TextImageRelation = TextImageRelation.ImageBeforeText, Width = Math.Max(ItemSize, Width - 30), Height = Math.Min(ItemSize, 60) };
                    if (Orientation == Orientation.Horizontal) b.Width = ItemSize;
                    if (it.SuperTip != null) new ToolTip().SetToolTip(b, it.SuperTip.ToString());
                    b.Click += (s, e) => OnItemClick(item);
                    flow.Controls.Add(b);
                }
            }
            flow.ResumeLayout();
            Paint();
        }
        void Paint()
        {
            foreach (Control c in flow.Controls)
                if (c.Tag is TileItem t)
                {
                    var a = t == selected ? AppearanceItem.Selected : AppearanceItem.Normal;
                    c.BackColor = a.Options.UseBackColor ? a.BackColor : SystemColors.Control;
                    c.ForeColor = a.Options.UseForeColor ? a.ForeColor : SystemColors.ControlText;
                }
        }
    }
}
