/*
 * Merges duplicate bill items in the active tree list into one item and deletes the duplicates,
 * recording each step for undo. PerformAction pairs top-level Qdx items that share original code,
 * name, unit and pricing method. For each pair it adds the second item's quantity to the first,
 * folds the second's child rows into the first, then deletes the second. Child rows match on code,
 * name, unit and unit price: matching rows have their quantities summed, and unmatched rows are
 * copied across. Each merge, copy and deletion adds a memento to one shared
 * GenAndSetMementoMonitor, which becomes the returned undo group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;
using DevExpress.XtraGrid.Views.Base;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 功能：合并清单项
    /// 父功能：工程量编制-》插入类（合并清单项）
    /// </summary>
    [Cmd("工程量.合并清单项")]
    public class 合并清单项New : NewFbfxViewAction
    {
        public 合并清单项New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Returning null yields no undo entry, so the command does nothing in the Sh model or
            // for any project type other than "市政".
            if (JjCommon.IsShModel || workspace.Document.GcInfo.JJLX != "市政")
                return null;
            CheckTreeList();

            // Only the tree's Nodes collection is read, so candidates are its top-level rows whose
            // Tag is a Qdx XmItem.
            var itemList = OperatingTreeList.Nodes.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().Where(x => x.XmType == Model.XmElementType.Qdx).ToList();
            using (GenAndSetMementoMonitor genMonitor = new GenAndSetMementoMonitor())
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    XmItem item = itemList[i];

                    // The inner loop runs backwards so that removing itemNext does not shift the
                    // items still to be visited. For example, with [A, B, A'] where A' matches A:
                    // at i = 0, j = 2 merges A' into A and removes it, leaving [A, B].
                    int nextIndex = itemList.Count - 1;
                    for (int j = nextIndex; j >= 0; j--)
                    {
                        XmItem itemNext = itemList[j];
                        if (item != itemNext && this.ItemIsIntegratedXmItem(item, itemNext))
                        {
                            MergeItemTree(item, itemNext, genMonitor);
                            // Taking the merged item out of itemList stops later outer passes from
                            // visiting it or merging anything into it.
                            itemList.Remove(itemNext);
                            genMonitor.Add(itemNext.GenerateMemento(MementoKind.Delete));
                            itemNext.SetCalcState(false);
                            itemNext.RemoveThis();
                        }
                    }
                }

                // An empty monitor means nothing matched, so no empty undo group is created and no
                // recalculation runs.
                if (genMonitor.Count <= 0)
                    return null;

                // A single recalculation after all merges covers every item marked by
                // SetCalcState(false).
                workspace.Calcer.CalcActiveCatalog(false);
                View.RefreshData();

                return new ElementHistoryMementoGroup("合并清单子项", genMonitor);
            }
        }

        /// <summary>
        /// 判断项目是否满足合并条件
        /// </summary>
        private bool ItemIsIntegratedXmItem(XmItem a, XmItem b)
        {
            if (a == null || b == null)
                return false;

            // A missing BH counts as an empty code, so two items without codes can still match on
            // their other fields.
            string ybh1 = a.BH != null ? a.GetYbh() : string.Empty;
            string ybh2 = b.BH != null ? b.GetYbh() : string.Empty;

            //名称
            string mc1 = a.MC != null ? a.MC : string.Empty;
            string mc2 = b.MC != null ? b.MC : string.Empty;

            //计量单位
            string dw1 = a.DW != null ? a.DW : string.Empty;
            string dw2 = b.DW != null ? b.DW : string.Empty;

            XmZjfs zj1 = a.ZJFS;
            XmZjfs zj2 = b.ZJFS;

            return ybh1 == ybh2 && mc1 == mc2 && dw1 == dw2 && zj1 == zj2;
        }

        /// <summary>
        /// 判断子项是否满足合并条件
        /// </summary>
        private bool ChildItemIsIntegrated(XmItem a, XmItem b)
        {
            if (a == null || b == null)
                return false;

            //编号
            string bh1 = a.BH != null ? a.BH : string.Empty;
            string bh2 = b.BH != null ? b.BH : string.Empty;

            //名称
            string mc1 = a.MC != null ? a.MC : string.Empty;
            string mc2 = b.MC != null ? b.MC : string.Empty;

            //计量单位
            string dw1 = a.DW != null ? a.DW : string.Empty;
            string dw2 = b.DW != null ? b.DW : string.Empty;

            //单价
            double dj1 = a.DJ;
            double dj2 = b.DJ;

            // DJ is compared with exact double equality, so prices that differ only by rounding
            // stay as separate rows.
            return bh1 == bh2 && mc1 == mc2 && dw1 == dw2 && dj1 == dj2;
        }

        /// <summary>
        /// 合并清单子项
        /// </summary>
        private void MergeItemTree(XmItem a, XmItem b, GenAndSetMementoMonitor genMonitor)
        {
            // Only a positive b.SL is added, and the sum is written to the expression as text. For
            // example, a.SL 3 and b.SL 2 give SlExp "5".
            if (b.SL > 0)
            {
                genMonitor.Add(a.GenerateMemento(MementoKind.ChangedPropValue));
                a.SlExp = (a.SL + b.SL).ToString();
                a.SetCalcState(false);
            }

            //先合并自身子项中的相同项
            MergeSameItems(a.XmItems, genMonitor);
            //处理组价行|清单行
            mergeItemList(a.XmItems, b.XmItems, genMonitor);
        }

        /// <summary>
        /// 合并同一列表中的相同子项
        /// </summary>
        private void MergeSameItems(XmList list, GenAndSetMementoMonitor genMonitor)
        {
            for (int i = 0; i < list.Count; i++)
            {
                XmItem item = list[i];

                int nextIndex = list.Count - 1;
                for (int j = nextIndex; j >= 0; j--)
                {
                    XmItem itemNext = list[j];
                    if (item != itemNext && this.ChildItemIsIntegrated(item, itemNext))
                    {
                        MergeQuantity(item, itemNext, genMonitor);
                        genMonitor.Add(itemNext.GenerateMemento(MementoKind.Delete));
                        itemNext.SetCalcState(false);
                        itemNext.RemoveThis();
                    }
                }
            }
        }

        /// <summary>
        /// 合并清单子项
        /// </summary>
        private void mergeItemList(XmList a, XmList b, GenAndSetMementoMonitor genMonitor)
        {
            for (int i = 0; i < b.Count; i++)
            {
                XmItem itemB = b[i];
                //查找有没有相同项
                XmItem itemA = a.FirstOrDefault(x => ChildItemIsIntegrated(x, itemB));
                if (itemA != null) //存在相同的项目节点
                {
                    //增加工程量
                    MergeQuantity(itemA, itemB, genMonitor);
                }
                else //不存在相同项
                {
                    //复制b中的节点
                    XmItem NewItem = itemB.Copy(null) as XmItem;
                    if (NewItem != null)
                    {
                        a.Add(NewItem);
                        NewItem.SetCalcState(false);
                        genMonitor.Add(NewItem.GenerateMemento(MementoKind.Add));
                    }
                }
            }
        }

        /// <summary>
        /// 设置工程量表达式 将被合并项目的工程量 汇总到目标项 （a.SL + b.SL）
        /// </summary>
        private void MergeQuantity(XmItem a, XmItem b, GenAndSetMementoMonitor genMonitor)
        {
            // A zero, negative or NaN quantity adds nothing and records no memento.
            if (!(b.SL > 0))
                return;

            genMonitor.Add(a.GenerateMemento(MementoKind.ChangedPropValue));
            a.SlExp = (a.SL + b.SL).ToString();
            a.SetCalcState(false);
        }
    }
}
