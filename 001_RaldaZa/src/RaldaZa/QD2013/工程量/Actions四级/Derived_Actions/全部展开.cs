/*
 * Expands every node of the operating tree list at once when the 工程量.全部展开 command runs, and
 * returns no history memento.
 */
using RaldaZa.QD2013.工程量.Actions;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    /// <summary>
    /// 全部展开
    /// </summary>
    [Cmd("工程量.全部展开")]
    public class 全部展开 : NewFbfxViewAction
    {
        public 全部展开(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // OperatingTreeList comes from the base class, and the as cast yields null if that
            // object is not a TreeList.
            TreeList tl = OperatingTreeList as TreeList;
            tl.ExpandAll();
            return null;
        }
    }
}
