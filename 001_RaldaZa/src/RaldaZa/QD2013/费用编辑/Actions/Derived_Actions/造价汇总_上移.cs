/*
 * Moves the focused row one place up, first in the model through workspace.Runer, then in the tree
 * list, then marks the document changed.
 */
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_上移")]
    public class 造价汇总_上移 : FeeViewAction<IBaseFeeFormExpansion>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 造价汇总_上移(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            cxTreeList optTL = null;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            FyItem root = null;

            this.CheckView();

            optTL = FyView.OperatingTreeList;

            node = optTL.FocusedNode;

            // If no node has focus, or the focused node's Tag is not an FyItem, there is nothing
            // to move.
            if (node == null) return null;

            root = node.Tag as FyItem;

            if (root == null) return null;

            // Index 0 is the first sibling and has no previous position, so the action does
            // nothing there.
            if (optTL.GetNodeIndex(node) != 0)
            {
                workspace.Runer.PerformElementMoveTo(root, 1);

                optTL.MoveNodeTo(node, SiblingNodeMoveMode.snmmPrev);

                workspace.Document.OnDocChanged();
            }

            return null;
        }
    }
}
