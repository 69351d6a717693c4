/*
 * Loads an FyItem hierarchy into a TreeList and resets dependency data on it for the matching
 * form. ScanTree copies an item and all its descendants depth-first under a given node. findMatch
 * tests whether a node's item is a child of the item focused in the D1sL0GlfeJu tree. CancelRecur
 * and ClearDependRate walk node subtrees, setting DependMarkCounts to null and DependRate to 0;
 * CancelRecur first hands each item's marks to CancelDependRate.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
        static void ScanTree(FyItem fyCurItem,TreeListNode nodeInsert,TreeList objAttachTreeList)
        {
            // The node is appended before recursing, so each child is attached under its parent's
            // newly created node and the hierarchy is kept.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = objAttachTreeList.AppendObject(nodeInsert,
                                                                                             fyCurItem);
            if (fyCurItem.HasChild())
            {
                foreach (FyItem fyItem in fyCurItem.FyItems)
                {
                    ScanTree(fyItem, node, objAttachTreeList);

                }
            }

         }

        private bool findMatch(TreeListNode treeListNode)
        {
            FyItem fyItem = TreeListExtension.DataAs<FyItem>(treeListNode);
            object parent = fyItem == null ? null : fyItem.Parent;
            // A node without FyItem data gives a null parent, so it matches when the focused node
            // also carries no FyItem.
            if (parent == TreeListExtension.DataAs<FyItem>(this.D1sL0GlfeJu.FocusedNode))
                return true;
            else
                return false;
        }


        static void CancelRecur(TreeListNode treeListNode)
        {
            if (treeListNode == null)
                return;

            var fyItem = TreeListExtension.DataAs<FyItem>(treeListNode);
            if (fyItem == null)
                return;

            if (fyItem.DependMarkCounts != null)
            {
                CancelDependRate(fyItem.DependMarkCounts, true);
            }

            // The null check is repeated after the call, so the fields are reset only if
            // DependMarkCounts is still set.
            if (fyItem.DependMarkCounts != null)
            {
                fyItem.DependMarkCounts = null;
                fyItem.DependRate = 0;
            }
            foreach (TreeListNode node in treeListNode.Nodes)
            {
                CancelRecur(node);
            }
        }

        static void ClearDependRate(TreeListNodes nodes)
        {
            //清空子节点数据
            foreach (TreeListNode node in nodes)
            {
                var item = TreeListExtension.DataAs<FyItem>(node);
                // Skipping here also skips this node's whole subtree, because the recursion comes
                // after it.
                if (item == null)
                    continue;

                item.DependMarkCounts = null;
                item.DependRate = 0;
                ClearDependRate(node.Nodes);
            }
        }
    }
}
