/*
 * Moves the focused XmItem one place down among its siblings. The model is moved first through the
 * runner, and then the catalog is recalculated. The tree node is moved last, so the view follows
 * the model. No move is made when nothing is focused, the tag isn't an XmItem, or the node is
 * already last.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.下移")]
    public class MoveDownAction : FbfxViewAction
    {
        public MoveDownAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var treeList = this.View.OperatingTreeList as cxTreeListPlus;
            TreeListNode node;
            if ((node = treeList.FocusedNode as TreeListNode) == null)
            {
                return null;
            }

            var ho = node.Tag as XmItem;
            if (ho == null)
            {
                return null;
            }

            // The last sibling has index count - 1; with 3 siblings, index 2 can't go lower.
            if (treeList.GetNodeIndex(node) == treeList.ObtainSiblingNodesCount(node) - 1)
            {
                return null;
            }

            // Down uses offset -1 here, while the up command passes 1.
            workspace.Runer.PerformElementMoveTo(ho, -1);

            // An Fbxj item has its own calc state cleared, since its totals depend on the order of
            // what it holds.
            if (ho.XmType == XmElementType.Fbxj)
            {
                ho.SetCalcState(false);
            }

            workspace.ActiveCatalog.SetCalcState(false);
            workspace.Calcer.CalcActiveCatalog(false);

            // The view moves only after the model has moved and been recalculated.
            treeList.MoveNodeToPlus(node, SiblingNodeMoveMode.snmmNext);

            return null;
        }
    }
}
