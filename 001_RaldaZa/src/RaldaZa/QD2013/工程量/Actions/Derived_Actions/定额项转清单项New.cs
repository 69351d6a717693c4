/*
 * Runs as the 工程量.定额项转清单项 command, which turns the selected Dex entries into new Qdx entries. It
 * does nothing when JjCommon.IsShModel is set. It aborts with a message if any selected node's Tag
 * is not an XmItem. Each new entry copies BH, Name, DW and SL from its source. It is placed right
 * after the source's parent, both in the parent's owner list and in the tree, and registered
 * through workspace.Runer. After that, the originals are deleted, the active catalog is
 * recalculated and the view is refreshed.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.定额项转清单项")]
    public class 定额项转清单项New : NewFbfxViewAction
    {
        public 定额项转清单项New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (JjCommon.IsShModel)
            {
                return null;
            }
            this.CheckTreeList();
            try
            {
                // 获取选中的节点中为定额项的节点
                List<TreeListNode> selectedNodes = OperatingTreeList.GetSelectedNodes(true, false, false);
                if (!selectedNodes.All(x => x.Tag is XmItem))
                {
                    SysUtils.ShowCxMsg(RaldaZa.QD2013.BillQuantity.BillQuantityForm.ShowErrorMsgWhileSelectNodeHasLinkBefore, "提示");
                    return null;
                }
                List<XmItem> xmItems = OperatingTreeList.GetSelectedNodes(false, false, false).Select(x => x.Tag).OfType<XmItem>().ToList();
                // li is a separate list, so removing non-Dex items from it does not disturb the
                // loop over xmItems.
                List<Element> li = xmItems.Cast<Element>().ToList();
                foreach (XmItem item in xmItems)
                {
                    if (item.XmType != XmElementType.Dex)
                    {
                        li.Remove(item);
                    }
                }
                // Leaves the model untouched if the selection holds no Dex entries.
                if (li.Count == 0)
                {
                    return null;
                }
                foreach (XmItem v in li)
                {
                    // Position and owner list come from each entry's own parent.
                    XmItem xm = (XmItem)v.GetParent();
                    // The new entry goes directly after the parent; for example, a parent at index
                    // 2 gives position 3.
                    int nInsertPos = xm.IndexInList() + 1;
                    XmList xmList = xm.OwnerAs<XmList>();
                    TreeListNode fNode = selectedNodes.First(x => x.Tag == v).ParentNode;
                    XmItem newXmItem = new XmItem();
                    newXmItem.BH = v.BH;
                    newXmItem.Name = v.Name;
                    newXmItem.DW = v.DW;
                    newXmItem.SlValue = v.SL;
                    newXmItem.XmType = XmElementType.Qdx;
                    GetNewXmZJFS(newXmItem);
                    if (nInsertPos <= xmList.Count())
                        xmList.Insert(nInsertPos, newXmItem);
                    else
                        xmList.Add(newXmItem);
                    workspace.Runer.PerformElementAdd(newXmItem);
                    newXmItem.SetCalcState(false);
                    // Inserting before the parent node's next sibling puts the tree node right
                    // after the parent, matching its position in the list.
                    OperatingTreeList.InsertObject(fNode.NextNode, newXmItem, RaldaZa.UIControl.InsertNodePosition.inpBefore);
                    v.SetCalcState(false);
                }


                // The originals are deleted in one batch, only after every copy has been inserted.
                workspace.Runer.PerformElementDelete(li);
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.DeleteSelectedNodesPlus();
                this.View.RefreshData();
            }
            finally
            {
                // Focus returns to this list even after an early return or an exception.
                this.FocuseThisList();
            }
            return null;
        }
    }
}
