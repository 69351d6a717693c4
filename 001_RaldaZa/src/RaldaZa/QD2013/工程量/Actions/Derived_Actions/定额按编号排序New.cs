/*
 * Sorts the current item list by Bh when it holds Dex elements, then refreshes the view. With any
 * other XmType nothing changes, and null is always returned.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Model;
using NPOI.POIFS.FileSystem;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    //定额按编号排序
    [Actions.Cmd("工程量.定额按编号排序")]
    public class 定额按编号排序New : NewFbfxViewAction
    {
        public 定额按编号排序New(BillQuantityForm billQuantityForm)
          : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (true)
            {
                if (this.XmList.XmType == XmElementType.Dex)
                {
                    this.XmList.SortByBh();

                    // The refresh follows the sort, so the grid shows the new order.
                    this.View.RefreshView(false);
                }
            }
            return null;
        }
    }
}
