/*
 * Merges duplicate quota items in the bill-quantity tree, adding their quantities together and
 * deleting the extras. PerformAction walks the items tagged on the tree's root nodes. For a bill
 * item it merges identical children in its child list. For any other item it folds every matching
 * root item into it, and then folds that item's children too. Each change is recorded in one
 * memento monitor before it is made, and the monitor becomes a single undo group. Two items count
 * as the same when their BH, MC, DW and DJ all match.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.合并定额项")]
    public class 合并定额项New : NewFbfxViewAction
    {
        public 合并定额项New(BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // In this mode the command does nothing and records no history.
            if (JjCommon.IsShModel)
            {
                return null;
            }
            CheckTreeList();

            // Only items of the root nodes are collected; the tags of child nodes are not visited
            // here.
            var xmlist = OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().ToList();
            using (GenAndSetMementoMonitor sqMonitor = new GenAndSetMementoMonitor())
            {
                for (int i = 0; i < xmlist.Count; i++)
                {
                    XmItem item = xmlist[i];
                    if (item.IsQdx())//当前选中是清单项
                    {
                        //合并清单项下相同的定额
                        MergeSameDE((XmList)item.XmItems, sqMonitor);
                    }
                    else
                    {
                        // Scans from the end so that removing xmlist[j] does not shift the entries
                        // this loop has yet to visit.
                        for (int j = xmlist.Count - 1; j >= 0; j--)
                        {
                            //要合并后要移除的定额的数据
                            XmItem removeDE = xmlist[j];

                            //如果是当前选中定额不处理
                            if (removeDE == item) continue;

                            if (!IsSameDXmItem(item, removeDE)) continue;

                            //对匹配的定额数量进行合并
                            MergeExistDE(item, removeDE, sqMonitor);

                            //合并之后移除掉另外一个定额项
                            xmlist.Remove(removeDE);
                            // The delete memento is captured before RemoveThis, so undo can
                            // restore the item.
                            sqMonitor.Add(removeDE.GenerateMemento(MementoKind.Delete));
                            removeDE.SetCalcState(false);
                            removeDE.RemoveThis();
                        }
                    }
                }

                // Nothing was merged, so there is no recalculation, refresh or history entry.
                if (sqMonitor.Count <= 0)
                {
                    return null;
                }

                // Recalculates once after all the merges rather than after each one.
                workspace.Calcer.CalcActiveCatalog(false);
                View.RefreshData();

                ElementHistoryMementoGroup hg = new ElementHistoryMementoGroup("合并后定额项", sqMonitor);
                return hg;
            }
        }

        /// <summary>
        /// DEItem合并
        /// </summary>
        private void MergeExistDE(XmItem mergeDeItem, XmItem deItem, GenAndSetMementoMonitor sqMonitor)
        {
            // Only a positive quantity is added. A zero or negative one leaves mergeDeItem
            // unchanged and records no memento, but the children are still merged below.
            if (deItem.SL > 0)
            {
                sqMonitor.Add(mergeDeItem.GenerateMemento(MementoKind.ChangedPropValue));
                mergeDeItem.SlExp = (mergeDeItem.SL + deItem.SL).ToString();
                mergeDeItem.SetCalcState(false);
            }

            // Child duplicates are collapsed first, so each quantity from deItem's children is
            // added to one surviving child per match.
            MergeSameDE((XmList)mergeDeItem.XmItems, sqMonitor);
            UpgradeFbfxSL((XmList)mergeDeItem.XmItems, (XmList)deItem.XmItems, sqMonitor);
        }

        /// <summary>
        /// 合并同一列表中相同的定额项
        /// </summary>
        private void MergeSameDE(XmList deitems, GenAndSetMementoMonitor sqMonitor)
        {
            for (int i = 0; i < deitems.Count; i++)
            {
                XmItem deItem = deitems[i];
                for (int j = deitems.Count - 1; j >= 0; j--)
                {
                    XmItem removeDE = deitems[j];

                    //如果是当前选中定额不处理
                    if (removeDE == deItem) continue;

                    if (!IsSameDXmItem(deItem, removeDE)) continue;

                    //对匹配的定额数量进行合并
                    MergeSL(deItem, removeDE, sqMonitor);

                    //合并之后移除掉另外一个定额项
                    sqMonitor.Add(removeDE.GenerateMemento(MementoKind.Delete));
                    removeDE.SetCalcState(false);
                    removeDE.RemoveThis();
                }
            }
        }

        /// <summary>
        /// Adds the quantity of each child in defItems to every child in deitems that matches it.
        /// If defItems holds two matching children, both are added.
        /// </summary>
        private void UpgradeFbfxSL(XmList deitems, XmList defItems, GenAndSetMementoMonitor sqMonitor)
        {
            for (int i = 0; i < deitems.Count; i++)
            {
                XmItem removeDE = deitems[i];
                for (int j = 0; j < defItems.Count; j++)
                {
                    XmItem removeDE1 = defItems[j];

                    //找到相同定额项的数量
                    if (IsSameDXmItem(removeDE, removeDE1))
                    {
                        //对匹配的定额数量进行合并
                        MergeSL(removeDE, removeDE1, sqMonitor);
                    }
                }
            }
        }

        /// <summary>
        /// 合并定额项的数量
        /// </summary>
        private void MergeSL(XmItem mergeDeItem, XmItem deItem, GenAndSetMementoMonitor sqMonitor)
        {
            // A zero or negative quantity is skipped.
            if (deItem.SL <= 0) return;

            sqMonitor.Add(mergeDeItem.GenerateMemento(MementoKind.ChangedPropValue));
            // The sum is stored as an expression string, for example 3 + 2.5 gives "5.5".
            mergeDeItem.SlExp = (mergeDeItem.SL + deItem.SL).ToString();
            mergeDeItem.SetCalcState(false);
        }

        /// <summary>
        /// 判断两个定额分部分项项是不是同一种
        /// </summary>
        private bool IsSameDXmItem(XmItem deItem, XmItem deItem1)
        {
            // A null item never matches, not even another null.
            if (deItem == null || deItem1 == null) return false;

            // A null BH, MC or DW counts as an empty string, so null and "" match.
            var bhStr = (deItem1.BH != null ? deItem1.BH : string.Empty);
            var deNoStr = (deItem.BH != null ? deItem.BH : string.Empty);

            var gcmcStr = (deItem1.MC != null ? deItem1.MC : string.Empty);
            var deGCMcStr = (deItem.MC != null ? deItem.MC : string.Empty);

            var descStr = (deItem1.DW != null ? deItem1.DW : string.Empty);
            var deDescStr = (deItem.DW != null ? deItem.DW : string.Empty);

            var dj = deItem.DJ;
            var djj = deItem1.DJ;

            // Every field must match. For example, the same BH, MC and DW with DJ 10 and 12 are
            // not merged.
            return bhStr == deNoStr && gcmcStr == deGCMcStr && descStr == deDescStr && dj == djj;
        }
    }
}
