// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public class TreeListNodesIterator
    {
        readonly TreeList tree;
        public TreeListNodesIterator(TreeList treeList) { tree = treeList; }
        // Visits every node, each parent before its children.
        public void DoOperation(Action<TreeListNode> operation) { Walk(tree.Nodes, operation); }
        static void Walk(TreeListNodes nodes, Action<TreeListNode> a) { foreach (TreeListNode n in nodes) { a(n); Walk(n.Nodes, a); } }
    }
}
