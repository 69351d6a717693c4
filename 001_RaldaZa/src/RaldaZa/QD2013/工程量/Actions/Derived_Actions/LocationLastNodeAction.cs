/*
 * Gives the bill quantity tree view a command that focuses the last node whose Tag is an XmItem.
 * It starts at the tree's last node and steps back until such a node turns up. Focus is left
 * unchanged when none does.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.定位尾节点")]
    public class LocationLastNodeAction : FbfxViewAction
    {
        public LocationLastNodeAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            // The delegate is set to null first so the lambda can call itself through the
            // variable.
            Func<TreeListNode, TreeListNode> lastNodeFunc = null;
            lastNodeFunc = lastNode =>
            {
                if (lastNode == null)
                    return null;
                // A node without an XmItem tag is skipped by recursing on PrevNode; for tags
                // [XmItem, other, other] the search steps back twice and returns the first node.
                if (!(lastNode.Tag is XmItem))
                    lastNode = lastNodeFunc(lastNode.PrevNode);
                return lastNode;
            };
            var node = lastNodeFunc(this.OperatingTreeList.Nodes.LastNode);

            if (node != null)
                FocuseThisNode(node);
            return null;
        }
    }
}
