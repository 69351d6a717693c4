/*
 * Adds a new child fee item under the fee item focused in the operating tree list, sets its
 * properties, and shows it as a child node. When the view's ChangeOtherFxgc flag is true, the same
 * kind of child is also added under a matching item in each other fee table that
 * GetFyTablesInCurDWGC returns. Every child that is added yields an Add memento, and they are all
 * returned together in one ElementHistoryMementoGroup.
 */
using RaldaZa.QD2010;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using 费用编辑.Forms;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("费用编辑.增加子项")]
    public class 增加子项 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 增加子项(IBaseFeeFormExpansion baseFeeForm):base(baseFeeForm)
        {

        }

        /// <summary>
        /// The focus is checked first: a missing focused node, or a node whose Tag is not an
        /// FyItem, throws MSInfo.当前行为空 before anything is changed.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckView();
            cxTreeList 当前选中的treelist = this.FyView.OperatingTreeList as cxTreeList;
            TreeListNode 选中的item = 当前选中的treelist.FocusedNode;
            if (选中的item == null)
            {
                throw new Exception(MSInfo.当前行为空);
            }
            FyItem 当前的fyitem = 当前选中的treelist.FocusedNode.Tag as FyItem;
            if (当前的fyitem == null)
            {
                throw new Exception(MSInfo.当前行为空);
            }
            else
            {
                try
                {
                    // Holds one Add memento per child that is created. The local child comes
                    // first, then one for each other table that has a match, in table order.
                    List<IMemento> mementos = new List<IMemento>();
                    FyItem newItem = 当前的fyitem.FyItems.Add();

                    // The new child's properties are set against the current table's item list.
                    // The helper below passes each other table's own list instead.
                    SetFyItemProp(newItem, FyView.FyTable.FyItems, FyView.GetFyTableType(), true);
                    mementos.Add(newItem.GenerateMemento(MementoKind.Add));

                    if (true == this.FyView.ChangeOtherFxgc)
                    {
                        增加其他费用子系统(当前选中的treelist.FocusedNode.Tag as FyItem, mementos);
                    }

                    // The model item is created and set up before the tree node, so the node is
                    // appended under the focused node with an initialized item. ExpandAll then
                    // makes the new child visible.
                    当前选中的treelist.AppendObject(选中的item, newItem);

                    选中的item.ExpandAll();

                    return new ElementHistoryMementoGroup("增加子项命令", mementos);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// 在当前单位工程的其他费用表中查找对应项目，并为其增加子项
        /// </summary>
        /// <param name="curFyItem">当前选中的费用项</param>
        /// <param name="mementos">新增子项的撤销记录</param>
        private void 增加其他费用子系统(FyItem curFyItem, List<IMemento> mementos)
        {
            //先按项目定义（BL）匹配，找不到时再按相同编号和名称匹配，只对找到的第一个项目添加子项

            FyItem item = curFyItem;

            // The selected item's own table is found so the loop below can skip it, because that
            // table already received its child.
            FyTable ftCur = item.ReversalParent<FyTable>();

            List<FyTable> lapt = FyView.GetFyTablesInCurDWGC();

            if (!(null == lapt && null == ftCur))
            {
                foreach (FyTable ft in lapt)
                {
                    if (ft != ftCur)
                    {
                        // The variable is declared as null first so the lambda can call itself.
                        // The search is depth-first pre-order: for [A with children A1, A2; B] it
                        // tests A, A1, A2, then B, and it returns the first match or null.
                        Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;
                        findItem = (fyList, func) =>
                        {
                            FyItem findItemInternal = null;
                            foreach (FyItem fyItemAgain in fyList)
                            {
                                if (func(fyItemAgain))
                                {
                                    findItemInternal = fyItemAgain;
                                    break;
                                }
                                //递归查找子项
                                else
                                {
                                    findItemInternal = findItem(fyItemAgain.FyItems, func);
                                    if (findItemInternal != null)
                                    {
                                        break;
                                    }
                                }
                            }
                            return findItemInternal;
                        };

                        // This is the first rule. Two items match when both BL values are
                        // non-empty and equal ignoring case, so "ab" matches "AB".
                        Func<FyItem, bool> defineProItem = (fyItem) =>
                        {
                            bool isOk = false;
                            if (null != item && string.IsNullOrEmpty(fyItem.BL) == false && string.IsNullOrEmpty(item.BL) == false && fyItem.BL.ToUpper() == item.BL.ToUpper())
                            {
                                isOk = true;
                            }
                            return isOk;
                        };

                        FyItem findFyitem = null;
                        findFyitem = findItem(ft.FyItems, defineProItem);

                        if (findFyitem != null)
                        {
                            // Only the first match in each other table gets a child. Later
                            // matching items are left alone.
                            FyItem newItem = findFyitem.FyItems.Add();
                            SetFyItemProp(newItem, ft.FyItems, FyView.GetFyTableType(), true);
                            if (newItem != null)
                            {
                                mementos.Add(newItem.GenerateMemento(MementoKind.Add));
                            }
                            
                        }
                        else
                        {
                            // This fallback rule runs only when no BL match exists. It compares
                            // the key BH*MC, so BH "01" and MC "X" give "01*X". The key always
                            // contains "*", so the emptiness test fails only when item is null.
                            // Two items whose BH and MC are both empty each give "*" and match.
                            Func<FyItem, bool> sameProItem = (fyItem) =>
                            {
                                bool isOk = false;
                                string strSame = string.Format("{0}*{1}", fyItem.BH, fyItem.MC);
                                string strCur = "";
                                if (null != item)
                                {
                                    strCur = string.Format("{0}*{1}", item.BH, item.MC);
                                }

                                if (null != item && strSame == strCur && string.IsNullOrEmpty(strCur) == false)
                                {
                                    isOk = true;
                                }
                                return isOk;
                            };
                            // If this search also finds nothing, this table gets no child and adds
                            // no memento.
                            findFyitem = findItem(ft.FyItems, sameProItem);

                            if (findFyitem != null)
                            {
                                FyItem newItem = findFyitem.FyItems.Add();
                                SetFyItemProp(newItem, ft.FyItems, FyView.GetFyTableType(),true);
                                if (newItem != null)
                                {
                                    mementos.Add(newItem.GenerateMemento(MementoKind.Add));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
