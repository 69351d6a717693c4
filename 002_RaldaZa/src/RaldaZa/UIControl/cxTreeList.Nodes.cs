using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        public cxTreeList(System.ComponentModel.IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Adds a node for the element under parent (a root node for null).</summary>
        public TreeListNode AddNode(TreeListNode parent, object element)
        {
            TreeListNode node = AppendNode(null, parent, element);
            if (parent != null && DefaultExpanded)
                parent.Expanded = true;
            if (FocusNewNode)
                FocusedNode = node;
            return node;
        }

        public TreeListNode InsertNode(TreeListNode parent, object values) => AppendNode(values, parent);
        public int GetAbsoluteIndex(TreeListNode node) => GetNodeList().IndexOf(node);
        public TreeListNode GetSelectedNode() => Selection.Count > 0 ? Selection[0] : FocusedNode;

        public void SetFocusedNodeByTag(object tag)
        {
            object t = tag is TreeListNode n0 ? n0.Tag : tag;
            TreeListNode node = FindNode(n => n.Tag == t);
            if (node != null)
                FocusedNode = node;
        }

        public void SetNodeExpanded(TreeListNode node) => node.Expanded = true;
        public void ClearNodeTags() => this.ClearNodeTags2();

        /// <summary>Restores the layout from LayoutName, or from the default layout file.</summary>
        public bool LoadLayout()
        {
            var helper = new CxTreeListLayoutHelper<cxTreeList>(this);
            return string.IsNullOrEmpty(LayoutName) ? helper.RestoreLayout() : helper.RestoreLayout(LayoutName);
        }

        public void SetLayoutFile(string file, bool load)
        {
            LayoutName = file;
            if (load)
                LoadLayout();
        }

        /// <summary>Restores the layout stored under a name in the layout folder.</summary>
        public bool LoadColumns(string name)
        {
            string file = Path.ChangeExtension(name, "XML");
            file = LayoutHelper.GetTreeGridStorePath != null ? LayoutHelper.GetTreeGridStorePath(file)
                : Path.Combine(LayoutHelper.DefaultTreeGridStorePath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout"), file);
            return new CxTreeListLayoutHelper<cxTreeList>(this).RestoreLayout(file);
        }

        public void ClearColumns()
        {
            Bands.Clear();
            Columns.Clear();
        }

        public TreeListBand AddBandForFormatCondition(TreeListBand parentBand, string caption, string category, bool frozen, bool visible, int width)
            => TreeListExtension.AddBand(this, parentBand, caption, category, frozen, visible, width);

        public TreeListColumn AddColumn(TreeListBand parentBand, string caption, string category, string fieldName, bool frozen, string horzAlignment, int precision, bool visible, int width)
            => TreeListExtension.AddColumn(this, parentBand, caption, category, fieldName, frozen, horzAlignment, precision, visible, width);
    }

    public partial class cxTreeListPlus
    {
        public void MovePosition(bool up) => MoveNodeToPlus(FocusedNode, up ? SiblingNodeMoveMode.snmmPrev : SiblingNodeMoveMode.snmmNext);
        public void RefreshNodes() => LayoutChanged();

        public void SetColumnVisible(string fieldName, bool visible)
        {
            TreeListColumn column = Columns[fieldName];
            if (column != null)
                column.Visible = visible;
        }

        public void SetColumnEnabled(string fieldName, bool enabled)
        {
            TreeListColumn column = Columns[fieldName];
            if (column != null)
                column.OptionsColumn.AllowEdit = enabled;
        }
    }
}
