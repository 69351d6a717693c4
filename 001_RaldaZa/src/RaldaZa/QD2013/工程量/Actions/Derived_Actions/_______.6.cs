/*
 * Turns the selected quota items of the bill-quantity tree into bill items. Each selected XmItem
 * of quota type yields a new bill item that copies its code, name, unit and quantity. The new item
 * is placed right after the quota's own parent bill in the model and is also added to the tree
 * view. Afterwards the quota items are deleted from the model, the active catalog is recalculated
 * and the view is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 定额项转清单项
    /// </summary>
    [Cmd("工程量.定额项转清单项")]
    public class 定额项转清单项 : FbfxViewAction
    {
        public 定额项转清单项(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmItem qdForm;
            CheckTreeList();
            try
            {
                // Stops with a message unless every selected node's Tag is an XmItem; the finally
                // block still restores focus.
                if (this.OperatingTreeList.GetSelectedNodes(true, false, false).All(x => x.Tag is XmItem) == false)
                {

                    SysUtils.ShowCxMsg("所有的节点必须是清单", "不允许转!");
                    return null;
                }

                // qdeList below is the same list object as elementList, not a copy, so removing
                // non-quota items from it also removes them from elementList, and the later delete
                // touches only quota items.
                var elementList = this.OperatingTreeList.GetSelectedNodes(false, false, false).Select(selectedNode => selectedNode.Tag).OfType<XmItem>().Cast<Element>().ToList();
                //获取清单的定额
                var qdeList = elementList;
                foreach (XmItem qdItem in elementList.ToList())
                {
                    if (qdItem.XmType == XmElementType.Dex)
                    {
                        continue;
                    }

                    // The loop walks a copy, so removing from the list here is safe.
                    qdeList.Remove(qdItem);
                }

                // With no quota items selected, the action returns null and leaves both the model
                // and the tree unchanged.
                if (qdeList.Count == 0)
                {
                    return null;
                }

                // The tree position comes from the focused node's parent, not from each quota
                // item's own bill, so every new node is inserted before that parent's next
                // sibling.
                var firstNode = OperatingTreeList.FocusedNodePlus.ParentNode;
                foreach (XmItem qdeItem in qdeList)
                {
                    // Each new bill item goes after the bill of its own quota item.
                    var qdSourceItem = (XmItem)qdeItem.GetParent();
                    var index = qdSourceItem.IndexInList() + 1;
                    var qdList = qdSourceItem.OwnerAs<XmList>();
                    qdForm = new XmItem();
                    qdForm.BH = qdeItem.BH;
                    qdForm.Name = qdeItem.Name;
                    qdForm.DW = qdeItem.DW;
                    qdForm.SlValue = qdeItem.SL;
                    qdForm.XmType = XmElementType.Qdx;
                    GetNewXmZJFS(qdForm);

                    // An index beyond the list's count falls back to appending at the end.
                    if (index > qdList.Count())
                    {
                        qdList.Add(qdForm);
                    }
                    else
                    {
                        qdList.Insert(index, qdForm);
                    }

                    workspace.Runer.PerformElementAdd(qdForm);
                    qdForm.SetCalcState(false);
                    OperatingTreeList.InsertObject(firstNode.NextNode, qdForm, InsertNodePosition.inpBefore);
                    qdeItem.SetCalcState(false);
                }

                //删除定额节点
                workspace.Runer.PerformElementDelete(elementList);
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.DeleteSelectedNodesPlus();
                View.RefreshData();
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception, so focus
                // always goes back to this tree list.
                FocuseThisList();
            }

            return null;
        }

    }
}
