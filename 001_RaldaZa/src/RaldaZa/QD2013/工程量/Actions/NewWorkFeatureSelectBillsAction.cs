/*
 * Copies the work features of the focused bill item onto bill items the user checks in a filter
 * dialog, recording undo snapshots for each change. PerformAction runs only for one pricing type
 * and resolves the source bill from the tree focus. Inside a memento monitor it clears each
 * target's text and feature rows, then copies either the source's text or its rows. The monitor
 * gathers the snapshots passed to MementoMonitorVistor.Notify, and one history entry is returned
 * for the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.工作特征;

namespace RaldaZa.QD2013.工程量.Actions
{
    /// <summary>
    /// 新工作特征筛选清单
    /// </summary>
    [Cmd("新工作特征.筛选清单")]
    class NewWorkFeatureSelectBillsAction : NewFbfxViewAction
    {
        public NewWorkFeatureSelectBillsAction(BillQuantityForm v) : base(v) { }

        /// <summary>
        /// Returns the focused node's item when it is a bill item, otherwise its parent, so
        /// focusing a child row of a bill still picks that bill.
        /// </summary>
        private XmItem GetSelectedQdItem()
        {
            XmItem item = (XmItem)OperatingTreeList.FocusedNode.Tag;
            if (item.XmType == XmElementType.Qdx)
                return item;
            return (XmItem)item.ParentXm;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace work)
        {
            // For any other pricing type nothing is done and null is returned, so no history entry
            // is recorded.
            if (work.Document.GcInfo.JJLX != DeHelper.JJLXJJJS)
            {
                return null;
            }

            XmItem selItem = GetSelectedQdItem();

            using (清单筛选 frm = new 清单筛选())
            {
                frm.WorkSpace = work;
                frm.Init(selItem, this.View.XmListType);

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    List<XmItem> items = frm.GetCheckedItems();
                    using (GenAndSetMementoMonitor mementoMoitor = new GenAndSetMementoMonitor())
                    {
                        if (items.Count > 0)
                        {
                            foreach (var item in items)
                            {
                                // Each snapshot is taken before the matching change below, so undo
                                // can restore the old text and the deleted rows.
                                MementoMonitorVistor.Notify(() => ((Element)item.XmTz).GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                ((XmTz)item.XmTz).Text = "";
                                MementoMonitorVistor.Notify(() => ((XmTz)item.XmTz).XmTzItems.Select(x => x.GenerateMemento(MementoKind.Delete, new string[0])).Reverse().ToList());
                                ((XmTz)item.XmTz).XmTzItems.Clear();
                                // The source's mode decides what is copied; in text mode the text
                                // cleared above is replaced by the source text.
                                if (((XmTz)selItem.XmTz).UseText)
                                {
                                    ((XmTz)item.XmTz).UseText = true;
                                    ((XmTz)item.XmTz).Text = ((XmTz)selItem.XmTz).Text;
                                }
                                else
                                {
                                    item.XmTz.UseText = false;
                                    foreach (var tzItem in ((XmTz)selItem.XmTz).XmTzItems)
                                    {
                                        XmTzItem addedTzItem = ((XmTz)item.XmTz).XmTzItems.Add();
                                        addedTzItem.MC = tzItem.MC;
                                        addedTzItem.Value = tzItem.Value;
                                        //因为筛选了多个，所以每次都将新添加的特征快照起来
                                        MementoMonitorVistor.Notify(() => addedTzItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                    }
                                }
                                
                            }
                        }
                        // Returned whenever the dialog ends with Yes, even when no item was
                        // checked.
                        return new MementoMonitorHistory("批量筛选清单");
                    }
                }
            }

            return null;
        }
    }
}
