/*
 * Handles check-box edits and numbering for the tree lists on the partial summary form. Each check
 * handler reads the model object stored in the edited node's Tag and writes the new value to its
 * BXSM flag. It then spreads the flag up to ancestors and down to children, depending on which tab
 * of tabControl2 is selected, and refreshes that tab's tree list so the change shows. The
 * numbering helpers build the sequence-number text for project, fee and material rows. Two small
 * handlers resize the list views and splitters when the form changes.
 */
using RaldaZa.QD2013.Model.工具类.ClHz;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Model;
using RaldaZa.QD2013.BLL;
using DevExpress.XtraTreeList.Columns;
using System.Linq;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        /// <summary>
        /// 设置项目树节点的勾选值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DoSetNodeValueForXm(object sender, SetNodeValueEventArgs e)
        {
            TreeListColumn col = null;
            object value = null;
            // Edits with no node or no column are ignored; a column object that is not a
            // TreeListColumn would throw InvalidCastException on the cast below.
            if (e.Node == null || e.Column == null)
                return;
            col = (TreeListColumn)e.Column;
            if (string.IsNullOrEmpty(col.FieldName))
                return;
            // The node Tag holds the bound model object; at most one of gc, xm and xl ends up
            // non-null, and a Tag of any other type leaves all three null so nothing is changed.
            value = e.Node.Tag;
            GcCatalog gc = null;
            XmItem xm = null;
            XmList xl = null;
            if (value is GcCatalog)
                gc = value as GcCatalog;
            else if (value is XmItem)
                xm = value as XmItem;
            else if (value is XmList)
                xl = value as XmList;
            string col_name = col.FieldName;
            // Only the single column whose field name comes from lookup key 254570 is handled;
            // edits in any other column return without touching the model.
            if (col_name != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570))
                return;
            if (gc != null)
            {
                // Convert.ToBoolean on a string accepts "True" or "False" in any letter case;
                // other text throws FormatException, and a null e.Value throws
                // NullReferenceException at ToString.
                gc.BXSM = Convert.ToBoolean(e.Value.ToString());
                // For a catalog node, ancestors and children are only updated on tabPage3, but
                // tlFbfx is refreshed whichever tab is selected.
                if (tabControl2.SelectedTab == tabPage3)
                {
                    SetXmParentValue(gc, gc.BXSM);
                }
                tlFbfx.RefreshDataSource();
            }
            else if (xm != null)
            {
                xm.BXSM = Convert.ToBoolean(e.Value.ToString());
                // The same XmItem is handled differently per tab: tabPage3 updates ancestors and
                // then the owning list, while tabPage4 only updates the owning list. On any other
                // tab only the item's own flag changes and no tree is refreshed.
                if (tabControl2.SelectedTab == tabPage3)
                {
                    SetXmParentValue(xm, xm.BXSM);
                    tlFbfx.RefreshDataSource();
                }
                else if (tabControl2.SelectedTab == tabPage4)
                {
                    SetXmChildValue(xm, xm.BXSM);
                    tlDjcsf.RefreshDataSource();
                }
            }
            else if (xl != null)
            {
                xl.BXSM = Convert.ToBoolean(e.Value.ToString());
                // A list node is only handled on tabPage4, where checking or unchecking it sets
                // the same value on every item in it.
                if (tabControl2.SelectedTab == tabPage4)
                {
                    SetXmChildValue(xl, xl.BXSM);
                    tlDjcsf.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// 设置费用树节点的勾选值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DoSetNodeValueForFy(object sender, SetNodeValueEventArgs e)
        {
            TreeListColumn col = null;
            object value = null;
            if (e.Node == null || e.Column == null)
                return;
            col = (TreeListColumn)e.Column;
            if (string.IsNullOrEmpty(col.FieldName))
                return;
            value = e.Node.Tag;
            FyItem fy = null;
            FyTable fytable = null;
            if (value is FyItem)
                fy = value as FyItem;
            else if (value is FyTable)
                fytable = value as FyTable;
            string col_name = col.FieldName;
            if (col_name != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570))
                return;
            if (fy != null)
            {
                fy.BXSM = Convert.ToBoolean(e.Value.ToString());
                // Unlike project nodes, fee nodes get their ancestors updated before the tab
                // check, so the model changes even when neither tabPage5 nor tabPage6 is selected.
                SetFyParentValue(fy, fy.BXSM);
                if (tabControl2.SelectedTab == tabPage5)
                {
                    tlZjcsf.RefreshDataSource();
                }
                else if (tabControl2.SelectedTab == tabPage6)
                {
                    tlQtxm.RefreshDataSource();
                }
            }
            else if (fytable != null)
            {
                fytable.BXSM = Convert.ToBoolean(e.Value.ToString());
                SetFyParentValue(fytable, fytable.BXSM);
                if (tabControl2.SelectedTab == tabPage5)
                {
                    tlZjcsf.RefreshDataSource();
                }
                else if (tabControl2.SelectedTab == tabPage6)
                {
                    tlQtxm.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// 获取分部分项序号
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetFbfxNumber(TreeListNode node)
        {
            string number = string.Empty;
            if (node == null)
                return number;
            object col = node.Tag;

            if (col is GcCatalog)
            {
                // Among catalog nodes, only Fxgc nodes get a number, built from the tree node Id;
                // other catalog types return an empty string.
                if (col is Fxgc)
                {
                    number = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339694), (object)node.Id);
                }
            }
            else if (col is XmItem)
            {
                XmItem xm = col as XmItem;
                // Xh is treated as zero-based, so an item with Xh 0 is shown as number 1.
                number = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(52220), (object)(xm.Xh + 1));
            }
            return number;
        }
        /// <summary>
        /// 获取规费序号
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetFyNumber(TreeListNode node)
        {
            string number = string.Empty;
            object col;
            if (node != null)
            {
                col = node.Tag;

                if (col is FyItem)
                {
                    FyItem gcmx = col as FyItem;
                    number = GetFyItemNumber(gcmx);
                }
            }
            return number;
        }
        /// <summary>
        /// 获取材料汇总序号
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetClHzNumber(TreeListNode node)
        {
            string number = string.Empty;
            if (node == null)
                return number;
            object col = node.Tag;
            if (col is ClHzItem)
            {
                ClHzItem item = col as ClHzItem;
                // XH is zero-based here too, so the first material row is formatted with 1.
                number = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(52220), (object)(item.XH + 1));
            }
            return number;
        }
        /// <summary>
        /// 费用项层级序号
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetFyItemNumber(FyItem item)
        {
            string number = string.Empty;
            List<int> list = new List<int>();
            // Walks from the item up through its FyItem parents and collects each level's
            // one-based position. For example, an item at index 2 under a parent at index 0 gives
            // [3, 1], which is reversed to [1, 3] so the outermost level comes first.
            for (var t = item; t != null; t = t.ParentAs<FyItem>())
            {
                list.Add(t.IndexInList() + 1);
            }
            list.Reverse();
            // A null item skips the loop above, leaves the list empty and returns an empty string.
            if (item != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (i == 0)
                        number = list[i].ToString();
                    else
                        number = string.Concat(number, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(108), list[i].ToString());
                }
            }
            return number;
        }
        /// <summary>
        /// 设置费用节点的父节点和自身的值
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        private void SetFyParentValue(RaldaZa.QD2013.Model.Element element, bool value)
        {
            if (element == null)
                return;
            Action<RaldaZa.QD2013.Model.Element, bool> 向上 = null;
            向上 = (parent, check) =>
            {
                if (parent == null)
                    return;
                // Only checking is pushed upward: every ancestor up to the root is set to true.
                // Unchecking leaves ancestors as they are, even if they no longer have any checked
                // child.
                if (check)
                {
                    parent.BXSM = true;
                    向上(parent.ParentAsElement(), true);
                }
            };
            向上(element.ParentAsElement(), value);
            Action<RaldaZa.QD2013.Model.Element, bool> 向下 = null;
            // For fee nodes the downward step only sets the element's own flag; its children are
            // not changed.
            向下 = (child, check) => child.BXSM = check;
            向下(element, value);
        }
        /// <summary>
        /// 设置子节点的值
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        private void SetXmChildValue(object element, Boolean value)
        {
            if (element == null)
                return;
            if (element is XmItem)
            {
                XmList list = (element as XmItem).OwnerAs<XmList>();
                if (list == null)
                    return;
                // Checking an item always checks its owning list. Unchecking clears the list only
                // when the count below finds no item in it still checked.
                if (value == true)
                {
                    list.BXSM = true;
                    return;
                }
                int cnum = 0;
                // This counts how many items in the owning list are still checked after the
                // change.
                foreach (XmItem item in list)
                {
                    if (item.BXSM)
                    {
                        cnum++;
                        continue;
                    }
                }
                if (cnum == 0)
                {
                    list.BXSM = false;
                }
            }
            else if (element is XmList)
            {
                // Checking or unchecking a list copies the value to every item in it. An element
                // that is neither an XmItem nor an XmList is left unchanged by this method.
                foreach (XmItem item in element as XmList)
                {
                    item.BXSM = value;
                }
            }
        }

        /// <summary>
        /// 设置项目节点的父节点和自身的值
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        private void SetXmParentValue(RaldaZa.QD2013.Model.Element element, bool value)
        {
            if (element == null)
                return;
            Action<RaldaZa.QD2013.Model.Element, bool> 向上 = null;
            向上 = (parent, check) =>
            {
                if (parent == null)
                    return;
                if (check)
                {
                    parent.BXSM = true;
                    向上(parent.ParentAsElement(), true);
                }
            };
            向上(element.ParentAsElement(), value);
            Action<RaldaZa.QD2013.Model.Element, bool> 向下 = null;
            // The downward step goes through SetXmChildValue, so it sets the element's children
            // only when the element is an XmItem or an XmList.
            向下 = (child, check) => SetXmChildValue(child, check);
            向下(element, value);
        }
        /// <summary>
        /// 调整右边控件的大小，完全显示金额内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdjustListViewWidth(object sender, EventArgs e)
        {
            // Both list views are resized by AdjustWidthFac with the same pair of 90 values.
            AdjustWidthFac(listView1, 90, 90);
            AdjustWidthFac(listView2, 90, 90);
        }
        /// <summary>
        /// 窗体变化时修改分割栏位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdjustSplitter(object sender, EventArgs e)
        {
            // The splitter layout is recalculated from the whole form each time it changes.
            ReadySplitContainerControl(this);
        }
    }
}
