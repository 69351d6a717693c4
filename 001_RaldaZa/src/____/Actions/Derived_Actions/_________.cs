/*
 * Adds a new child row under the focused node of a fee tree list and returns the change as one
 * undoable group. PerformAction picks where the child goes from the focused node's position and
 * its BL value, initializes it with SetFyItemProp and marks it as not calculated. When
 * FyView.ChangeOtherFxgc is set, add mirrors the new child into every other table in the current
 * set that holds a matching item. Each created item adds one Add memento to a shared list. After
 * that the tree is updated and expanded, and the active catalog is recalculated.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using 费用编辑.Forms;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_增加子项")]
    public class 造价汇总_增加子项 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 造价汇总_增加子项(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // One shared list means a single undo step removes the new child and all of its
            // mirrored copies together.
            List<IMemento> ms = new List<IMemento>();
            CheckView();
            cxTreeList fyitemList = FyView.OperatingTreeList;
            var curNode = (fyitemList as DevExpress.XtraTreeList.TreeList).FocusedNode;
            if (curNode == null)
                throw new System.Exception("请选择要增加子项的对象");

            var curFyItem = curNode.Tag as FyItem;
            if (curFyItem == null)
                throw new System.Exception("请选择要增加子项的对象");

            try
            {
                FyItem cfyItem = null;
                // A root node with BL "GCZH" does not receive the child itself; the new item goes
                // into the table returned by ZjHz() on the active catalog.
                if (curNode.ParentNode == null
                    && curFyItem.BL == "GCZH")
                {
                    cfyItem = (workspace.ActiveCatalog.FyTables.ZjHz()).FyItems.Add();
                }
                else if (curNode.ParentNode == null
                    && curFyItem.BL == "DWGC")
                {
                    // A root node with BL "DWGC" ends the action here, with no item, no tree
                    // change, no recalculation and no memento.
                    return null;
                }
                else
                {
                    cfyItem = curFyItem.FyItems.Add();
                }

                SetFyItemProp(cfyItem, FyView.FyTable.FyItems, FyView.GetFyTableType(), true, "", "");
                // The new item is marked as not calculated, so the recalculation at the end of the
                // try block recomputes it.
                cfyItem.SetCalcState(false);
                ms.Add(cfyItem.GenerateMemento(MementoKind.Add));

                if (FyView.ChangeOtherFxgc)
                    add(curNode.Tag as FyItem, ms);

                // The new row is always attached under the focused node in the view, including in
                // the GCZH case.
                TreeListExtension.AppendObject(fyitemList, curNode, cfyItem);
                curNode.ExpandAll();
                workspace.Calcer.CalcActiveCatalog(false);
            }
            catch (Exception ex) { throw ex; }

            return new ElementHistoryMementoGroup("增加子项", ms);
        }

        private void add(FyItem selectedItem, List<IMemento> ms)
        {
            // The delegate is set to null first so its body can call itself recursively through
            // the variable.
            Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;
            findItem =
                delegate(FyList fyList, Func<FyItem, bool> func)
                {
                    FyItem findItem1 = null;
                    foreach (FyItem item in fyList)
                    {
                        if (func(item))
                        {
                            findItem1 = item;
                            break;
                        }
                        // The search is depth-first: it descends into an item's children before
                        // moving to the next sibling, and it returns the first match in that
                        // order.
                        findItem1 = findItem(item.FyItems, func);
                        if (findItem1 != null) break;
                    }
                    return findItem1;
                };

            FyItem curFyItem = selectedItem;
            FyTable 单位工程 = curFyItem.ReversalParent<FyTable>(false);
            var fyTables = FyView.GetFyTablesInCurDWGC();
            if (fyTables != null && 单位工程 != null)
            {
                foreach (FyTable item in fyTables)
                {
                    // The selected item's own table is skipped, because it already received its
                    // child in PerformAction.
                    if (item != 单位工程)
                    {
                        FyItem find_同上级工程类单位 = null;
                        // The first match is by BL, compared case-insensitively; an empty BL on
                        // either side never matches.
                        find_同上级工程类单位 = findItem(item.FyItems, (fyItem) =>
                        {
                            if (curFyItem == null) return false;
                            else
                            if (string.IsNullOrEmpty(fyItem.BL) || string.IsNullOrEmpty(curFyItem.BL)) return false;
                            else
                                return fyItem.BL.ToUpper() == curFyItem.BL.ToUpper();
                        });

                        if (find_同上级工程类单位 != null)
                        {
                            var n = find_同上级工程类单位.FyItems.Add();
                            SetFyItemProp(n, item.FyItems, FyView.GetFyTableType(), true, "", "");
                            n.SetCalcState(false);
                            ms.Add(n.GenerateMemento(MementoKind.Add));
                        }
                        else
                        {
                            // The fallback match compares the concatenation of BH and MC, so BH
                            // "1" with MC "A" gives the key "1A". An empty key is never accepted.
                            find_同上级工程类单位 = findItem(item.FyItems, (fyItem) =>
                            {
                                if (curFyItem == null) return false;
                                string key = string.Format("{0}{1}", fyItem.BH, fyItem.MC);
                                string curKey = string.Format("{0}{1}", curFyItem.BH, curFyItem.MC);
                                return key == curKey && key != "";
                            });

                            if (find_同上级工程类单位 != null)
                            {
                                // Each other table receives at most one mirrored child.
                                var n = find_同上级工程类单位.FyItems.Add();
                                SetFyItemProp(n, item.FyItems, FyView.GetFyTableType(), true, "", "");
                                n.SetCalcState(false);
                                ms.Add(n.GenerateMemento(MementoKind.Add));
                            }
                        }
                    }
                }
            }
        }
    }
}
