/*
 * Inserts a new blank fee item just before the focused item in the current fee table, and then
 * before the matching item in each other fee table that `FyView.GetFyTablesInCurDWGC` returns. In
 * the other tables, a match is first sought by the `BL` value, ignoring case. If no `BL` match
 * exists, the concatenated `BH`+`MC` text is used instead. Each insertion adds an `Add` memento to
 * one list, and that list becomes a single `ElementHistoryMementoGroup`. After the model changes
 * and the active catalog is recalculated, the tree list gets the matching node and focus moves to
 * it.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 费用编辑.Actions.Derived_Actions
{
    /// <summary>
    /// 造价汇总_插入到所有分项
    /// </summary>
    [Cmd("造价汇总_插入到所以分项")]
    public class 造价汇总_插入到所有分项 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 造价汇总_插入到所有分项(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos = null;

            mementos = new List<IMemento>();

            CheckView();

            // The focused tree node is the insertion anchor, and its `Tag` must carry the `FyItem`
            // it displays; otherwise one of the exceptions below stops the action before anything
            // is changed.
            var activeTreeList = FyView.OperatingTreeList;
            TreeListNode activeNode = activeTreeList.FocusedNode;
            if (activeNode == null)
            {
                throw new Exception("请选择要插入的分项");
            }

            FyItem anchorNode = activeNode.Tag as FyItem;
            if (anchorNode==null)
            {
                throw new Exception("锚点元素为空");
            }

            FyItem newFyItem=new FyItem();

            try
            {
                FyList curFyList = FyView.FyTable.FyItems;
                // A node with a parent sits in a nested list, so the item goes into the anchor's
                // owning list. A root node's item goes into the table's top-level list. In both
                // cases, inserting at the anchor's own index pushes the anchor down one place, so
                // the new item lands directly before it.
                if (activeNode.ParentNode!=null)
                {
                    anchorNode.OwnerAs<FyList>().Insert(anchorNode.IndexInList(), newFyItem);
                }
                else
                {
                    curFyList.Insert(anchorNode.IndexInList(), newFyItem);
                }
                // `curFyList` is the top-level list even when the item was inserted into a nested
                // list.
                SetFyItemProp(newFyItem, curFyList, FyView.GetFyTableType(), true,"", "");
                newFyItem.SetCalcState(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The memento is taken after insertion and property setup, so it records the item in
            // its final place.
            mementos.Add(newFyItem.GenerateMemento(MementoKind.Add));

            插入到所有类似工程中(activeNode.Tag as FyItem, mementos);

            // Recalculation runs once, after every table has received its new item, and before the
            // tree is updated.
            workspace.Calcer.CalcActiveCatalog(false);

            // The node is inserted before the active node, mirroring the model insertion so the
            // tree and the list stay in the same order.
            TreeListNode newNode = activeTreeList.InsertObject(activeNode, newFyItem, InsertNodePosition.inpBefore);

            activeNode.Selected = false;

            newNode.Selected = true;

            activeTreeList.FocusedNode = newNode;

            return new ElementHistoryMementoGroup("造价汇总_插入到所有分项", mementos);
        }

        private void 插入到所有类似工程中(FyItem curFyItem, List<IMemento> mementos)
        {
            // The table holding the anchor is found here so the loop can skip it; that table
            // already received its item above.
            var curTable = curFyItem.ReversalParent<FyTable>(false);
            var tables = FyView.GetFyTablesInCurDWGC();

            if (tables != null && curTable != null)
            {
                foreach (var table in tables)
                {
                    if (table != curTable)
                    {
                        // The variable is declared as null before the lambda is assigned so that
                        // the lambda can call itself recursively. The search is depth-first and
                        // pre-order: each element is tested before its children, and the first hit
                        // ends the whole search.
                        Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;

                        findItem = (fyList, func) =>
                        {
                            FyItem getedFyItem = null;

                            foreach (var element in fyList)
                            {
                                if (func(element))
                                {
                                    getedFyItem = element;
                                    break;
                                }
                                else
                                {
                                    getedFyItem = findItem(element.FyItems, func);

                                    if (getedFyItem != null)
                                    {
                                        break;
                                    }
                                }
                            }

                            return getedFyItem;
                        };

                        FyItem anchorItem = null;

                        anchorItem = findItem(table.FyItems, (fyItem) =>
                        {
                            bool find = false;

                            if (curFyItem == null)
                            {
                                find = false;
                            }
                            else if (!string.IsNullOrEmpty(fyItem.BL) && !string.IsNullOrEmpty(curFyItem.BL) && fyItem.BL.ToUpper() == curFyItem.BL.ToUpper())
                            {
                                find = true;
                            }

                            return find;
                        });

                        // Only the first matching item in a table receives a new sibling before
                        // it, so each other table gets at most one insertion.
                        if (anchorItem != null)
                        {
                            FyItem newChildItem = new FyItem();
                            anchorItem.OwnerAs<FyList>().Insert(anchorItem.IndexInList(), newChildItem);

                            SetFyItemProp(newChildItem, table.FyItems, FyView.GetFyTableType(), true, "", "");
                            newChildItem.SetCalcState(false);

                            mementos.Add(newChildItem.GenerateMemento(MementoKind.Add));
                        }
                        else
                        {
                            // This fallback runs only when no `BL` match exists in the table. When
                            // neither rule matches, the table is left unchanged.
                            anchorItem = findItem(table.FyItems, (fyItem) =>
                            {
                                bool find = false;

                                if (curFyItem == null)
                                {
                                    find = false;
                                }
                                else
                                {
                                    string itemKey = string.Format("{0}{1}", fyItem.BH, fyItem.MC);
                                    string curKey = string.Format("{0}{1}", curFyItem.BH, curFyItem.MC);

                                    // The empty-string check stops items with blank `BH` and `MC`
                                    // from matching one another. For example, `BH` "1" and `MC`
                                    // "人工费" give the key "1人工费".
                                    if (itemKey == curKey && itemKey != "")
                                    {
                                        find = true;
                                    }
                                }

                                return find;
                            });

                            if (anchorItem != null)
                            {
                                FyItem newChildItem = new FyItem();
                                anchorItem.OwnerAs<FyList>().Insert(anchorItem.IndexInList(), newChildItem);

                                SetFyItemProp(newChildItem, table.FyItems, FyView.GetFyTableType(), true, "", "");
                                newChildItem.SetCalcState(false);

                                mementos.Add(newChildItem.GenerateMemento(MementoKind.Add));
                            }
                        }
                    }
                }
            }
        }
    }
}
