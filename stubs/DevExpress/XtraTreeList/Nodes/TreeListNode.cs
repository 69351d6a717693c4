// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        bool expanded, visible = true;
        CheckState checkState;
        TreeListNodes nodes;
        internal TreeListNodes owner;
        internal readonly Dictionary<object, object> values = new Dictionary<object, object>();
        internal object record;

        public TreeListNode() { }
        public TreeListNode(int id, TreeListNodes owner) { Id = id; this.owner = owner; }

        public int Id { get; internal set; }
        public object Tag { get; set; }
        public TreeListNodes Owner => owner;
        public TreeList TreeList => owner?.TreeList;
        public TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(TreeList, this));
        public TreeListNode ParentNode => owner?.ParentNode;
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public int Level { get { int l = 0; for (var p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool HasChildren { get => nodes != null && nodes.Count > 0 || HasChildrenOverride; set => HasChildrenOverride = value; }
        internal bool HasChildrenOverride;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public bool Expanded
        {
            get => expanded;
            set { if (expanded == value) return; if (TreeList != null) TreeList.SetNodeExpanded(this, value); else expanded = value; }
        }
        internal void SetExpandedCore(bool value) => expanded = value;
        public bool Visible { get => visible; set { visible = value; TreeList?.LayoutChanged(); } }
        public bool Focused { get => TreeList != null && TreeList.FocusedNode == this; set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        public bool Selected
        {
            get => TreeList != null && TreeList.Selection.Contains(this);
            set { if (TreeList == null) return; if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }
        public bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => checkState; set { checkState = value; TreeList?.Invalidate(); } }
        public int Index => owner == null ? -1 : owner.IndexOf(this);
        public TreeListNode LastNode => nodes?.LastNode;
        public TreeListNode NextNode { get { int i = Index; return i >= 0 && i + 1 < owner.Count ? owner[i + 1] : null; } }
        public TreeListNode PrevNode { get { int i = Index; return i > 0 ? owner[i - 1] : null; } }
        public TreeListNode NextVisibleNode => TreeList?.NextVisible(this, 1);
        public TreeListNode PrevVisibleNode => TreeList?.NextVisible(this, -1);

        public object this[object columnId] { get => GetValue(columnId); set => SetValue(columnId, value); }
        public object GetValue(object columnId) => TreeList != null ? TreeList.GetNodeValueCore(this, columnId) : GetStored(columnId is TreeListColumn c ? c.Key : columnId);
        public void SetValue(object columnId, object value) { if (TreeList != null) TreeList.SetNodeValueCore(this, columnId, value); else values[columnId is TreeListColumn c ? c.Key : columnId] = value; }
        public string GetDisplayText(object columnId) => TreeList != null ? TreeList.GetNodeDisplayText(this, columnId) : Convert.ToString(GetValue(columnId));
        internal object GetStored(object key) => values.TryGetValue(key, out var v) ? v : null;

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;
        public void ExpandAll() { Expanded = true; if (nodes != null) foreach (TreeListNode n in nodes) n.ExpandAll(); }
        public void CollapseAll() { Expanded = false; if (nodes != null) foreach (TreeListNode n in nodes) n.CollapseAll(); }
        public void CheckAll() { Checked = true; if (nodes != null) foreach (TreeListNode n in nodes) n.CheckAll(); }
        public void UncheckAll() { Checked = false; if (nodes != null) foreach (TreeListNode n in nodes) n.UncheckAll(); }
        public void Remove() { if (TreeList != null) TreeList.DeleteNode(this); else owner?.RemoveCore(this); }
        public override string ToString() => Convert.ToString(TreeList != null && TreeList.Columns.Count > 0 ? GetDisplayText(TreeList.Columns[0]) : Tag);
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList tree;
        public TreeListNodes(TreeList treeList) { tree = treeList; }
        public TreeListNodes(TreeList treeList, TreeListNode parentNode) { tree = treeList; ParentNode = parentNode; }
        public TreeList TreeList => tree ?? ParentNode?.TreeList;
        public TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => index >= 0 && index < list.Count ? list[index] : null;
        public TreeListNode FirstNode => Count > 0 ? list[0] : null;
        public TreeListNode LastNode => Count > 0 ? list[Count - 1] : null;
        public TreeListNode Add(params object[] nodeData) => TreeList.AppendNode(nodeData, ParentNode);
        // A node made on its own (new TreeListNode { Tag = ... }) is added as it is, with the nodes already under it.
        public TreeListNode Add(object nodeData)
        {
            if (!(nodeData is TreeListNode node) || node.owner != null)
                return TreeList.AppendNode(nodeData, ParentNode);
            AddCore(node);
            TreeList?.Adopt(node);
            return node;
        }
        public void Remove(TreeListNode node) { if (TreeList != null) TreeList.DeleteNode(node); else RemoveCore(node); }
        public void RemoveAt(int index) => Remove(this[index]);
        public void Clear() { if (TreeList != null) { foreach (var n in list.ToArray()) TreeList.DeleteNode(n); } else list.Clear(); }
        public int IndexOf(TreeListNode node) => list.IndexOf(node);
        public bool Contains(TreeListNode node) => list.Contains(node);
        internal void AddCore(TreeListNode node) { node.owner = this; list.Add(node); }
        internal void InsertCore(int index, TreeListNode node) { node.owner = this; list.Insert(Math.Max(0, Math.Min(index, list.Count)), node); }
        internal void RemoveCore(TreeListNode node) { list.Remove(node); }
        public IEnumerator<TreeListNode> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList tree;
        public TreeListMultiSelection(TreeList treeList) { tree = treeList; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public void Add(TreeListNode node) { if (node != null && !list.Contains(node)) { list.Add(node); Changed(); } }
        public void Add(IEnumerable nodes) { foreach (TreeListNode n in nodes) if (n != null && !list.Contains(n)) list.Add(n); Changed(); }
        internal void Set(TreeListNode node) { list.Clear(); Add(node); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) Changed(); }
        public void Clear() { if (list.Count == 0) return; list.Clear(); Changed(); }
        public bool Contains(TreeListNode node) => list.Contains(node);
        internal TreeListNode[] ToArray() => list.ToArray();
        internal void Drop(TreeListNode node) => list.Remove(node);
        void Changed() => tree?.OnSelectionChanged();
        public IEnumerator<TreeListNode> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
