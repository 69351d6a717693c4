/*
 * Saves the selected bill items to the custom ration library through DataProvider and reports
 * success or failure with one of two message boxes. No undo history is made.
 */
using System.Linq;
using System.Collections.Generic;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.保存到补充定额")]
    public class 保存到补充定额 : FbfxViewAction {
        public 保存到补充定额(BillQuantityForm view) : base(view) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            CheckTreeList();
            // Only items where IsDex() is true and that have no child XmItems are kept, so parent
            // rows are dropped. Cast<XmItem> throws if any selected node's Tag is of another type.
            List<XmItem> xms = View.tlItems.Selection.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()
                .Select(node => node.Tag).Cast<XmItem>().Where(xm => xm.IsDex() && xm.XmItems.Count == 0).ToList();

            // The boolean result only picks which message is shown; both messages use the same
            // caption string.
            if (new DataProvider().StoreToCustomRationLib(xms)) {
                SysUtils.ShowCxMsg("DRoKddrrpa+lvIrvhsvoEA==".HS2HX7(), "DqJNovqHb9EklFLsvoY8BA==".HS2HX7());
            }
            else {
                SysUtils.ShowCxMsg("QMb0XqYSt5zA4pCRxEY16jmAG1FxDO4pjVpQRVDoIir0XFf+KYx3cA==".HS2HX7(), "DqJNovqHb9EklFLsvoY8BA==".HS2HX7());
            }
            // Nothing is returned for the undo history.
            return null;
        }
    }
}
