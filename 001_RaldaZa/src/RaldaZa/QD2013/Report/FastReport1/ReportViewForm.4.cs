/*
 * Supports three tree operations on the report print form: moving a report node below its next
 * sibling, importing report template files into the selected group, and collecting checked nodes.
 * Moving and importing both change the XML element returned by CreateXml on the node's Tag, save
 * that element's XDocument to GetReportXmlPath, and finish with RefreshTreeList(true). CheckChilds
 * and AddNodeAndCheckedChilds walk TreeNodeCollections recursively to gather checked item nodes
 * and group nodes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Control.MyTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using FR=FastReport;
using System.IO;
using DevExpress.XtraTabbedMdi;
using RaldaZa.Utility;
using RaldaZa.Control;
using System.Windows.Forms;
using RaldaZa.Control.StructTree;
using RaldaZa.QD20131.ObjectPropertyInfo;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表打印的窗体
    /// </summary>
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private void rBtnMoveDown_Click(object sender, EventArgs e)
        {
            // The handler is detached so that cloning, inserting, removing and reselecting nodes
            // do not fire mytree_AfterSelect mid-move; the finally block reattaches it even after
            // an early return or exception.
            reportTreeView.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.mytree_AfterSelect);
            try
            {
                TreeNode curNode = GetCurNode();
                if (curNode == null)
                {
                    return;
                }

                // The last node among its siblings cannot move down, so the method leaves without
                // any change.
                TreeNode nextNode = curNode.NextNode;
                if (nextNode == null)
                {
                    return;
                }

                XElement xe;
                XElement nextXe;
                // The Tag type of the current node decides whether both nodes are read as items or
                // groups; if the next sibling holds the other type, its cast yields null and the
                // check below stops the move.
                if (curNode.Tag is ReportItem)
                {
                    ReportItem item = curNode.Tag as ReportItem;
                    xe = item != null ? item.CreateXml() : null;
                    ReportItem nextItem = nextNode.Tag as ReportItem;
                    nextXe = nextItem != null ? nextItem.CreateXml() : null;
                }
                else
                {
                    ReportGroup group = curNode.Tag as ReportGroup;
                    xe = group != null ? group.CreateXml() : null;
                    ReportGroup nextGroup = nextNode.Tag as ReportGroup;
                    nextXe = nextGroup != null ? nextGroup.CreateXml() : null;
                }

                if (xe == null || nextXe == null)
                {
                    return;
                }
                // Removing the element and re-adding it after the next one swaps their XML order,
                // e.g. A,B,C with A current becomes B,A,C; the element's Document is read only
                // after re-adding it.
                xe.Remove();
                nextXe.AddAfterSelf(xe);

                XDocument doc = xe.Document;
                if (doc != null)
                {
                    doc.Save(GetReportXmlPath());
                }

                // The clone is inserted after the next node before the original is removed, so for
                // A(0),B(1),C(2) the clone goes to index 2, giving A,B,A',C, then B,A',C.
                TreeNode newNode = curNode.Clone() as TreeNode;
                if (newNode == null)
                {
                    return;
                }
                curNode.Parent.Nodes.Insert(nextNode.Index + 1, newNode);
                curNode.Remove();
                reportTreeView.SelectedNode = newNode;

                RefreshTreeList(true);
            }
            finally
            {
                reportTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mytree_AfterSelect);
            }
        }

        private void rBtnNew_Click(object sender, EventArgs e)
        {
            TreeNode curNode = GetSelectedReportNode();
            if (curNode == null)
            {
                return;
            }

            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Multiselect = true;
            fileOpenDialog.Filter = KeyWord_RaldaZa.FilterMhtmlRptx;
            fileOpenDialog.Filter = KeyWord_RaldaZa.FilterRptx;
            if (fileOpenDialog.ShowDialog() != DialogResult.OK) return;

            string[] fileNames = fileOpenDialog.FileNames;
            for (int i = 0; i < fileNames.Length; i++)
            {
                string openFile = fileNames[i];
                FileInfo fileInfo = new FileInfo(openFile);
                string fileName = fileInfo.Name;
                string xmlName = System.IO.Path.GetFileNameWithoutExtension(openFile);

                // Each file is copied, under its original file name, into a folder named after the
                // selected group under Template\Report\Rptx in the startup folder.
                ReportGroup group = curNode.Tag as ReportGroup;
                string ScheduleName = GetItemName(group != null ? group.CreateXml() : null);
                string strPath = System.IO.Path.Combine(Application.StartupPath, @"Template\Report\Rptx\" + ScheduleName + "\\" + fileName);

                ReportItem item;
                // A file with no matching child name is copied, overwriting any file already
                // there. For a duplicate the user chooses: Cancel skips it, Yes overwrites the
                // file and adds no new node, No keeps both copies.
                if (!IsExistNode(curNode, xmlName))
                {
                    fileInfo.CopyTo(strPath, true);
                }
                else
                {
                    DialogResult result = MessageBoxEx.Show(Info.RptFile, CxrptPublic.Info003);
                    if (result == DialogResult.Cancel)
                    {
                        continue;
                    }
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            fileInfo.CopyTo(strPath, true);
                        }
                        catch (Exception ae)
                        {
                            MessageBoxEx.Show(ae.Message, CxrptPublic.Info003);
                            // A failed copy ends the whole import, so the remaining files and the
                            // final tree refresh are skipped.
                            return;
                        }
                        continue;
                    }
                    if (result != DialogResult.No)
                    {
                        continue;
                    }

                    // The tick count keeps the renamed item unique; for example, "Sales" becomes
                    // "Sales_" plus the current ticks and is copied with the .rptx extension.
                    xmlName = xmlName + "_" + DateTime.Now.Ticks;
                    string newPath = System.IO.Path.Combine(Application.StartupPath, @"Template\Report\Rptx\" + ScheduleName + "\\" + xmlName + ".rptx");
                    try
                    {
                        fileInfo.CopyTo(newPath, true);
                    }
                    catch (Exception ae)
                    {
                        MessageBoxEx.Show(ae.Message, CxrptPublic.Info003);
                        return;
                    }
                }

                // New and renamed files both get a ReportItem added to the group's XML and a child
                // node with image index 1, and the document is saved once per file.
                item = new ReportItem(xmlName);

                ReportGroup groupCur = curNode.Tag as ReportGroup;
                if (groupCur != null)
                {
                    groupCur.CreateXml().Add(item.CreateXml());
                }

                TreeNode node = curNode.Nodes.Add(xmlName);
                node.Tag = item;
                node.ImageIndex = 1;

                XDocument doc = item.CreateXml().Document;
                if (doc != null)
                {
                    doc.Save(GetReportXmlPath());
                }
            }

            RefreshTreeList(true);
        }

        /// <summary>
        /// The search is depth first. Checked nodes tagged ReportItem go into list, other checked
        /// nodes go into groupList when one is given, and it always descends into children whether
        /// or not the parent is checked.
        /// </summary>
        private void CheckChilds(TreeNodeCollection nodes, List<TreeNode> list, List<TreeNode> groupList = null)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (TreeNode treenode in nodes)
                {
                    if (treenode.Checked && treenode.Tag is ReportItem)
                    {
                        list.Add(treenode);
                    }
                    else if (treenode.Checked)
                    {
                        groupList?.Add(treenode);
                    }
                    CheckChilds(treenode.Nodes, list, groupList);
                }
            }
        }

        /// <summary>
        /// Every node in the given collection is added whether it is checked or not, but below that
        /// level only checked ReportItem nodes are gathered, because no group list is passed.
        /// </summary>
        private void AddNodeAndCheckedChilds(TreeNodeCollection nodes, List<TreeNode> list)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (TreeNode treenode in nodes)
                {
                    list.Add(treenode);
                    CheckChilds(treenode.Nodes, list, null);
                }
            }
        }
    }
}
