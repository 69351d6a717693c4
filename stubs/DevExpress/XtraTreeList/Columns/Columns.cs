// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using UnboundColumnType = DevExpress.XtraTreeList.Data.UnboundColumnType;

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListOptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        bool visible; int visibleIndex = -1, width = 75;
        internal TreeListColumnCollection owner;
        public TreeListColumn() { }
        public TreeList TreeList => owner?.TreeList;
        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string CustomizationCaption { get; set; } = string.Empty;
        public string ToolTip { get; set; } = string.Empty;
        public object Tag { get; set; }
        public int AbsoluteIndex => owner == null ? -1 : owner.IndexOf(this);
        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = owner == null ? 0 : owner.MaxVisibleIndex() + 1; if (!value) visibleIndex = -1; Changed(); }
        }
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }
        public int Width { get => width; set { width = Math.Max(MinWidth, value); Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int RealWidth { get => Width; set => Width = value; }
        public FixedStyle Fixed { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public System.Windows.Forms.SortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public TreeListBand ParentBand { get; internal set; }
        public int ImageIndex { get; set; } = -1;
        public System.Type ColumnType => typeof(object);
        internal string GetTextCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        public string GetCaption() => GetTextCaption();
        public override string ToString() => GetTextCaption();
        internal object Key => !string.IsNullOrEmpty(FieldName) ? FieldName : !string.IsNullOrEmpty(Name) ? Name : this;
        void Changed() => TreeList?.LayoutChanged();
        protected override void Dispose(bool disposing) { if (disposing) owner?.Remove(this); base.Dispose(disposing); }
    }

    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        public TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public TreeListColumn this[int index] => index >= 0 && index < Count ? (TreeListColumn)List[index] : null;
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public virtual TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public virtual int Add(TreeListColumn column) { if (column.owner == this) return IndexOf(column); column.owner = this; return List.Add(column); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, TreeListColumn column) { column.owner = this; List.Insert(index, column); }
        public void Remove(TreeListColumn column) { if (List.Contains(column)) List.Remove(column); }
        public int IndexOf(TreeListColumn column) => List.IndexOf(column);
        public bool Contains(TreeListColumn column) => List.Contains(column);
        internal TreeListColumn ColumnByFieldName(string fieldName) { foreach (TreeListColumn c in List) if (c.FieldName == fieldName) return c; return null; }
        internal TreeListColumn ColumnByName(string name) { foreach (TreeListColumn c in List) if (c.Name == name) return c; return null; }
        public TreeListColumn ColumnByVisibleIndex(int visibleIndex) { foreach (TreeListColumn c in List) if (c.Visible && c.VisibleIndex == visibleIndex) return c; return null; }
        internal int MaxVisibleIndex() { int m = -1; foreach (TreeListColumn c in List) if (c.Visible) m = Math.Max(m, c.VisibleIndex); return m; }
        protected override void OnClearComplete() { TreeList?.LayoutChanged(); }
        protected override void OnInsertComplete(int index, object value) { TreeList?.LayoutChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).owner = null; TreeList?.LayoutChanged(); }
        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() { foreach (TreeListColumn c in List) yield return c; }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListBand : Component
    {
        public TreeListBand() { Bands = new TreeListBandCollection(null, this); Columns = new TreeListBandColumnCollection(this); }
        internal TreeListBandCollection owner;
        public TreeList TreeList => owner?.TreeList ?? ParentBand?.TreeList;
        public string Name { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string CustomizationCaption { get; set; } = string.Empty;
        public object Tag { get; set; }
        bool visible = true; int width = 75;
        public bool Visible { get => visible; set { visible = value; TreeList?.LayoutChanged(); } }
        public int Width { get => width; set { width = value; TreeList?.LayoutChanged(); } }
        public int MinWidth { get; set; } = 20;
        public int RealWidth { get => Width; set => Width = value; }
        public int VisibleIndex { get; set; } = -1;
        public int Index => owner == null ? -1 : owner.IndexOf(this);
        public int RowCount { get; set; } = 1;
        public int ImageIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public TreeListBand ParentBand => owner?.ParentBand;
        public TreeListBandCollection Bands { get; }
        public TreeListBandColumnCollection Columns { get; }
        public bool HasChildren => Bands.Count > 0;
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public TreeListOptionsBand OptionsBand { get; } = new TreeListOptionsBand();
        public override string ToString() => Caption;
    }

    public class TreeListBandCollection : CollectionBase, IEnumerable<TreeListBand>
    {
        public TreeListBandCollection(TreeList treeList, TreeListBand parentBand = null) { tree = treeList; ParentBand = parentBand; }
        readonly TreeList tree;
        public TreeList TreeList => tree ?? ParentBand?.TreeList;
        public TreeListBand ParentBand { get; }
        public TreeListBand this[int index] => (TreeListBand)List[index];
        public TreeListBand Add() { var b = new TreeListBand(); Add(b); return b; }
        public TreeListBand Add(TreeListBand band) { band.owner = this; if (!List.Contains(band)) List.Add(band); return band; }
        public void AddRange(TreeListBand[] bands) { foreach (var b in bands) Add(b); }
        public void Insert(int index, TreeListBand band) { band.owner = this; List.Insert(index, band); }
        public void MoveTo(int newIndex, TreeListBand band) { if (band.owner != null && band.owner != this) band.owner.Remove(band); else if (List.Contains(band)) List.Remove(band); Insert(Math.Min(Math.Max(newIndex, 0), Count), band); }
        public void Remove(TreeListBand band) { if (List.Contains(band)) List.Remove(band); }
        public int IndexOf(TreeListBand band) => List.IndexOf(band);
        public bool Contains(TreeListBand band) => List.Contains(band);
        protected override void OnInsertComplete(int index, object value) { TreeList?.LayoutChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListBand)value).owner = null; TreeList?.LayoutChanged(); }
        IEnumerator<TreeListBand> IEnumerable<TreeListBand>.GetEnumerator() { foreach (TreeListBand b in List) yield return b; }
    }

    public class TreeListBandColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        public TreeListBandColumnCollection(TreeListBand band) { Band = band; }
        public TreeListBand Band { get; }
        public TreeListColumn this[int index] => (TreeListColumn)List[index];
        public void Add(TreeListColumn column) { if (column.ParentBand != null && column.ParentBand != Band) column.ParentBand.Columns.Remove(column); column.ParentBand = Band; if (!List.Contains(column)) List.Add(column); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, TreeListColumn column) { column.ParentBand = Band; List.Insert(index, column); }
        public void Remove(TreeListColumn column) { if (List.Contains(column)) { List.Remove(column); column.ParentBand = null; } }
        public int IndexOf(TreeListColumn column) => List.IndexOf(column);
        public bool Contains(TreeListColumn column) => List.Contains(column);
        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() { foreach (TreeListColumn c in List) yield return c; }
    }
}
