/*
 * Sorts the current list into input order when it holds quota items, then refreshes the view. For
 * any other list type it changes nothing. Both paths return null.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 定额按输入顺序排序
    /// </summary>
    [Cmd("工程量.定额按编号排序")]
    public class 定额按输入顺序排序 : FbfxViewAction
    {
        public 定额按输入顺序排序(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {


        }


        /// <summary>
        /// 执行方法定额按输入顺序排序
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmList xmList = this.XmList as XmList;
            if (xmList.XmType == XmElementType.Dex)
            {
                xmList.SortByInput();

                // The view is refreshed only after sorting so that the grid shows the new order.
                View.RefreshView(false);
            }

            return null;
        }

    }
}
