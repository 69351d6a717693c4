// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.Collections.Generic;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public TreeListAppearanceCollection PaintAppearance => TreeList.Appearance;
    }

    public class VisibleColumnsList : List<TreeListColumn>
    {
        public TreeListColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }

    public class ColumnInfo : StyleObjectInfoArgs
    {
        public enum ColumnInfoType { Column, ColumnButton }
        public ColumnInfo(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
        public ColumnInfoType Type { get; set; }
        public string Caption { get; set; }
    }

    public class BandInfo : StyleObjectInfoArgs
    {
        public BandInfo(TreeListBand band) { Band = band; }
        public TreeListBand Band { get; }
        public ColumnInfo.ColumnInfoType Type { get; set; }
        public string Caption { get; set; }
    }
}
