/*
 * Supplies shared helpers for actions that edit fee tables through a fee view of type T. CheckView
 * makes sure a view and its selected table exist before any edit. SetFyItemProp gives a fee item
 * the first free row number among its siblings. When asked, it also gives the item the next free
 * variable name for its table type, found by scanning the whole fee list. GetMaxNumber scans the
 * active catalog's Zlj fee items for the largest row number and returns the one after it.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using FastReport;
using System;
using System.Linq;

namespace 暂列金额明细表.Actions
{
    /// <summary>
    /// Base for workspace actions bound to one fee view; the view is fixed at construction and only
    /// readable afterwards through FyView.
    /// </summary>
    public abstract class FeeViewAction<T> : DocumentWorkspaceAction where T : IBaseFeeFormExpansion
    {
        private  readonly T fyView;

        protected FeeViewAction(T fyView)
        {
            this.fyView = fyView;
        }

        public T FyView
        {
            get { return this.fyView; }
        }

        public void CheckView()
        {
            // Both checks throw instead of returning a flag, so callers run this before they touch
            // FyView.FyTable.
            if (this.fyView == null)
                throw new Exception("没有可编辑的视图");
            var temView = this.fyView;
            if (temView.FyTable == null)
                throw new Exception("当前没有选中的表头无法进行编辑");
        }

        /// <summary>
        /// Sets fyItem.BH and, when updateBl is true, fyItem.BL. Taken variable names are read from
        /// fyList, while taken row numbers are read from the list that owns fyItem. A non-empty
        /// prevBh replaces the parent's number as the base of the new row number.
        /// </summary>
        public void SetFyItemProp(FyItem fyItem, FyList fyList, string FyTableType, bool updateBl = true, string prevBh = "", string fyItemBl = "")
        {
            /***
            * 更新表达式和序号
            * */

            string 变量前缀 = "d";
            // The prefix decides which variable names count as taken; any table type not listed
            // here keeps "d".
            if (FyTableType == FyTableTypeEnum.周转导地_费用汇总表)
            {
                变量前缀 = "dq";
            }
            else if (FyTableType == FyTableTypeEnum.FeeIncomeTable)
            {
                // For income tables a supplied fyItemBl plus "#" becomes the prefix.
                if (!string.IsNullOrEmpty(fyItemBl))
                {
                    变量前缀 = fyItemBl + "#";
                }
                else
                {
                    变量前缀 = "RaldaZa" + "Variables#";
                }
            }
            else if (FyTableType == FyTableTypeEnum.MyEquipPriceTable)
            {
                变量前缀 = "sb";
            }
            else if (FyTableType == FyTableTypeEnum.EquipPriceTable)
            {
                变量前缀 = "zsb";
            }

            int maxBH = 0;
            int maxBL = 0;

            Action<FyItem> fun = null;
            fun = p =>
            {
                int b;
                if (int.TryParse(p.BH, out b))
                {
                    maxBH = maxBH > b ? maxBH : b;
                }

                // A match uses Contains, not a starts-with test, and a suffix that does not parse
                // counts as 0. With prefix "d", "dq5" becomes "q5" and adds nothing, while "d7"
                // raises maxBL to 7.
                if (p.BL != null)
                    if (p.BL.Contains(变量前缀))
                    {
                        int c;
                        int.TryParse(p.BL.Replace(变量前缀, ""), out c);
                        maxBL = maxBL > c ? maxBL : c;
                    }

                if (p.FyItems.Count > 0)
                {
                    // Recursing into child items makes the maximum cover the whole tree, not only
                    // the top level.
                    p.FyItems.ForEach(fun);
                }
            };

            fyList.ForEach(fun);

            var parentFyList = fyItem.OwnerAsElementList() as FyList;
            var parentItem = fyItem.ReversalParent<FyItem>(false);
            string item_bh = "";

            // Each branch picks the smallest counter from 1 whose number no sibling uses,
            // comparing trimmed BH values. For example, siblings "2.1" and "2.3" with prevBh "2"
            // give j = 2, and the final BH is "2.2". If every counter up to 4999 is taken, item_bh
            // stays empty.
            if (!string.IsNullOrEmpty(prevBh))
            {
                int j = 1;
                while (j < 5000)
                {
                    bool isExists = false;
                    foreach (var item3 in parentFyList)
                    {
                        if (string.IsNullOrEmpty(item3.BH))
                            continue;
                        if (item3.BH.Trim() == prevBh + "." + j)
                        {
                            isExists = true;
                            break;
                        }
                    }

                    if (!isExists)
                    {
                        // Only the counter is stored here; the prevBh part is added after the
                        // loops.
                        item_bh = j.ToString();
                        break;
                    }
                    j++;
                }
            }
            else if (parentItem != null)
            {
                //由当前费用项的父级进行查找子级
                int i = 1;
                while (i < 5000)
                {
                    bool isExists = false;
                    foreach (var item3 in parentFyList)
                    {
                        if (string.IsNullOrEmpty(item3.BH))
                            continue;
                        if (item3.BH.Trim() == parentItem.BH + "." + i)
                        {
                            isExists = true;
                            break;
                        }
                    }

                    if (!isExists)
                    {
                        // If the parent has no number, the free counter is still found, but
                        // item_bh stays empty.
                        if (!string.IsNullOrEmpty(parentItem.BH))
                        {
                            item_bh = parentItem.BH + "." + i;
                        }
                        break;
                    }
                    i++;
                }
            }
            else
            {
                //没有父级费用项 从1开始
                int k = 1;
                // Top-level items use plain counters, so siblings "1" and "2" give "3".
                while (k < 5000)
                {
                    bool isExists = false;
                    foreach (var item3 in parentFyList)
                    {
                        if (string.IsNullOrEmpty(item3.BH))
                            continue;
                        if (item3.BH.Trim() == k.ToString())
                        {
                            isExists = true;
                            break;
                        }
                    }

                    if (!isExists)
                    {
                        item_bh = k.ToString();
                        break;
                    }
                    k++;
                }
            }

            fyItem.BH = item_bh;

            if (!string.IsNullOrEmpty(prevBh) && !string.IsNullOrEmpty(fyItem.BH))
            {
                fyItem.BH = string.Format("{0}.{1}", prevBh, fyItem.BH);
            }

            // With updateBl false only the row number changes and BL keeps its old value.
            if (!updateBl)
                return;

            //表达式修正
            fyItem.BL = 变量前缀 + (maxBL + 1).ToString();

            // For the "dq" prefix, an item that has a JSS value ends up with an empty BL.
            if (变量前缀 == "dq" && !string.IsNullOrEmpty(fyItem.JSS))
            {
                fyItem.BL = "";
            }
        }

        /// <summary>
        /// Returns one more than the largest row number among the Zlj table's fee items, nested
        /// ones included; an empty top-level list gives "1". For example, numbers "1", "2" and "5"
        /// give "6".
        /// </summary>
        public string GetMaxNumber(IDocumentWorkspace workspace)
        {
            var fyItems = workspace.ActiveCatalog.FyTables.Zlj().FyItems;
            if (fyItems.Count == 0)
                return "1";

            // Because the count starts at 1, a non-empty list always gives at least "2".
            int number = 1;
            //获取
            Action<FyList> FindChildrenBh = null;
            FindChildrenBh = fyItems2 =>
            {
                if (fyItems2.Count > 0)
                    foreach (var item in fyItems2)
                    {
                        if (item.BH.TryToInt() > number)
                            number = item.BH.TryToInt();
                        // An entry whose only child has no row number is treated as a leaf and its
                        // children are not searched; its own number is always counted.
                        if (item.FyItems.Count > 0 && (item.FyItems.Count != 1 || item.FyItems[0].BH != null))
                            FindChildrenBh(item.FyItems);
                    }
                else
                    return;
            };

            FindChildrenBh(fyItems);

            return (number + 1).ToString();
        }
    }
}
