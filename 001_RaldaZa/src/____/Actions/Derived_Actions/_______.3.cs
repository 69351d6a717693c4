/*
 * A command that inserts a new FyItem directly above the focused tree node's item in that item's
 * owning list. It then fills in the item's properties and marks it as not calculated. If
 * FyView.ChangeOtherFxgc is set, it repeats the insertion in the other fee tables of the current
 * DWGC. It then recalculates the active catalog and adds a matching tree node, which takes
 * selection and focus. Every added item's memento is collected into one
 * ElementHistoryMementoGroup, which the command returns.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using 费用编辑.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_插入")]
    public class 造价汇总_插入 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 造价汇总_插入(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
            
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Stays null if the fee table or its item list is missing, so no history entry is
            // produced.
            IHistoryMemento cmdHistory = null;
            List<IMemento> mementoList = new List<IMemento>() ;
            // Runs before FyView is read, because every later step depends on it.
            CheckView();
            RaldaZa.UIControl.cxTreeList curCtrl = (RaldaZa.UIControl.cxTreeList)FyView.OperatingTreeList;
            DevExpress.XtraTreeList.Nodes.TreeListNode curNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)curCtrl.FocusedNode;
            // A focused node is required, since the insert position comes from it.
            if (curNode == null) throw new Exception("860");

            // The node's Tag must carry the FyItem that anchors the insertion.
            FyItem curFyItem = curNode.Tag as FyItem;
            if (curFyItem == null) throw new Exception("861");

            FyItem newItem = new FyItem();

            {
                try
                {
                    // This return happens before any list is changed, so nothing is inserted and
                    // null comes back.
                    if (FyView.FyTable == null || FyView.FyTable.FyItems == null)
                    {
                        return cmdHistory;
                    }
                    FyList fyList = (FyList)FyView.FyTable.FyItems;
                    // Inserting at curFyItem's own index pushes it down one place. For example, if
                    // curFyItem is at index 3, newItem goes to 3 and curFyItem moves to 4. This
                    // matches the inpBefore tree insertion below.
                    curFyItem.OwnerAs<FyList>().Insert(curFyItem.IndexInList(), newItem);
                    // Receives the table's top-level list even when newItem sits in a nested list.
                    SetFyItemProp(newItem, fyList, FyView.GetFyTableType(), true, "", "");
                    newItem.SetCalcState(false);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The primary insertion's memento goes first, ahead of any from the synced tables.
                mementoList.Add(newItem.GenerateMemento(MementoKind.Add));

                if (FyView.ChangeOtherFxgc)
                {
                    SyncOtherFyTables(curFyItem, mementoList);
                }

                // Runs after all insertions, including synced ones, and before the tree node is
                // created.
                workspace.Calcer.CalcActiveCatalog(false);

                // Places the node before curNode so the tree matches the data order set at the
                // Insert call above.
                DevExpress.XtraTreeList.Nodes.TreeListNode newNode = (DevExpress.XtraTreeList.Nodes.TreeListNode) curCtrl.InsertObject(curNode, newItem, RaldaZa.UIControl.InsertNodePosition.inpBefore);
                curNode.Selected = false;

                newNode.Selected = true;
                curCtrl.FocusedNode = newNode;
                // Wraps every collected memento, primary and synced, into a single group.
                cmdHistory = new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("787", mementoList);
            }
            return cmdHistory;
        }

        /// <summary>
        /// 同步单项工程
        /// </summary>
        /// <param name="curFyItem"></param>
        /// <param name="mementoList"></param>
        private void SyncOtherFyTables(FyItem curFyItem, List<IMemento> mementoList)
        {
            // If curFyItem has no FyTable ancestor, nothing is synced.
            FyTable curTable = curFyItem.ReversalParent<FyTable>(false);
            List<FyTable> dwgcTables = FyView.GetFyTablesInCurDWGC();
            if (dwgcTables != null && curTable != null)
            {
                foreach (FyTable item in dwgcTables)
                {
                    // Compares by reference, so only the source table is skipped.
                    if(item != curTable)
                    {
                        
                        // Declared null first so the lambda can call itself recursively.
                        Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;
                        findItem = (fyList, func) =>
                        {
                            FyItem retval = null;
                            // Searches depth-first. It tests each item, then its whole subtree,
                            // before the next sibling, and the first match wins.
                            foreach (var subItem in fyList)
                            {
                                if (func(subItem))
                                {
                                    retval = subItem;
                                    break;
                                }
                                else
                                {
                                    retval = findItem(subItem.FyItems, func);
                                    if (retval != null)
                                    {
                                        break;
                                    }

                                }
                            }
                            return retval;
                        };
                        //确定同步后的位置
                        FyItem sameItem = findItem(item.FyItems, fyItem =>
                        {
                            if (curFyItem == null)
                            {
                                return false;
                            }
                            //确定编号无内容
                            if (string.IsNullOrEmpty(fyItem.BL))
                            {
                                return false;
                            }
                            if (string.IsNullOrEmpty(curFyItem.BL))
                            {
                                return false;
                            }
                            //确定编号相同
                            if (fyItem.BL.ToUpper() != curFyItem.BL.ToUpper())
                            {
                                // Both BL values are upper-cased, so "ab" matches "AB". An empty
                                // BL on either side was already rejected.
                                return false;
                            }
                            return true;
                        });
                        if (sameItem != null)
                        {
                            FyItem newFyItem = new FyItem();
                            // As with the primary insert, the new item lands directly above the
                            // matched item.
                            sameItem.OwnerAs<FyList>().Insert(sameItem.IndexInList(), newFyItem);
                            // Receives the other table's top-level list, not the source table's.
                            SetFyItemProp(newFyItem, item.FyItems, FyView.GetFyTableType(), true, "", "");
                            newFyItem.SetCalcState(false);
                            mementoList.Add(newFyItem.GenerateMemento(MementoKind.Add));
                        }
                        else
                        {
                            // Used only when no item matched by BL. It matches on BH and MC
                            // concatenated instead.
                            sameItem = findItem(item.FyItems, fyItem =>
                            {
                                if (curFyItem == null)
                                {
                                    return false;
                                }
                                // The join has no separator, so BH "1" with MC "23" and BH "12"
                                // with MC "3" both give "123" and count as a match.
                                string itemKey = string.Format("{0}{1}", fyItem.BH, fyItem.MC);
                                string curKey = string.Format("{0}{1}", curFyItem.BH, curFyItem.MC);
                                if (itemKey != curKey)
                                {
                                    return false;
                                }
                                // Two items whose BH and MC are both empty have equal keys, but
                                // this check excludes them.
                                if (itemKey == "")
                                {
                                    return false;
                                }
                                return true;
                            } );
                            // If neither search matches, this table gets no new item and adds no
                            // memento.
                            if (sameItem != null)
                            {
                                FyItem newFyItem = new FyItem();
                                sameItem.OwnerAs<FyList>().Insert(sameItem.IndexInList(), newFyItem);
                                SetFyItemProp(newFyItem, item.FyItems, FyView.GetFyTableType(), true, "", "");
                                newFyItem.SetCalcState(false);
                                mementoList.Add(newFyItem.GenerateMemento(MementoKind.Add));
                            }

                        }

                    }

                }
            }

        }
    }
}
