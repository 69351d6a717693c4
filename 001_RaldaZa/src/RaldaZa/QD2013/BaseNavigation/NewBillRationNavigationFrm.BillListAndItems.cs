/*
 * Lets the user browse a listing (bill) tree and its rations, and build a tree of work items in
 * cxTreeList1 from them. Picking a node in tvProject reloads BillTree through LoadBillList, and
 * LoadRations fills tlRationList from one or more ration sources. AddXmItem_Click picks a ration
 * from whichever view applies and converts it to an XmItem. The item goes under a matching listing
 * node in cxTreeList1, or under a listing node built from the focused bill row. The delete, clear
 * and close handlers edit that result tree or close the form. SetCurrentCode and InDustry_NewProj
 * share codeUpdateDepth so that changing the code does not trigger a ration reload.
 */
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Frames;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        /// <summary>
        /// Created on first access with the CurrentProjectID of that moment and then cached, so a
        /// later change of CurrentProjectID does not reach this manager.
        /// </summary>
        public ListingGuideManager Manager => lazyListingGuideManager ?? (lazyListingGuideManager = new ListingGuideManager(CurrentProjectID));

        /// <summary>
        /// Cached the same way as Manager: the project ID is read once, on first access.
        /// </summary>
        public RationNavigationManager Operate => lazyRationNavigationManager ?? (lazyRationNavigationManager = new RationNavigationManager(CurrentProjectID));

        private void LoadBillList(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            // A tag holding a DataRow gives its ListingID column; any other tag is used through
            // its string form.
            string id;
            if (node.Tag is DataRow)
            {
                id = (node.Tag as DataRow)["ListingID"].ToString();
            }
            else
            {
                id = node.Tag.ToString();
            }
            listingDataTable = (DataTable)_ListingNavigationManager.GetListingData(id);
            // BillTree is cleared and refilled with one root node per listing row, so no nodes
            // from an earlier listing remain.
            BillTree.Nodes.Clear();
            foreach (DataRow dataRow in listingDataTable.Rows)
            {
                BillTree.AppendNode(null, dataRow);
            }
            // Selecting the first bill leaves tlRationList to be driven by that selection; with no
            // bills, the ration list is emptied here instead.
            if (BillTree.Nodes.Count > 0)
            {
                BillTree.Nodes[0].Selected = true;
                return;
            }
            tlRationList.Nodes.Clear();
            tlRationList.RefreshDataSource();
        }

        /// <summary>
        /// While currentCode is assigned, codeUpdateDepth is above zero, and InDustry_NewProj
        /// returns without reloading. The finally block lowers the depth again even if the
        /// assignment throws.
        /// </summary>
        private void SetCurrentCode(string code)
        {
            codeUpdateDepth++;
            try
            {
                currentCode = code;
            }
            finally
            {
                codeUpdateDepth--;
            }
        }

        /// <summary>
        /// Walks up the Parent links and returns the root's text. For a node two levels below a
        /// root named "A", the result is "A"; a null node gives null.
        /// </summary>
        private string GetParentName(TreeNode tn)
        {
            if (tn == null)
            {
                return null;
            }
            if (tn.Parent == null)
            {
                return tn.Text;
            }
            return GetParentName(tn.Parent);
        }

        private void LoadRations()
        {
            // If tlRationList has no selected nodes, dataTable stays null and the grid is bound to
            // null, which clears it.
            DataTable dataTable = null;
            if (tlRationList.GetSelectedNodes(false, false, false).Count > 0)
            {
                string text = "";
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                string parentName = GetParentName(tvProject.SelectedNode);
                // When the root name maps to a set of ration sources, their tables are merged into
                // one; otherwise the project's own Manager supplies the data.
                if (!string.IsNullOrEmpty(parentName) && RaldaZa.QD2013.QDCommon.QdZyConfig.GetRationByName(parentName) != null)
                {
                    try
                    {
                        foreach (string rationByName in RaldaZa.QD2013.QDCommon.QdZyConfig.GetRationByName(parentName))
                        {
                            ListingGuideManager listingGuideManager = new ListingGuideManager(rationByName);
                            // The first non-null table becomes the target, and rows from later
                            // sources are appended to it.
                            if (dataTable == null)
                            {
                                dataTable = (DataTable)listingGuideManager.GetRationData(currentListingId, text);
                                continue;
                            }
                            DataTable rationTable = (DataTable)listingGuideManager.GetRationData(currentListingId, text);
                            if (rationTable == null)
                            {
                                continue;
                            }
                            for (int i = 0; i < rationTable.Rows.Count; i++)
                            {
                                // Each copied row is sized to the target table's columns. If a
                                // source has more columns than the target, CopyTo throws and the
                                // catch below shows the error.
                                object[] array = new object[dataTable.Columns.Count];
                                rationTable.Rows[i].ItemArray.CopyTo(array, 0);
                                dataTable.Rows.Add(array);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(336992) + ex.ToString());
                    }
                }
                else
                {
                    dataTable = (DataTable)Manager.GetRationData(currentListingId, text);
                }
            }
            tlRationList.DataSource = dataTable;
        }

        private void InDustry_NewProj(object sender, EventArgs e)
        {
            // Skips the reload while SetCurrentCode is running.
            if (codeUpdateDepth > 0)
            {
                return;
            }
            LoadRations();
        }

        private void Tree_CustomDrawNodeIndicator(object sender, CustomDrawNodeIndicatorEventArgs e)
        {
            // Numbers rows from 1: the node at index 0 shows "1". Setting ImageIndex to -1 drops
            // the indicator image so only the number shows.
            TreeList treeList = sender as TreeList;
            (e.ObjectArgs as IndicatorObjectInfoArgs).DisplayText = (treeList.GetNodeIndex(e.Node) + 1).ToString();
            (e.ObjectArgs as IndicatorObjectInfoArgs).Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            e.ImageIndex = -1;
        }

        private void AddXmItem_Click(object sender, EventArgs e)
        {
            List<RationData> list = new List<RationData>();
            TreeListNode parentNode = null;
            // When the workspace document has this type, the ration focused in RationTree is added
            // as a new root node and none of the steps below run.
            if (Workspace.Document.GetType().Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229958))
            {
                TreeListNode rationNode = RationTree.FocusedNode;
                if (rationNode == null)
                {
                    return;
                }
                string rationId = (rationNode.Tag as DataRow)["ID"].ToString();
                RaldaZa.QD2013.Model.XmItem gcBill = specialtyRationManager.GetRationData(Convert.ToInt32(rationId)).ToXmItem();
                cxTreeList1.AppendNode(null, gcBill).Expanded = true;
                return;
            }
            if (tabQDData.SelectedTab.Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(336980))
            {
                TreeListNode focusedNode = tlRationList.FocusedNode;
                // Root rows of tlRationList are skipped; only child rows carry a code to look up.
                if (focusedNode == null || focusedNode.Level == 0)
                {
                    return;
                }
                string xmcode = focusedNode.DataAs<DataRow>()[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(241292)].ToString();
                list = ((IDataProvider)Workspace.DataProvider).GetRationByBhBm(xmcode, true);
            }
            else if (cxTreeList1.FocusedNode != null)
            {
                TreeListNode rationNode = RationTree.FocusedNode;
                if (rationNode == null)
                {
                    return;
                }
                string rationId = (rationNode.Tag as DataRow)["ID"].ToString();
                RationData rationData = specialtyRationManager.GetRationData(Convert.ToInt32(rationId));
                list.Add(rationData);
            }
            // From here on only the first ration found is used. Its quantity starts at 1 with a
            // fixed expression.
            if (list == null || list.Count <= 0)
            {
                return;
            }
            RaldaZa.QD2013.Model.XmItem xmItem = list[0].ToXmItem();
            xmItem.SlExp = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230736);
            xmItem.Sl = 1.0;
            // When currentCode is empty, the item is not appended anywhere; only ExpandAll runs.
            if (!string.IsNullOrEmpty(currentCode))
            {
                // IsMatchedNode chooses the root listing node that should own the new item.
                parentNode = cxTreeList1.Nodes.FirstOrDefault(IsMatchedNode);
                if (parentNode == null)
                {
                    // No matching listing is in the tree yet, so one is built from the row focused
                    // in BillTree and added as a root. The ration item is then placed under it.
                    TreeListNode billNode = BillTree.FocusedNode;
                    if (billNode == null)
                    {
                        return;
                    }
                    string listingId = (billNode.Tag as DataRow)["ID"].ToString();
                    ListingData listing = _ListingNavigationManager.GetFullQdById(listingId);
                    if (listing != null)
                    {
                        RaldaZa.QD2013.Model.XmItem listingItem = listing.XmGcsl;
                        listingItem.Sl = 1.0;
                        // If the listing unit and the ration unit have no valid conversion rate,
                        // the ration's quantity and expression are cleared rather than left at 1.
                        if (!UnitHelper.IsValidRate(UnitHelper.GetConvertRate(listingItem.Unit, xmItem.Unit)))
                        {
                            xmItem.SlExp = "";
                            xmItem.Sl = 0.0;
                        }
                        // The listing's feature list is rebuilt to hold only the names from the
                        // loaded Xmtz entries.
                        listingItem.XmTz.XmTzItems.Clear();
                        foreach (XmtzData item in listing.Xmtz)
                        {
                            RaldaZa.QD2013.Model.XmTzItem item2 = new RaldaZa.QD2013.Model.XmTzItem
                            {
                                Name = item.Name
                            };
                            listingItem.XmTz.XmTzItems.Add(item2);
                        }
                        TreeListNode listingNode = cxTreeList1.AppendNode(null, listingItem);
                        listingNode.Expanded = true;
                        cxTreeList1.FocusedNode = listingNode;
                        cxTreeList1.AppendNode(listingNode, xmItem).Expanded = true;
                    }
                }
                else
                {
                    RaldaZa.QD2013.Model.XmItem parentItem = parentNode.Tag as RaldaZa.QD2013.Model.XmItem;
                    // The child quantity is the parent quantity scaled by the unit rate. For
                    // example, a parent Gcl of 10 with a rate of 0.01 gives 0.1.
                    double rate = UnitHelper.GetConvertRate(parentItem.Unit, xmItem.Unit);
                    if (UnitHelper.IsValidRate(rate))
                    {
                        xmItem.Gcl = (parentNode.Tag as RaldaZa.QD2013.Model.XmItem).Gcl * rate;
                    }
                    else
                    {
                        xmItem.SlExp = "";
                        xmItem.Sl = 0.0;
                    }
                    cxTreeList1.AppendNode(parentNode, xmItem).Expanded = true;
                }
            }
            cxTreeList1.ExpandAll();
        }

        private void DeleteXmItem_Click(object sender, EventArgs e)
        {
            // If nothing is selected, the handler returns and the tree is not refreshed.
            if (cxTreeList1.Selection.Count <= 0)
            {
                return;
            }
            // The selected nodes are removed one by one, each through DeleteNode.
            foreach (TreeListNode node in cxTreeList1.GetSelectedNodes(false, false, false))
            {
                cxTreeList1.DeleteNode(node);
            }
            cxTreeList1.Refresh();
        }

        private void ClearXmItems_Click(object sender, EventArgs e)
        {
            // XmList is replaced with a new empty list, not cleared in place, and every node in
            // the result tree is removed.
            XmList = new List<RaldaZa.QD2013.Model.XmItem>();
            cxTreeList1.Nodes.Clear();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
