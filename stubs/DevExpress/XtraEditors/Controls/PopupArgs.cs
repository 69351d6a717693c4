// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { }
    public enum StyleIndeterminate { Checked, Unchecked, Grayed, Inactive }

    public class ClosedEventArgs : EventArgs { }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs() { }
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Value?.ToString() ?? string.Empty;
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
        public void AddRange(ICollection items) { foreach (var i in items) List.Add(i); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public int IndexOf(object item) { int i = List.IndexOf(item); if (i >= 0 || item == null) return i; for (i = 0; i < Count; i++) if (Equals(ValueOf(List[i]), item) || ValueOf(List[i])?.ToString() == item.ToString()) return i; return -1; }
        public bool Contains(object item) => IndexOf(item) >= 0;
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal static object ValueOf(object item) => item is ComboBoxItem c ? c.Value : item;
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? base.ToString();
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void Add(ImageComboBoxItem item) => base.Add(item);
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) base.Add(i); }
        public ImageComboBoxItem GetItem(object value) { foreach (var o in this) if (o is ImageComboBoxItem i && Equals(i.Value, value)) return i; return null; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? string.Empty;
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value) { var i = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, bool isChecked) { var i = new CheckedListBoxItem(value, isChecked); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description) { var i = new CheckedListBoxItem(value, description); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description, CheckState state, bool enabled) { var i = new CheckedListBoxItem(value, description, state) { Enabled = enabled }; base.Add(i); return i; }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) base.Add(i); }
        public void AddRange(object[] values) { foreach (var v in values) Add(v); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public CheckedListBoxItem this[object value] { get { foreach (var i in this) if (Equals(i.Value, value)) return i; return null; } }
    }
}
