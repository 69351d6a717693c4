/*
 * Expands every node of the operating tree list once CheckTreeList has run, and returns null, so
 * it changes no data and adds no undo history.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.基础单价.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.展开")]
    public class ExpandAction : FbfxViewAction
    {
        public ExpandAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
            
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            OperatingTreeList.ExpandAll();
            return null;
        }
    }
}
