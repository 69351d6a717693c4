// Stand-in for ObjectListView (BrightIdeasSoftware): a ListView that shows model objects through its columns' aspects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public enum ButtonSizingMode { FixedBounds }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public bool IsButton { get; set; }
        public ButtonSizingMode ButtonSizing { get; set; }
        public Size ButtonSize { get; set; }
        public int ButtonMaxWidth { get; set; }
        public bool EnableButtonWhenItemIsDisabled { get; set; }
        public bool? CellEditUseWholeCell { get; set; }

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null) return AspectGetter(rowObject);
            if (rowObject == null || string.IsNullOrEmpty(AspectName)) return null;
            object v = rowObject;
            foreach (var part in AspectName.Split('.'))
                v = v == null ? null : v.GetType().GetProperty(part)?.GetValue(v, null) ?? v.GetType().GetField(part)?.GetValue(v);
            return v;
        }
    }

    public class CellClickEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public object Model { get; internal set; }
        public ListViewItem Item { get; internal set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public ListViewItem Item { get; internal set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public ObjectListView() { FullRowSelect = true; }

        [Browsable(false)]
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public event EventHandler<CellClickEventArgs> ButtonClick;

        public List<OLVColumn> GetFilteredColumns(View view) => new List<OLVColumn>(AllColumns);

        public void SetObjects(IEnumerable collection)
        {
            BeginUpdate();
            Items.Clear();
            if (collection != null)
                foreach (var o in collection)
                {
                    var item = new ListViewItem { Tag = o };
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        var text = Convert.ToString((Columns[i] as OLVColumn)?.GetValue(o));
                        if (i == 0) item.Text = text; else item.SubItems.Add(text);
                    }
                    Items.Add(item);
                }
            EndUpdate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hit = HitTest(e.Location);
            if (hit.Item == null || hit.SubItem == null) return;
            int col = hit.Item.SubItems.IndexOf(hit.SubItem);
            if (col >= 0 && col < Columns.Count && Columns[col] is OLVColumn c && c.IsButton)
                ButtonClick?.Invoke(this, new CellClickEventArgs { RowIndex = hit.Item.Index, ColumnIndex = col, Column = c, Model = hit.Item.Tag, Item = hit.Item });
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
