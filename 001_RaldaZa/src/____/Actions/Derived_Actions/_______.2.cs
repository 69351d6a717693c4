/*
 * Adds a new fee item next to the focused tree node, or at the top level of the fee table when no
 * node is focused, and places it in the tree with focus. PerformAction collects undo mementos in a
 * list and hands it to SyncTableByTotal, which adds matching items to the other fee tables of the
 * same unit project. The whole list becomes one history group. The sync must run before focus
 * moves, and the recalculation runs before the tree node is appended.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using 费用编辑.Forms;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_增加")]
    public class 造价汇总_增加 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 造价汇总_增加(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        { }

        public override IHistoryMemento PerformAction(RaldaZa.QD2013.IDocumentWorkspace workspace)
        {
            IHistoryMemento memento = null;
            List<IMemento> subMementos = new List<IMemento>();
            this.CheckView();
            cxTreeList iomTree = (cxTreeList)FyView.OperatingTreeList;

            TreeListNode parentNode = iomTree.FocusedNode;

            FyItem curFyItem, newFyItem = null;
            FyTable fyTable = (FyTable)FyView.FyTable;
            // With no fee table, null is returned and nothing is changed or recorded.
            if (fyTable == null)
                return memento;

            if (parentNode != null)
            {
                curFyItem = parentNode.Tag as FyItem;
                // A focused node whose Tag is not an FyItem stops the action here, before anything
                // has been added.
                if (curFyItem == null)
                    throw new Exception("没有选择对象，不能进行指定操作！");

                // The item is added to the list that owns the focused item, so the new item is its
                // sibling rather than its child.
                newFyItem = curFyItem.OwnerAs<FyList>().Add();
            }
            else
            {
                newFyItem = fyTable.FyItems.Add();
            }
            newFyItem.SetCalcState(false);
            SetFyItemProp(newFyItem, fyTable.FyItems, FyView.GetFyTableType());
            subMementos.Add(newFyItem.GenerateMemento(MementoKind.Add));

            // Syncing happens only for a focused node. FocusedNode still points at the original
            // item here, because focus moves to the new node further down.
            if (FyView.ChangeOtherFxgc && parentNode != null)
                SyncTableByTotal(iomTree.FocusedNode.Tag as FyItem, subMementos);

            //重新计算一次
            ICalcer calcer = workspace.Calcer as ICalcer;
            calcer.CalcActiveCatalog(false);

            // Appending under the focused node's parent, or under the root when nothing was
            // focused, matches the sibling placement of the model item.
            TreeListNode newNode = (TreeListNode)TreeListExtension.AppendObject(iomTree, parentNode == null ? null : parentNode.ParentNode, newFyItem);
            if (parentNode != null)
                parentNode.Selected = false;
            newNode.Selected = true;
            iomTree.FocusedNode = newNode;

            // Grouping every sub-memento means one undo removes the local item and all items
            // copied into other tables.
            memento = new ElementHistoryMementoGroup("添加单位工程节点", subMementos);
            return memento;
        }

        /// <summary>
        /// For each other table, an item is added at the top level if the current item has no
        /// parent item. Otherwise it goes under the first item matching the parent, by BL and then
        /// by BH plus MC. If neither matches, that table gets nothing.
        /// </summary>
        void SyncTableByTotal(FyItem currentFyItem, List<IMemento> subMementos)
        {
            var curFyItem = currentFyItem;
            var ParentFyItem = curFyItem.ParentAsFyItem();
            var fyTableInCurFx = curFyItem.ReversalParent<FyTable>(false);

            List<FyTable> allFyTables = FyView.GetFyTablesInCurDWGC();
            // If the table list or the current item's own table is null, no table is synced.
            if (allFyTables != null && fyTableInCurFx != null)
            {
                foreach (FyTable fyTb in allFyTables)
                {
                    //首先排除当前分项工程
                    if (fyTb != fyTableInCurFx)
                    {
                        // A current item without a parent FyItem is treated as a first-level
                        // entry.
                        if (ParentFyItem == null)
                        {
                            //直接当成是分类1项来操作
                            var newFyItem = fyTb.FyItems.Add();
                            SetFyItemProp(newFyItem, fyTb.FyItems, FyView.GetFyTableType());
                            newFyItem.SetCalcState(false);
                            subMementos.Add(newFyItem.GenerateMemento(MementoKind.Add));
                        }
                        else
                        {
                            //step1:先获取一份BL相同的项，如果有则直接选择这个添加，动作到此结束，不往下转
                            Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;
                            // findItem is declared null first so the lambda can call itself. It
                            // searches depth-first, checking an item and then its descendants
                            // before moving to the next sibling, and returns the first match or
                            // null.
                            findItem = (fyList, func) =>
                            {
                                FyItem findedItem = null;
                                foreach (FyItem item in fyList)
                                {
                                    if (func(item))
                                    {
                                        findedItem = item;
                                        break;
                                    }
                                    else
                                    {
                                        findedItem = findItem(item.FyItems, func);
                                        if (findedItem != null)
                                            break;
                                    }
                                }
                                return findedItem;
                            };
                            FyItem item2Add = null;
                            item2Add = findItem(fyTb.FyItems, fyItem =>
                            {
                                // The comparison ignores case, so "a1" matches "A1". An empty BL
                                // on either side never matches.
                                if (curFyItem != null && !string.IsNullOrEmpty(fyItem.BL) && !string.IsNullOrEmpty(ParentFyItem.BL)
                                    && fyItem.BL.ToUpper() == ParentFyItem.BL.ToUpper())
                                    return true;
                                else
                                    return false;
                            });
                            //如果找到添加在同BL项的节点下
                            if (item2Add != null)
                            {
                                var newFyItem = item2Add.FyItems.Add();
                                // Even for a nested addition, the target table's root item list is
                                // passed to SetFyItemProp.
                                SetFyItemProp(newFyItem, fyTb.FyItems, FyView.GetFyTableType());
                                newFyItem.SetCalcState(true);
                                subMementos.Add(newFyItem.GenerateMemento(MementoKind.Add));
                            }
                            else
                            {
                                //如果没有BL相同的，则判断BH编码如果相同，则添加在相应的BH项的下面
                                //比较编号编码
                                item2Add = findItem(fyTb.FyItems, fyItem =>
                                {
                                    if (curFyItem == null)
                                        return false;
                                    // BH and MC are joined with no separator, so BH "01" with MC
                                    // "A" gives "01A". The resulting strings must be equal.
                                    string itemKey = string.Format("{0}{1}", fyItem.BH, fyItem.MC);
                                    string parentKey = string.Format("{0}{1}", ParentFyItem.BH, ParentFyItem.MC);
                                    // Items whose BH and MC are both empty give an empty key and
                                    // are never chosen.
                                    return itemKey == parentKey && itemKey != string.Empty;
                                });
                                if (item2Add != null)
                                {
                                    // 添加到相对应的位置
                                    var newFyItem = item2Add.FyItems.Add();
                                    SetFyItemProp(newFyItem, fyTb.FyItems, FyView.GetFyTableType());
                                    newFyItem.SetCalcState(false);
                                    subMementos.Add(newFyItem.GenerateMemento(MementoKind.Add));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
