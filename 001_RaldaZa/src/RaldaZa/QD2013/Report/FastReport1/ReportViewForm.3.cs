/*
 * Deletes report entries, or moves one up, in a tree view whose nodes carry ReportItem or
 * ReportGroup tags. A deletion removes the entry's file or folder under the startup folder and
 * detaches its XML element from the configuration document. It then saves that document to
 * GetReportConfigPath and refreshes the view. Checked nodes take priority, and the selected node
 * is used only when nothing is checked. Moving up reorders the XML element and the tree node
 * together, with the AfterSelect handler detached while the tree changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private void DeleteReport_Click(object sender, EventArgs e)
        {
            List<TreeNode> checkedItems = new List<TreeNode>();
            List<TreeNode> checkedGroups = new List<TreeNode>();
            // CollectCheckedNodes fills both lists from the whole tree, splitting the checked
            // nodes into single reports and groups.
            CollectCheckedNodes(reportTreeView.Nodes, checkedItems, checkedGroups);

            // With nothing checked and nothing selected there is nothing to delete, so the user
            // gets a message and the method returns.
            if (checkedItems.Count == 0 && checkedGroups.Count == 0 && reportTreeView.SelectedNode == null)
            {
                MessageBox.Show("<unreadable:517450>", "提示");
                return;
            }

            // Keeps the document of the first element removed. That document is the one written
            // back to the configuration path after all removals.
            XDocument bodyXD = null;
            if (checkedItems.Count != 0 || checkedGroups.Count != 0)
            {
                // Declining the confirmation only refreshes the view. No file, element or node is
                // touched.
                if (MessageBox.Show("<unreadable:517480>", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    RefreshView(true);
                    return;
                }

                foreach (TreeNode item in checkedItems)
                {
                    try
                    {
                        if (item.Tag is ReportItem)
                        {
                            ReportItem ritem = item.Tag as ReportItem;
                            XElement ritemBodyXE = ritem != null ? ritem.Save() : null;
                            if (ritemBodyXE == null)
                                return;
                            string fileName = GetReportFileName(ritemBodyXE);
                            // The file name comes from the element's own data and is joined to the
                            // startup folder with a fixed prefix. FileInfo.Delete does not throw
                            // when the file is already gone.
                            new FileInfo(Path.Combine(Application.StartupPath, "<unreadable:175066>" + fileName)).Delete();
                            // The document must be read before Remove, because a detached element
                            // no longer belongs to any document.
                            XDocument itemXD = ritemBodyXE.Document;
                            ritemBodyXE.RemoveAll();
                            ritemBodyXE.Remove();
                            if (bodyXD == null)
                                bodyXD = itemXD;
                        }
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message, "提示"); return; }
                    // The node leaves the tree only after its file and XML element are gone. An
                    // exception for an item returns before this line, without saving the document
                    // or refreshing.
                    item.Remove();
                }

                foreach (TreeNode item in checkedGroups)
                {
                    try
                    {
                        // Nodes with these root texts are never deleted. They are skipped and the
                        // rest are still handled.
                        if (item.Text == "报表模版" || item.Text == "<unreadable:131710>" || item.Text == "<unreadable:131610>")
                            continue;
                        if (item.Tag is ReportGroup)
                        {
                            ReportGroup group = item.Tag as ReportGroup;
                            XElement groupBodyXE = group != null ? group.Save() : null;
                            if (groupBodyXE == null)
                                return;
                            string dirName = GetReportFileName(groupBodyXE);
                            // A recursive delete removes the group folder with everything inside
                            // it. It throws if the folder does not exist, and the handler below
                            // reports that.
                            Directory.Delete(Path.Combine(Application.StartupPath, "<unreadable:175066>" + dirName), true);
                            XDocument groupXD = groupBodyXE.Document;
                            groupBodyXE.RemoveAll();
                            groupBodyXE.Remove();
                            if (bodyXD == null)
                                bodyXD = groupXD;
                        }
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message, "提示"); break; }
                    // An exception in this loop breaks out of it instead of returning. Removals
                    // made before the failure are therefore still saved and the view refreshed.
                    item.Remove();
                }

                if (bodyXD != null)
                    bodyXD.Save(GetReportConfigPath());
                RefreshView(true);
                return;
            }

            // This path runs only when nothing is checked, so it acts on the selected node alone.
            if (MessageBox.Show("<unreadable:517480>", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                RefreshView(true);
                return;
            }

            TreeNode node = reportTreeView.SelectedNode;
            try
            {
                // A protected root returns here without deleting anything, saving or refreshing.
                if (node.Text == "报表模版" || node.Text == "<unreadable:131710>" || node.Text == "<unreadable:131610>")
                    return;
                if (node.Tag is ReportItem)
                {
                    ReportItem ritem = node.Tag as ReportItem;
                    XElement ritemBodyXE = ritem != null ? ritem.Save() : null;
                    if (ritemBodyXE == null)
                        return;
                    string fileName = GetReportFileName(ritemBodyXE);
                    new FileInfo(Path.Combine(Application.StartupPath, "<unreadable:175066>" + fileName)).Delete();
                    XDocument itemXD = ritemBodyXE.Document;
                    ritemBodyXE.RemoveAll();
                    ritemBodyXE.Remove();
                    if (bodyXD == null)
                        bodyXD = itemXD;
                }
                else if (node.Tag is ReportGroup)
                {
                    ReportGroup group = node.Tag as ReportGroup;
                    XElement groupBodyXE = group != null ? group.Save() : null;
                    if (groupBodyXE == null)
                        return;
                    string dirName = GetReportFileName(groupBodyXE);
                    Directory.Delete(Path.Combine(Application.StartupPath, "<unreadable:175066>" + dirName), true);
                    XDocument groupXD = groupBodyXE.Document;
                    groupBodyXE.RemoveAll();
                    groupBodyXE.Remove();
                    if (bodyXD == null)
                        bodyXD = groupXD;
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "提示"); return; }
            // The node is removed only when the deletion above finished without an exception or an
            // early return.
            node.Remove();

            if (bodyXD != null)
                bodyXD.Save(GetReportConfigPath());
            RefreshView(true);
        }

        private void MoveUpReport_Click(object sender, EventArgs e)
        {
            // The handler is detached so that cloning, removing and reselecting nodes do not fire
            // AfterSelect. The finally block reattaches it on every exit, including the early
            // returns.
            reportTreeView.AfterSelect -= new TreeViewEventHandler(ReportTree_AfterSelect);
            try
            {
                TreeNode node = GetSelectedNode();
                if (node == null)
                    return;

                XElement currentXE;
                XElement prevXE;
                // A tag that is not a ReportItem is treated as a group. If either cast yields
                // null, the check below stops the move.
                if (node.Tag is ReportItem)
                {
                    TreeNode prevNode = node.PrevNode;
                    if (prevNode == null)
                        return;
                    ReportItem ritem = node.Tag as ReportItem;
                    currentXE = ritem != null ? ritem.Save() : null;
                    ReportItem prevItem = prevNode.Tag as ReportItem;
                    prevXE = prevItem != null ? prevItem.Save() : null;
                }
                else
                {
                    TreeNode prevNode = node.PrevNode;
                    if (prevNode == null)
                        return;
                    ReportGroup group = node.Tag as ReportGroup;
                    currentXE = group != null ? group.Save() : null;
                    ReportGroup prevGroup = prevNode.Tag as ReportGroup;
                    prevXE = prevGroup != null ? prevGroup.Save() : null;
                }

                if (currentXE == null || prevXE == null)
                    return;
                // Removing the element and re-adding it before the previous sibling swaps their
                // order. The document is read afterwards, once the element is attached again.
                currentXE.Remove();
                prevXE.AddBeforeSelf(currentXE);
                XDocument bodyXD = currentXE.Document;
                if (bodyXD != null)
                    bodyXD.Save(GetReportConfigPath());

                TreeNode newNode = node.Clone() as TreeNode;
                if (newNode == null)
                    return;
                // The clone is inserted before the original is removed. For a node at index 3, the
                // clone goes to 2 and the original shifts to 4, so removing it leaves the clone
                // directly above its former predecessor.
                node.Parent.Nodes.Insert(node.Index - 1, newNode);
                node.Remove();
                // Selecting the clone keeps the moved entry selected, so repeated clicks keep
                // moving it up.
                reportTreeView.SelectedNode = newNode;
                RefreshView(true);
            }
            finally
            {
                reportTreeView.AfterSelect += new TreeViewEventHandler(ReportTree_AfterSelect);
            }
        }
    }
}
