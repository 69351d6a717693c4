/*
 * Event handlers of the ration-adding form, plus a helper that reads a factor from text. Checking
 * a node in tlRationList stores the checked nodes that have children in checkedBlockNodes. The OK
 * handler reads that field and passes a target node to AppendBlockRations. The target is a
 * top-level node of cxTreeList1 that matches the current code, or, when none matches, a new root
 * node built from the current listing's data. The value handler fills the tree's cells from each
 * node's XmItem tag.
 */
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BaseNavigation
{
    /// <summary>
    /// 工料机新增窗口操作类
    /// </summary>
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        #region 私有方法

        /// <summary>
        /// 从文本中取出系数，取不到或为0时返回1
        /// </summary>
        /// <param name="text">文本</param>
        /// <returns>系数</returns>
        private double GetQuantityFactor(string text)
        {
            // Null or empty text gives 1 without running the regex.
            if (string.IsNullOrEmpty(text))
                return 1d;

            double value = 1d;
            string number = new Regex("").Match(text).Groups[1].Value;
            if (!string.IsNullOrEmpty(number))
                value = Convert.ToDouble(number);
            // A parsed zero also becomes 1, so the result is never 0: "2.5" gives 2.5, "0" gives
            // 1.
            if (value == 0d)
                value = 1d;
            return value;
        }

        #region 事件
        /// <summary>
        /// 选择目录子目发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeListFLZM_AfterCheckNode(object sender, NodeEventArgs e)
        {

            // Updates are batched so the tree redraws once after the check changes spread, and the
            // finally block ends the batch even if something throws.
            tlRationList.BeginUpdate();
            try
            {
                HelpTool.NodeChecked<XmItem>(e.Node, e.Node.Checked);
                // Replaces the whole cache with the currently checked nodes that have children.
                // OperateFormOKBtnClick works on this set.
                this.checkedBlockNodes = TreeListToolV3.GetNodesByState(tlRationList, CheckState.Checked, a => a.HasChildren == true);

            }
            finally
            {
                tlRationList.EndUpdate();
            }


        }

        /// <summary>
        /// 树形列表插入单元格数据
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">相关事件</param>
        private void OperateSetNodeValueX(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn col = (TreeListColumn)e.Column;
            // Nodes without a tag leave e.Value unset.
            if (e.Node == null || e.Node.Tag == null)
                return;

            string column;
            if (!col.IsNotNull())
                return;
            if (string.IsNullOrEmpty(col.FieldName))
                return;
            var dataMode = e.NodeTagAs<XmItem>();
            if (!(dataMode.IsNotNull()))
                return;
            column = col.FieldName;

            // Only these seven field names get a value. Any other column leaves e.Value as it was.
            switch (column)
            {
                case "gchlfty": e.Value = dataMode.Gchlfty; break;
                case "lgcb":  e.Value = dataMode.Lgcb; break;
                case "jjwjgdwzc":  e.Value = dataMode.Jjwjgdwzc; break;
                case "sfyldj": e.Value = dataMode.Sfyldj; break;
                case "sfzgzsz": e.Value = dataMode.Sfzgzsz; break;
                case "sfyzgcl": e.Value = dataMode.Sfyzgcl; break;
                case "clccb": e.Value = dataMode.Clccb; break;
                default: break;
            }
        }

        /// <summary>
        /// 工料机新增窗体执行点击确定按钮操作
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">相关事件</param>
        private void OperateFormOKBtnClick(object sender, EventArgs e)
        {
            // Nothing happens until a check event has filled checkedBlockNodes.
            if (this.checkedBlockNodes == null)
                return;

            Action<TreeListNode> locateNode = AppendBlockRations;
            // With no current code, the method skips straight to the refresh.
            if (!string.IsNullOrEmpty(currentCode))
            {
                // Only top-level nodes are searched.
                var selectedFLNode = cxTreeList1.Nodes.FirstOrDefault(IsMatchedNodeSecond);
                if (selectedFLNode != null)
                {
                    locateNode(selectedFLNode);
                }
                else
                {
                    // When no node matches, the full listing is loaded by currentListingId. If it
                    // returns null, nothing is added.
                    var listingData = _ListingNavigationManager.GetFullQdById(currentListingId);
                    if (listingData != null)
                    {
                        XmItem xmItem = (XmItem)listingData.ToXmItem();
                        // The new item gets a volume of 1, and its features are rebuilt with names
                        // only.
                        xmItem.Volume = 1d;
                        xmItem.XmTz.XmTzItems.Clear();
                        foreach (XmtzData tz in listingData.Xmtz)
                        {
                            XmTzItem tzItem = new XmTzItem();
                            tzItem.Name = tz.Name;
                            xmItem.XmTz.XmTzItems.Add(tzItem);
                        }
                        // The item is added as a root node, then selected and focused before the
                        // rations are appended.
                        TreeListNode newNode = cxTreeList1.AddNode(null, xmItem);
                        newNode.Selected = true;
                        cxTreeList1.SetFocusedNode(newNode);
                        locateNode(newNode);
                    }
                }
            }
            // Runs on every path that got past the null check.
            cxTreeList1.Refresh();
        }
        #endregion
        #endregion

    }
}
