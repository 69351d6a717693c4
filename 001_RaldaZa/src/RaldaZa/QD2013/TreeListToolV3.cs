using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013
{
    /// <summary>Node helpers of the tree screens.</summary>
    public static class TreeListToolV3
    {
        public static void ClearNodeTags(TreeList treeList)
        {
            treeList.ClearNodeTags2();
        }

        /// <summary>The first node whose tag is a T that matches, or null.</summary>
        public static TreeListNode GetNodesByData<T>(this TreeList treeList, Func<T, bool> match) where T : class
        {
            return treeList.GetNodeList().FirstOrDefault(n => n.Tag is T data && match(data));
        }

        /// <summary>Runs the action on every node whose tag is a T, parents first.</summary>
        public static void ForEachNode<T>(this TreeList treeList, Action<TreeListNode> action) where T : class
        {
            foreach (TreeListNode node in treeList.GetNodeList())
                if (node.Tag is T)
                    action(node);
        }

        /// <summary>The nodes in the given check state that pass the filter.</summary>
        public static List<TreeListNode> GetNodesByState(TreeList treeList, CheckState state, Func<TreeListNode, bool> filter)
        {
            return treeList.GetNodeList().Where(n => n.CheckState == state && filter(n)).ToList();
        }

        /// <summary>Deletes the nodes, children with their parents, in one update when lockUpdate is set.</summary>
        public static void FastSaftDeleteNodes(TreeList treeList, IEnumerable<TreeListNode> nodes, bool lockUpdate)
        {
            if (lockUpdate)
                treeList.BeginUpdate();
            try
            {
                foreach (TreeListNode node in nodes.ToList())
                    if (node.TreeList == treeList)
                        treeList.DeleteNode(node);
            }
            finally
            {
                if (lockUpdate)
                    treeList.EndUpdate();
            }
        }
    }
}
