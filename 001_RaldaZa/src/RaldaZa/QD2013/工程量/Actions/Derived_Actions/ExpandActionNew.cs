/*
 * Runs as the 工程量.展开 command: it calls CheckTreeList, then expands every node of the operating
 * tree list.
 */
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.展开")]
    public class ExpandActionNew : NewFbfxViewAction
    {
        public ExpandActionNew(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckTreeList();
            this.OperatingTreeList.ExpandAll();
            // Returns null instead of a history memento.
            return null;
        }
    }
}
