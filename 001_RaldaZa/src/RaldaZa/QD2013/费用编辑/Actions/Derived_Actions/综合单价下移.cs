/*
 * Moves the focused fee row one place down among its siblings, first in the model through the
 * runner, then in the tree list, and then raises the document change.
 */
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Forms;
using 费用编辑.Actions;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("综合单价下移")]
    public class 综合单价下移 : FeeViewAction<IBaseFeeFormExpansion>
    {

        public 综合单价下移(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var treeList = this.FyView.OperatingTreeList;
            TreeListNode focusedNode, parentNode;

            focusedNode = (TreeListNode)treeList.FocusedNode;
            parentNode = focusedNode == null ? null : focusedNode.ParentNode;

            // Returns without action unless a node is focused and its Tag holds a FyItem.
            if (focusedNode == null)
                return null;

            FyItem fyItem = focusedNode.Tag as FyItem;

            if (fyItem == null)
                return null;

            int focusNodeIndex = treeList.GetNodeIndex(focusedNode);

            // The last sibling cannot move further down, so the command ends without changes.
            if (focusNodeIndex == treeList.ObtainSiblingNodesCount(focusedNode) - 1)
                return null;

            TreeListNode node;
            // The node is looked up again by its index in the parent's children, or in the root
            // nodes for a top-level row.
            if (parentNode != null)
            {
                node = parentNode.Nodes[focusNodeIndex];
            }
            else
            {
                node = treeList.Nodes[focusNodeIndex];
            }

            workspace.Runer.PerformElementMoveTo(fyItem, -1);

            this.Setdlqf(workspace);

            treeList.MoveNodeTo(node, RaldaZa.UIControl.SiblingNodeMoveMode.snmmNext);

            treeList.FocusedNode = node;

            workspace.Document.OnDocChanged();

            // Every path returns null, so no history memento is returned.
            return null;
        }
    }
}
