/*
 * Sorts the item list by number only when it holds the Dex element type, then refreshes the view.
 * No memento is produced, so the result is always null.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;

    [Cmd("工程量.定额按编号排序")]
    public class 定额按编号排序 : FbfxViewAction
    {
        public 定额按编号排序(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // For other list types, nothing changes.
            if (XmList.XmType != XmElementType.Dex)
            {
                return null;
            }
            XmList.SortByBh();
            this.View.RefreshView(false);
            return null;
        }
    }
}
