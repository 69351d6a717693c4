/*
 * Base class for right-click actions on a fee-item view held as T. CheckView confirms the view and
 * its FyTable exist. GetMaxNumber walks the FyItems tree of the active catalog's Zcbfwf table and
 * returns one past the largest BH it finds. SetFyItemProp gives an item the lowest free BH among
 * its siblings. The BH is plain, prefixed by prevBh, or prefixed by the parent's BH. Unless told
 * not to, SetFyItemProp also gives the item a BL made from a prefix chosen by table type and the
 * next free number for that prefix.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using RaldaZa;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Actions;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;

namespace 总承包服务费.Actions
{
    /// <summary>
    /// 总承包服务费项目视图右键菜单
    /// </summary>
    public abstract class ZcbfwfViewAction<T> : DocumentWorkspaceAction
        where T : IBaseZcbfwfFormExpansion
    {
        private T _ZCBView;

        /// <summary>
        /// The view is stored once here and only read afterwards, through ZCBView or directly by
        /// the members below.
        /// </summary>
        public ZcbfwfViewAction(T zcbView)
        {
            _ZCBView = zcbView;
        }

        public T ZCBView
        {
            get { return _ZCBView; }
        }

        /// <summary>
        /// 宏观检查
        /// </summary>
        public void CheckView()
        {
            // Throws instead of returning a flag, so a caller that runs this first stops before
            // touching a missing view or FyTable.
            if (_ZCBView == null)
            {
                throw new Exception("视图为空！");
            }

            if (_ZCBView.FyTable == null)
            {
                throw new Exception("费用表为空！");
            }
        }

        /// <summary>
        /// 获取最大序号
        /// </summary>
        public string GetMaxNumber(IDocumentWorkspace workspace)
        {
            // Starts at 1 rather than 0, so the result is at least "2". An empty table also yields
            // "2".
            int number = 1;//最大序号
            {
                var rootItems = workspace.ActiveCatalog.FyTables.Zcbfwf().FyItems;
                Action<FyList> FindChildrenBh;
                FindChildrenBh = null;
                // The lambda is first declared and set to null so that it can call itself
                // recursively. number is captured and only raised as the recursion goes deeper.
                // Example: root BHs "3" and "7" with a child "9" end with number 9, so the method
                // returns "10".
                FindChildrenBh = (fyItems) =>
                {
                    if (fyItems.Count > 0)
                    {
                        foreach (FyItem fyItem in fyItems)
                        {
                            if (fyItem.BH.TryToInt() > number)
                                number = fyItem.BH.TryToInt();
                            // A parent with a single child whose BH is null is treated as a leaf,
                            // so it is not descended into.
                            if (fyItem.FyItems.Count > 0
                                && (fyItem.FyItems.Count != 1 || fyItem.FyItems[0].BH != null))
                                FindChildrenBh(fyItem.FyItems);
                        }
                    }
                };

                if (rootItems.Count > 0)
                {
                    FindChildrenBh(rootItems);
                }
            }
            return (number + 1).ToString();
        }

        /// <summary>
        /// 设置序号
        /// </summary>
        public void SetFyItemProp(RaldaZa.QD2013.Model.FyItem fyItem, RaldaZa.QD2013.Model.FyList fyList, string FyTableType, bool updateBl = true, string prevBh = "", string fyItemBl = "")
        {
            // The prefix depends on FyTableType. It stays empty for any type not matched below.
            string 变量前缀 = "";//变量前缀

            //几个特殊的编码
            if (FyTableType == ReportFormat.FormatEntity.prjzzrgf)
            {
                变量前缀 = "DLQ_";
            }
            else if (FyTableType == ReportFormat.FormatEntity.prjzljf)
            {
                // For the prjzljf type, a caller-supplied fyItemBl becomes the prefix, with an
                // underscore added. Without one it falls back to "DLQ_".
                if (!string.IsNullOrEmpty(fyItemBl))
                {
                    变量前缀 = fyItemBl + "_";
                }
                else
                {
                    变量前缀 = "DLQ_";
                }
            }
            else if (FyTableType == ReportFormat.FormatEntity.prjzzfwf)
            {
                变量前缀 = "QT_";
            }
            else if (FyTableType == "prjqtfy")
            {
                变量前缀 = "QTF_";
            }

            int maxBH = 0;//最大序号
            int maxBL = 0;//最大变量前缀

            //获取所有项目的变量前缀的最大值
            Action<RaldaZa.QD2013.Model.FyItem> fun;
            fun = null;
            // Walks every item in fyList and all of its descendants. Any BL containing the prefix
            // anywhere counts once every occurrence of the prefix is removed and the rest parses
            // as an int. Example: prefix "QT_" with BLs "QT_3" and "QT_10" gives maxBL 10.
            fun = (p) =>
            {
                int a, b;
                {
                    if (p.BL != null)
                    {
                        if (p.BL.Contains(变量前缀))
                        {
                            if (int.TryParse(p.BL.Replace(变量前缀, ""), out b))
                            {
                                maxBL = maxBL > b ? maxBL : b;
                            }
                        }
                        b = 0;
                    }
                }
                if (int.TryParse(p.BH, out a))
                {
                    maxBH = maxBH > a ? maxBH : a;
                }
                if (p.FyItems.Count > 0)
                {
                    p.FyItems.ForEach(fun);
                }
            };
            fyList.ForEach(fun);

            // Siblings are taken from the list that owns fyItem, not from fyList, so BH uniqueness
            // is checked only at the item's own level.
            RaldaZa.QD2013.Model.FyList ownerList = fyItem.OwnerAsElementList() as RaldaZa.QD2013.Model.FyList;
            RaldaZa.QD2013.Model.FyItem parentItem = fyItem.ReversalParent<RaldaZa.QD2013.Model.FyItem>(false);

            string strBH = "";
            if (!string.IsNullOrEmpty(prevBh))
            {
                // Finds the smallest n from 1 to 4999 such that no sibling's trimmed BH equals
                // prevBh_n. Only n is kept here; the prevBh prefix is added after the branches. If
                // every n is taken, strBH stays empty.
                for (int intBH = 1; intBH < 5000; intBH++)
                {
                    bool boolBH = false;
                    foreach (RaldaZa.QD2013.Model.FyItem f in ownerList)
                    {
                        if (!string.IsNullOrEmpty(f.BH))
                        {
                            if (f.BH.Trim() == prevBh + "_" + intBH.ToString())
                            {
                                boolBH = true;
                                break;
                            }
                        }
                    }
                    if (!boolBH)
                    {
                        strBH = intBH.ToString();
                        break;
                    }
                }
            }
            else if (parentItem != null)
            {
                // Same search with the parent's BH as the prefix. Example: parent "2" with
                // siblings "2_1" and "2_2" gives "2_3".
                for (int intBH = 1; intBH < 5000; intBH++)
                {
                    bool boolBH = false;
                    foreach (RaldaZa.QD2013.Model.FyItem f in ownerList)
                    {
                        if (!string.IsNullOrEmpty(f.BH))
                        {
                            if (f.BH.Trim() == parentItem.BH + "_" + intBH.ToString())
                            {
                                boolBH = true;
                                break;
                            }
                        }
                    }
                    if (!boolBH)
                    {
                        // In this branch prevBh is always empty. A parent with no BH therefore
                        // leaves the child's BH empty.
                        if (!string.IsNullOrEmpty(prevBh) || !string.IsNullOrEmpty(parentItem.BH))
                            strBH = parentItem.BH + "_" + intBH.ToString();
                        else
                            strBH = "";
                        break;
                    }
                }
            }
            else
            {
                // Top-level items with no prevBh get the first plain integer not already used by a
                // sibling.
                for (int intBH = 1; intBH < 5000; intBH++)
                {
                    bool boolBH = false;
                    foreach (RaldaZa.QD2013.Model.FyItem f in ownerList)
                    {
                        if (!string.IsNullOrEmpty(f.BH))
                        {
                            if (f.BH.Trim() == intBH.ToString())
                            {
                                boolBH = true;
                                break;
                            }
                        }
                    }
                    if (!boolBH)
                    {
                        strBH = intBH.ToString();
                        break;
                    }
                }
            }

            fyItem.BH = strBH;
            // Example: prevBh "5" with sibling "5_1" gives strBH "2", which becomes "5_2". An
            // empty strBH stays empty.
            if (!string.IsNullOrEmpty(prevBh) && !string.IsNullOrEmpty(fyItem.BH))
            {
                fyItem.BH = string.Format("{0}_{1}", prevBh, fyItem.BH);
            }

            // With updateBl false, only BH changes and the existing BL is kept.
            if (!updateBl)
                return;

            // The new BL is one past the largest number found under this prefix. Example: "QT_10"
            // leads to "QT_11".
            fyItem.BL = $"{变量前缀}{maxBL + 1}";

            // A "DLQ_" item with a non-empty JSS ends with an empty BL, overriding the value just
            // set.
            if (变量前缀 == "DLQ_" && !string.IsNullOrEmpty(fyItem.JSS))
            {
                fyItem.BL = "";
            }
        }
    }
}
