/*
 * Moves the focused XmItem one place up among its siblings, mirroring the move-down command. The
 * model is moved through the runner first, and the active catalog is marked dirty and
 * recalculated. The tree node moves only after that. Nothing happens when there is no focus, the
 * tag isn't an XmItem, or the node is already first.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.上移")]
    public class MoveUpAction : FbfxViewAction
    {
        public MoveUpAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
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
            // Index 0 is the first sibling, which has nowhere higher to go.
            if (treeList.GetNodeIndex(node) == 0)
            {
                return null;
            }

            // Up passes offset 1; the move-down command passes -1.
            workspace.Runer.PerformElementMoveTo(ho, 1);

            if (ho.XmType == XmElementType.Fbxj)
            {
                ho.SetCalcState(false);
            }

            // The catalog is flagged dirty before CalcActiveCatalog, so the new order gets
            // recalculated.
            workspace.ActiveCatalog.SetCalcState(false);
            workspace.Calcer.CalcActiveCatalog(false);

            treeList.MoveNodeToPlus(node, SiblingNodeMoveMode.snmmPrev);

            return null;
        }
    }
}
