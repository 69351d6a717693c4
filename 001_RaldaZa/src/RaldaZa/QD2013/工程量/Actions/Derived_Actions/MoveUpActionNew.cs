/*
 * Moves the focused row of the bill tree up one place, in both the document model and the tree. It
 * stops with no change when there is no focused node, the node carries no XmItem, or the node is
 * already at index 0. Otherwise the runner moves the item, calculation flags are cleared, the
 * active catalog is recalculated, and only then is the tree node moved to match. Every path
 * returns null, so no history memento is recorded.
 */
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.基础单价;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 上移的ActionNew
    /// </summary>
    [Cmd("工程量.上移")]
    public class MoveUpActionNew : NewFbfxViewAction
    {
        public MoveUpActionNew(BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            RaldaZa.UIControl.cxTreeListPlus tree = (RaldaZa.UIControl.cxTreeListPlus)this.View.OperatingTreeList;
            TreeListNode node = tree.FocusedNode;
            if (node == null)
            {
                return null;
            }

            var xmItem = node.Tag as XmItem;
            if (xmItem == null)
            {
                return null;
            }

            // Checking this before touching the model keeps the model and the tree in step.
            if (tree.GetNodeIndex(node) == 0)
            {
                return null;
            }
            workspace.Runer.PerformElementMoveTo(xmItem, 1);
            xmItem.SetQdCsGs();

            if (xmItem.XmType == XmElementType.Fbxj || xmItem.XmType == XmElementType.Qdx)
            {
                xmItem.SetCalcState(false);//设置不参与计算
            }
            else if (xmItem.XmType == XmElementType.Dex)
            {
                // Dex items are excluded from calculation only when the project's JJLX equals
                // YS_JJXM.
                if (workspace.Document.GcInfo.JJLX == JJLXHelper.YS_JJXM)
                {
                    xmItem.SetCalcState(false);
                }
            }

            workspace.ActiveCatalog.SetCalcState(false);
            workspace.Calcer.CalcActiveCatalog(false);
            // The tree moves last, after the model move and the recalculation.
            tree.MoveNodeToPlus(node, UIControl.SiblingNodeMoveMode.snmmPrev);
            return null;
        }
    }
}
