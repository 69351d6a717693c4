/*
 * Fills the bill list, copies chosen bills or rations into the item tree cxTreeList1, and reacts
 * to focus and double clicks in the bill tree. Bills are looked up through
 * _ListingNavigationManager and rations through specialtyRationManager. Each lookup result is
 * cloned into an XmItem whose feature items and work content are rebuilt as new objects before it
 * is added as a node. Form state steers the flow: codeTextChangeEnabled gates searching,
 * currentCode decides whether rations can be attached, and checkedBlockNodes decides whether a
 * double click also appends rations.
 */
using System;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        /// <summary>
        /// Rebuilds the bill list from the search box text, or, when the box is empty, from the
        /// entry selected in the category tree. Does nothing until the flag codeTextChangeEnabled is set.
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e)
        {
            if (!codeTextChangeEnabled)
                return;

            DataTable dsRe = new DataTable();
            string searchStr = textBox2.Text.Trim();

            // The list is cleared before either branch runs, so an empty search with no usable
            // category selection leaves the bill list empty.
            BillTree.Nodes.Clear();
            Action<DataTable> action = FillBillTree;

            if (!string.IsNullOrEmpty(searchStr))
            {
                // The trimmed search text is used as a code pattern, and the returned table goes
                // straight to FillBillTree.
                dsRe = (DataTable)_ListingNavigationManager.GetListingDataByLikeBh(searchStr);
                action(dsRe);
                return;
            }

            if (tvProject.SelectedNode == null || tvProject.SelectedNode.Tag == null)
                return;

            // The category Tag may be a DataRow, whose fid column is used, or any other object,
            // whose string form is used; either value goes through the same code lookup as typed
            // search text.
            string idTemp;
            if (tvProject.SelectedNode.Tag is DataRow)
            {
                var rowTemp = tvProject.SelectedNode.Tag as DataRow;
                idTemp = rowTemp["fid"].ToString();
            }
            else
            {
                idTemp = tvProject.SelectedNode.Tag.ToString();
            }
            dsRe = (DataTable)_ListingNavigationManager.GetListingDataByLikeBh(idTemp);
            action(dsRe);
        }

        #region 树选择后处理相应的方法

        /// <summary>
        /// 将选中的清单或定额添加到右侧树
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<XmItem> items = new List<XmItem>();

            // The selected tab's caption picks the source: one caption copies bills from BillTree
            // as new root items, and any other copies rations from RationTree.
            if (tabQDData.SelectedTab.Text == "")
            {
                foreach (TreeListNode node in BillTree.Selection)
                {
                    // A null node leaves the whole handler, so later selected nodes are not added
                    // either.
                    if (node == null)
                        return;
                    string fid = (node.Tag as DataRow)["ID"].ToString();
                    ListingData lingdata = _ListingNavigationManager.GetFullQdById(fid);
                    // After cloning, the feature and work content lists are cleared and refilled
                    // with newly created XmTzItem and GzNrItem objects built from the listing
                    // data.
                    XmItem prentItem = (XmItem)lingdata.CloneXmItemWithXmtz();
                    prentItem.Sl = 1d;
                    prentItem.Xmtz.XmTzItems.Clear();
                    foreach (XmtzData xmtzData in lingdata.Xmtz)
                    {
                        XmTzItem tzItem = new XmTzItem();
                        tzItem.CloneWith(xmtzData.Item);
                        prentItem.Xmtz.XmTzItems.Add(tzItem);
                    }
                    prentItem.GZNRS.GzNrItems.Clear();
                    foreach (GznrData gznrData in lingdata.GZNRS)
                    {
                        GzNrItem gzNrItem = new GzNrItem();
                        gzNrItem.Name = gznrData.MC;
                        prentItem.GZNRS.GzNrItems.Add(gzNrItem);
                    }
                    cxTreeList1.AddNode(null, prentItem).Expanded = true;
                }
                return;
            }

            foreach (TreeListNode node in RationTree.Selection)
            {
                if (node == null)
                    return;
                string fid = (node.Tag as DataRow)["ID"].ToString();
                // The ID column is parsed with Convert.ToInt32, which throws on a non-numeric ID.
                XmItem rationItem = specialtyRationManager.GetRationData(Convert.ToInt32(fid)).ToXmItem();
                items.Add(rationItem);
            }

            if (items.Count <= 0)
                return;

            foreach (XmItem item in items)
            {
                // Every ration starts with no quantity expression and a quantity of 1 before a
                // parent is chosen.
                item.SlExp = "";
                item.Sl = 1d;
                // With currentCode empty, the entries are only reset and never added to the item
                // tree.
                if (string.IsNullOrEmpty(currentCode))
                    continue;

                // The first node in cxTreeList1.Nodes accepted by IsMatchedNodeThird becomes the
                // parent for this ration.
                TreeListNode parentNode = cxTreeList1.Nodes.FirstOrDefault(IsMatchedNodeThird);
                if (parentNode != null)
                {
                    // The rate converts between the parent's unit and the ration's unit. For
                    // example, a parent Gcl of 20 and a rate of 0.01 give the ration a Gcl of 0.2.
                    // With an invalid rate the quantity is zeroed, but the ration is still added.
                    double rate = UnitHelper.GetConvertRate((parentNode.Tag as XmItem).Dw, item.Dw);
                    if (UnitHelper.IsValidRate(rate))
                    {
                        item.Gcl = (parentNode.Tag as XmItem).Gcl * rate;
                    }
                    else
                    {
                        item.SlExp = "";
                        item.Sl = 0d;
                    }
                    cxTreeList1.AddNode(parentNode, item).Expanded = true;
                }
                else
                {
                    // When no parent matches, the focused bill is loaded and added as a new root
                    // holding this ration. With no focused bill the handler returns, which skips
                    // the remaining rations and the final ExpandAll.
                    TreeListNode billNode = BillTree.FocusedNode;
                    if (billNode == null)
                        return;
                    string sbl = (billNode.Tag as DataRow)["ID"].ToString();
                    ListingData lingdata = _ListingNavigationManager.GetFullQdById(sbl);
                    if (lingdata != null)
                    {
                        XmItem prentItem = (XmItem)lingdata.CloneXmItemWithXmtz();
                        prentItem.Sl = 1d;
                        // In this branch Gcl is not derived from the bill; the unit check only
                        // zeroes the ration quantity when no valid rate exists.
                        if (!UnitHelper.IsValidRate(UnitHelper.GetConvertRate(prentItem.Dw, item.Dw)))
                        {
                            item.SlExp = "";
                            item.Sl = 0d;
                        }
                        prentItem.Xmtz.XmTzItems.Clear();
                        foreach (XmtzData xmtzData in lingdata.Xmtz)
                        {
                            XmTzItem tzItem = new XmTzItem();
                            tzItem.CloneWith(xmtzData.Item);
                            prentItem.Xmtz.XmTzItems.Add(tzItem);
                        }
                        TreeListNode prentNode = cxTreeList1.AddNode(null, prentItem);
                        prentNode.Expanded = true;
                        // The new bill root is focused before the ration is added beneath it.
                        cxTreeList1.SetFocusedNode(prentNode);
                        cxTreeList1.AddNode(prentNode, item).Expanded = true;
                    }
                }
            }
            cxTreeList1.ExpandAll();
        }

        /// <summary>
        /// Reloads the dependent panels for the newly focused bill row, or passes null when no row
        /// is focused.
        /// </summary>
        /// <summary>
        /// Loads the entries of the bill node: focusing it raises billTree_AfterSelect, which loads
        /// them; without focus the bill's code is set directly.
        /// </summary>
        private void GetNextBillChildNodes(TreeListNode node, bool focus)
        {
            if (focus)
                BillTree.FocusedNode = node;
            else
                SetCurrentCode((node.Tag as DataRow)["BH"].ToString());
        }

        private void billTree_AfterSelect(object sender, FocusedNodeChangedEventArgs e)
        {
            // The row is null when nothing is focused or the record is not a DataRow; in that case
            // the current code is set to null. The code is set before the note, work content and
            // data panels refresh.
            DataRow row = BillTree.GetDataRecordByNode(BillTree.FocusedNode) as DataRow;
            SetCurrentCode(row == null ? null : row["BH"].ToString());
            ShowBillNote();
            ShowWorkContent();
            RefreshData();
        }

        /// <summary>
        /// 双击清单节点时工程量自动赋值功能
        /// </summary>
        private void list_DoubleClick(object sender, EventArgs e)
        {
            var node = BillTree.FocusedNode;
            if (node == null)
            {
                return;
            }
            // The focused node's Tag is taken to be a DataRow with an ID column.
            string idTemp = (node.Tag as DataRow)["ID"].ToString();

            // When no full bill is found for the ID, the handler returns without adding anything.
            ListingData itemRef = _ListingNavigationManager.GetFullQdById(idTemp);
            Action<TreeListNode> action = AppendBlockRationsToNode;
            if (itemRef == null)
            {
                return;
            }
            XmItem newXmItem = (XmItem)itemRef.CloneXmItemWithXmtz();
            newXmItem.Xmtz.XmTzItems.Clear();
            newXmItem.Sl = 1d;
            foreach (XmtzData xmtzData in itemRef.Xmtz)
            {
                XmTzItem tzItem = new XmTzItem();
                tzItem.CloneWith(xmtzData.Item);
                newXmItem.Xmtz.XmTzItems.Add(tzItem);
            }
            newXmItem.GZNRS.GzNrItems.Clear();
            foreach (GznrData gznrData in itemRef.GZNRS)
            {
                GzNrItem gzNrItem = new GzNrItem();
                gzNrItem.Name = gznrData.MC;
                newXmItem.GZNRS.GzNrItems.Add(gzNrItem);
            }

            // The double-clicked bill is always added as a new root node, whatever node is focused
            // in cxTreeList1.
            TreeListNode newNode = cxTreeList1.AddNode(null, newXmItem);
            // Child entries are added through AppendBlockRationsToNode only when checkedBlockNodes holds items.
            if (checkedBlockNodes != null && checkedBlockNodes.Count != 0)
            {
                action(newNode);
                newNode.ExpandAll();
            }
            newNode.Expanded = true;
            cxTreeList1.SetFocusedNode(newNode);
        }

        /// <summary>
        /// Supplies cell values from the node's DataRow Tag by column field name; for example, the
        /// fid column shows the row's ID value.
        /// </summary>
        private void tree_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn column = (TreeListColumn)e.Column;
            // The handler leaves e.Value unset when the node, its Tag, the column or its field
            // name is missing, or when NodeTagAs yields no DataRow.
            if (e.Node == null || e.Node.Tag == null)
                return;
            if (column == null || string.IsNullOrEmpty(column.FieldName))
                return;
            DataRow row = e.NodeTagAs<DataRow>();
            if (row == null)
                return;

            string fieldName = column.FieldName;
            if (fieldName == "")
                e.Value = row[""];
            else if (fieldName == "fid")
                e.Value = row["ID"];
            else if (fieldName == "")
                e.Value = row[""];
            else if (fieldName == "")
                e.Value = row[""];
        }

        /// <summary>
        /// Every focus change in this tree reloads the ration data through LoadRationData.
        /// </summary>
        private void tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            LoadRationData();
        }
        #endregion
    }
}
