/*
 * Moves the focused row one place down, first in the model through workspace.Runer with an offset
 * of -1, then to the next sibling in the tree list, then marks the document changed.
 */
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_下移")]
    public class 造价汇总_下移 : FeeViewAction<IBaseFeeFormExpansion>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 造价汇总_下移(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            cxTreeList optTL = null;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            FyItem root = null;


            optTL = FyView.OperatingTreeList;

            node = optTL.FocusedNode;

            // Returns without any change when no node has focus.
            if (node == null) return null;

            root = node.Tag as FyItem;

            if (root == null) return null;

            // The last sibling sits at index count-1, for example index 3 of 4 siblings, and has
            // no next position, so nothing moves.
            if (optTL.GetNodeIndex(node) != optTL.ObtainSiblingNodesCount(node)-1)
            {
                workspace.Runer.PerformElementMoveTo(root, -1);

                optTL.MoveNodeTo(node, SiblingNodeMoveMode.snmmNext);

                workspace.Document.OnDocChanged();
            }

            return null;
        }
    }
}
