/*
 * Gives the bill quantity tree view a command that moves focus to the first node of the operating
 * tree list, after CheckTreeList has checked the tree.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.定位头节点")]
    public class LocationFirstNodeAction : FbfxViewAction
    {
        public LocationFirstNodeAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            // Nodes.FirstNode is passed as is, so no node's Tag is tested here, unlike the
            // last-node command.
            FocuseThisNode(this.OperatingTreeList.Nodes.FirstNode);

            return null;
        }
    }
}
