/*
 * Handles the command that adds a child row under the focused row of the other-fees tree and
 * records what changed for undo. PerformAction takes the focused node's FyItem, clears its
 * IsCustomHj flag, gets a new child from QTFFyItemAdd, shows the child in the tree and expands the
 * node. When the view's ChangeOtherFxgc flag is set, AddNecessaryItemsIfNecessary adds a matching
 * row to each other fee table of the current unit project, looking for the parent first by BL and
 * then by BH plus MC. All Add mementos from both steps go into one ElementHistoryMementoGroup,
 * which is returned.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;

using 费用编辑.Forms;

namespace 费用编辑.Actions.Derived_Actions
{
	/// <summary>
	/// 其他费，增加子项逻辑
	/// </summary>
    [Cmd("其他费_增加子项")]
    public class 其他费_增加子项 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 其他费_增加子项(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm) { ;}

        /// <summary>
        /// Returns null, with no memento, when no node is focused, the node holds no FyItem, or
        /// QTFFyItemAdd gives back null.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento retHistoryMemento = null;
            List<IMemento> arrMemento = null;

            arrMemento = new List<IMemento>();

            CheckView();

            cxTreeList treeList = (cxTreeList)FyView.OperatingTreeList;
            TreeListNode node = treeList.FocusedNode;
            if (node != null)
            {
                var fyItem = node.Tag as FyItem;
                if (fyItem == null)
                    return retHistoryMemento;

                if(fyItem.IsCustomHj)
                {
                    fyItem.IsCustomHj = false;
                }
                // From here fyItem refers to the new child, not the focused row; the focused row
                // stays reachable through node, which becomes the child's tree parent at
                // AppendObject.
                fyItem = (FyItem)QTFFyItemAdd(workspace, fyItem);
                if (fyItem == null)
                    return retHistoryMemento;
                treeList.AppendObject(node, fyItem);

                // The local child's Add memento goes in first, so it comes before any rows added
                // to other tables in the same group.
                arrMemento.Add(fyItem.GenerateMemento(MementoKind.Add));

                //主界面现有的操作显示不完全，需要手动刷新下。
                treeList.Refresh();

                node.ExpandAll();

                if (FyView.ChangeOtherFxgc)
                {
                    // Called with the newly added child, for the parent lookups in
                    // AddNecessaryItemsIfNecessary to find the right rows.
                    AddNecessaryItemsIfNecessary(fyItem, arrMemento);
                }

                // Only reached when a child was added; the group holds the one local add plus any
                // adds made in other tables.
                retHistoryMemento = new ElementHistoryMementoGroup("工程费用_增加子项", arrMemento);
            }
            else
            {
                return retHistoryMemento;
            }
            
            return retHistoryMemento;
        }

        /// <summary>
        /// 添加子项
        /// 在当前单位工程的其他费用表中同步添加对应的子项。
        /// </summary>
        private void AddNecessaryItemsIfNecessary(FyItem curFyItem, List<IMemento> arrMemento)
        {
            // When this is null, the loop below takes the top-level branch and adds the new row
            // directly to each other table's FyItems.
            var ParentFyItem = curFyItem.ParentAsFyItem();
            // The table that already holds the new child; the loop skips it so the child is not
            // added twice there.
            var fyTableParent = curFyItem.ReversalParent<FyTable>();

            List<FyTable> listFyTables = FyView.GetFyTablesInCurDWGC();
            if (listFyTables != null)
            {
                // Declared and set to null first so the lambda below can call itself, because C#
                // needs the variable assigned before the lambda body can refer to it.
                Func<RaldaZa.QD2013.Model.FyList, Func<RaldaZa.QD2013.Model.FyItem, bool>, RaldaZa.QD2013.Model.FyItem> findItem = null;
                // Depth-first and pre-order: each item is tested before its own FyItems are
                // searched, and the first match ends the whole search; an empty list gives null.
                findItem = (fyList, func) =>
                {
                    FyItem result = null;

                    foreach(var fyItem in fyList)
                    {
                        if(func(fyItem))
                        {
                            result = fyItem;
                            break;
                        }
                        else
                        {
                            result = findItem(fyItem.FyItems, func);
                            if (result != null)
                                break;
                        }
                    }

                    return result;
                };

                // Each other table gets at most one new row per call, placed under the first
                // matching parent found.
                foreach(var fyTable in listFyTables)
                {
                    if(fyTable != fyTableParent)
                    {
                        if(ParentFyItem == null)
                        {
                            var fyItem = fyTable.FyItems.Add();
                            SetFyItemProp(fyItem, fyTable.FyItems, FyView.GetFyTableType(), true);

                            if (fyItem != null)
                            {
                                arrMemento.Add(fyItem.GenerateMemento(MementoKind.Add));
                            }
                        }
                        else
                        {
                            // BL values are compared ignoring case through ToUpper, and only when
                            // both are non-empty, so "a01" matches "A01" but two empty BL values
                            // never match.
                            var findItem2 = findItem(fyTable.FyItems, (fyItem)=>
                            {
                                if (curFyItem != null && !String.IsNullOrEmpty(fyItem.BL)
                                    && !String.IsNullOrEmpty(ParentFyItem.BL)
                                    && fyItem.BL.ToUpper() == ParentFyItem.BL.ToUpper())
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            });
                            if(findItem2 != null)
                            {
                                var fyItem = findItem2.FyItems.Add();
                                // SetFyItemProp gets the table's top-level FyItems and the view's
                                // table type; its Add memento is recorded only when the row is not
                                // null.
                                SetFyItemProp(fyItem, fyTable.FyItems, FyView.GetFyTableType(), true);

                                if (fyItem != null)
                                {
                                    arrMemento.Add(fyItem.GenerateMemento(MementoKind.Add));
                                }
                            }
                            else
                            {
                                // Used when no BL match exists: BH and MC are joined for both
                                // rows, e.g. BH "2" and MC "Fee" give "2Fee", and rows match on
                                // equal strings; one fixed joined value is never matched.
                                var findItem3 = findItem(fyTable.FyItems, (fyItem2) =>
                                {
                                    if (curFyItem != null)
                                    {
                                        string code = String.Format("{0}{1}", fyItem2.BH, fyItem2.MC);
                                        string parentCode = String.Format("{0}{1}", ParentFyItem.BH, ParentFyItem.MC);

                                        if (code == parentCode && code != "金瑞iCost programRoot")
                                        {
                                            return true;
                                        }
                                    }

                                    return false;
                                });
                                // If neither the BL search nor the BH plus MC search finds a
                                // parent in this table, nothing is added to it.
                                if (findItem3 != null)
                                {
                                    var fyItem = findItem3.FyItems.Add();
                                    SetFyItemProp(fyItem, fyTable.FyItems, FyView.GetFyTableType(), true);

                                    if (fyItem != null)
                                    {
                                        arrMemento.Add(fyItem.GenerateMemento(MementoKind.Add));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
