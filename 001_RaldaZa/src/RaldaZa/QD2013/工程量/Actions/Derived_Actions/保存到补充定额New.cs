/*
 * Passes the leaf items selected in the view's tree list to DataProvider.StoreToCustomRationLib,
 * then shows a success or failure message; no undo memento is produced.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.保存到补充定额")]
    public class 保存到补充定额New : 工程量.Actions.NewFbfxViewAction
    {
        public 保存到补充定额New(BillQuantityForm view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            while (true)
            {
                CheckTreeList();
                // Each selected node's Tag is cast to XmItem, so every selected node must carry
                // one; only items passing IsDex with no child XmItems are kept.
                IEnumerable<XmItem> selects = this.View.tlItems.Selection.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(node => (XmItem)node.Tag).Where(xm => xm.IsDex() && xm.XmItems.Count == 0);
                string str;
                // An empty filtered list is still passed on; the message depends only on the
                // returned flag.
                if (new DataProvider().StoreToCustomRationLib(selects.ToList()))
                {
                    str = "保存成功!";
                }
                else str = "保存失败!";
                SysUtils.ShowCxMsg(str, "保存到补充定额");
                // Returning null records no undo history.
                return null;
            }
        }
    }
}
