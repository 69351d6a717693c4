// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarDockStyle { }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class BarCollection<T> : Collection<T>
    {
        internal event EventHandler CollectionChanged;
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) Add(i); }
        protected void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        Image glyph;
        public event ItemClickEventHandler ItemClick;
        public event EventHandler Changed;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; OnChanged(); } }
        public Image LargeGlyph { get => glyph; set { glyph = value; OnChanged(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public SuperToolTip SuperTip { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarManager Manager { get; set; }
        public int Width { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool AllowDrawArrow { get; set; }
        public void PerformClick() { if (Enabled) OnClick(null); }
        protected internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public override string ToString() => Caption ?? Name ?? base.ToString();
    }

    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }

    public class BarEditItem : BarItem
    {
        object value;
        public event EventHandler EditValueChanged;
        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public object EditValue { get => value; set { if (Equals(this.value, value)) return; this.value = value; OnChanged(); EditValueChanged?.Invoke(this, EventArgs.Empty); } }
    }

    public class BarLinkContainerItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    public class BarSubItem : BarLinkContainerItem { }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemLinkCollection : BarCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { BarItemLink l = new BarItemLink(item); Add(l); return l; }
    }

    public class BarItems : BarCollection<BarItem> { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo : BarCollection<LinkPersistInfo> { }
}
