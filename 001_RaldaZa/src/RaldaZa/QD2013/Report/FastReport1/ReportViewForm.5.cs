/*
 * Lets the user manage a tree of report templates and keeps the tree, the template files on disk
 * and the scheme XML in step. Checking a node sets IsActive on its element and on its expanded
 * children, then saves the scheme file. Renaming a template renames its .frx file, and renaming a
 * group renames its folder; the name and path in the XML change only after the move. Export copies
 * .frx files out. Every file path is built as Report\ under the startup folder plus GetElementPath
 * of the node's element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FastReport;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        /// <summary>
        /// Writes the scheme through Save_Element, then re-reads the ReportScheme element from
        /// GetXml into dHostchcnj5. The export handler calls this with Save false.
        /// </summary>
        void ReLoadScheme(bool Save = true)
        {
            Save_Element(GetSchemeFileName(), Save);
            dHostchcnj5 = GetXml().Element(R._ReportScheme).getweak<ReportScheme>(true);
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The handler unhooks itself while it runs and re-attaches at the end, so any Checked
            // change made during the work does not re-enter it.
            reportTreeView.AfterCheck -= treeView1_AfterCheck;
            Action<TreeNodeCollection> action = null;
            // The lambda captures this value, so every child gets the clicked node's state, not
            // its own.
            bool isChecked = e.Node.Checked;
            XElement element = null;
            // If the tag is neither a template nor a group, element stays null. Children are still
            // updated, but the save below is skipped, so those changes stay in memory only.
            if (e.Node.getTag() is ReportItem)
            {
                element = (e.Node.getTag() as ReportItem)?.element;
                if (element != null)
                {
                    element.SetElementValue(R._IsActive, (object)isChecked);
                }
            }
            else if (e.Node.getTag() is ReportGroup)
            {
                element = (e.Node.getTag() as ReportGroup)?.element;
                if (element != null)
                {
                    element.SetElementValue(R._IsActive, (object)isChecked);
                }
            }
            // Propagates the node's new state to its child elements only, not to the
            // TreeNode.Checked flags. Recursion goes only into expanded children, so collapsed
            // subtrees keep their old IsActive value. Child tags may be templates or groups;
            // children without an element are skipped.
            action = (m) =>
            {
                foreach (TreeNode n in m)
                {
                    XElement childElement = (n.getTag() as ReportItem)?.element ?? (n.getTag() as ReportGroup)?.element;
                    if (childElement != null) childElement.SetElementValue(R._IsActive, (object)isChecked);
                    if (n.IsExpanded) action.Invoke(n.Nodes);
                }
            };
            action.Invoke(e.Node.Nodes);
            // Only the clicked node's document is saved. Children share it only if their elements
            // belong to the same XDocument.
            if (element != null && element.Document != null)
            {
                element.Document.SaveToFile(GetSchemeFileName());
            }
            reportTreeView.AfterCheck += treeView1_AfterCheck;
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // A left click with a node already selected scrolls that node into view.
            if (e.Button == MouseButtons.Left && tree.SelectedNode != null)
            {
                tree.SelectedNode.EnsureVisible();
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            bool edit = false;
            // These four group names can't be renamed; the edit is cancelled before any file or
            // XML work.
            if (e.Node.getTag() is ReportGroup
                && (e.Node.Text == "ProtectedGroup1"
                    || e.Node.Text == "ProtectedGroup2"
                    || e.Node.Text == "ProtectedGroup3"
                    || e.Node.Text == "ProtectedGroup4"))
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Label == null) return; // 撤销编辑操作
            // An unchanged label returns with CancelEdit still false, so it is accepted as a
            // no-op. From here edit is assumed to succeed, and each failing branch resets it to
            // false.
            if ((e.Label ?? e.Node.Text) == e.Node.Text) { return; } edit = true;
            try
            {
                reportTreeView.BeginUpdate();
                // An empty label falls back to the node text. Then newfile equals oldfile, so the
                // exists check below usually shows the message and the edit is rejected.
                string label = (string.IsNullOrEmpty(e.Label) ? e.Node.Text : e.Label);
                // The folder comes from the current group node, not from e.Node. If that node's
                // tag is not a ReportGroup, nothing is moved and edit stays true, so the new label
                // is kept.
                TreeNode paraent = GetCurrentGroupNode();
                TreeNode node = GetCurrentNode();
                if (paraent.getTag() is ReportGroup)
                {
                    ReportGroup gp = (paraent.getTag() as ReportGroup);
                    string aaa = GetElementPath(gp != null ? gp.element : null);
                    string oldfile = ""; string newfile = "";
                    XElement element = null;
                    XElement nameElement = null; XElement pathElement = null;
                    if (e.Node.getTag() is ReportItem)
                    {
                        // For example, group path Sales, node Monthly and label Q1 move
                        // Report\Sales\Monthly.frx to Report\Sales\Q1.frx.
                        oldfile = Path.Combine(Application.StartupPath, string.Concat(new string[] { "Report\\", aaa, "\\", e.Node.Text, ".frx" }));
                        newfile = Path.Combine(Application.StartupPath, string.Concat(new string[] { "Report\\", aaa, "\\", label, ".frx" }));
                        // XML name and path are updated only after the move succeeds.
                        nameElement = (node.getTag() as ReportItem)?.element.Element(R._ReportName);
                        pathElement = (node.getTag() as ReportItem)?.element.Element(R._Path);

                        element = (paraent.getTag() as ReportGroup)?.element;
                    }
                    else
                    {
                        oldfile = Path.Combine(Application.StartupPath, "Report\\" + aaa);
                        // Only the last path segment is replaced. For example, ...\Report\A\B with
                        // label C becomes ...\Report\A\C.
                        newfile = oldfile.Substring(0, oldfile.LastIndexOf("\\")) + "\\" + label;
                        nameElement = (paraent.getTag() as ReportGroup)?.element.Element(R._GroupName);
                        element = (paraent.getTag() as ReportGroup)?.element;
                    }

                    FileInfo source = new FileInfo(oldfile);
                    // If the target already exists, the rename is refused with a message, and
                    // neither the disk nor the XML changes.
                    if (!File.Exists(newfile))
                    {
                        if (e.Label != "")
                        {
                            source.MoveTo(newfile);
                            if (nameElement != null) nameElement.SetValue(label);
                            if (pathElement != null) pathElement.SetValue(label + ".frx");
                            if (element != null && element.Document != null)
                            {
                                element.Document.SaveToFile(GetSchemeFileName());
                            }
                        }
                        else
                        {
                            edit = false;
                        }
                    }
                    else
                    {
                        edit = false;
                        MessageBox.Show("文件已经存在", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
                // The error is shown and then rethrown. The finally block still runs first, with
                // edit as it stood when the error occurred.
                throw;
            }
            finally
            {
                // When edit is false, the tree keeps the old label.
                e.CancelEdit = !edit;
                e.Node.setTag(edit);
                reportTreeView.EndUpdate();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            // Collects the checked nodes; the current selection is used only when none are
            // checked.
            GetCheckedNodes(reportTreeView.Nodes, nodes, null);
            if (nodes.Count == 0 && reportTreeView.SelectedNode == null)
            {
                MessageBox.Show(R.未选择模板导出对象, "提示");
                return;
            }
            // Two or more checked nodes go to a chosen folder, while one node uses a save dialog
            // instead.
            if (nodes.Count > 1)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = "请选择另外保存的地方?";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dialog.SelectedPath))
                    {
                        MessageBox.Show("请选择导出位置", "提示");
                        return;
                    }
                    foreach (var n in nodes)
                    {
                        var reportItem = n.getTag() as ReportItem;
                        string file = GetElementPath(reportItem != null ? reportItem.element : null);
                        file = Path.Combine(Application.StartupPath, "Report\\" + file);
                        FileInfo source = new FileInfo(file);
                        try
                        {
                            // Each target is named from the node text, not from the source file.
                            // Existing targets are skipped without notice. The first copy error
                            // ends the loop, leaves earlier copies in place and skips
                            // ReLoadScheme.
                            string targetFileName = dialog.SelectedPath + "\\" + n.Text + ".frx";
                            if (!File.Exists(targetFileName))
                            {
                                source.CopyTo(targetFileName, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "提示");
                            return;
                        }
                    }
                    MessageBox.Show("导出成功!", "提示");
                }
                // Runs after the folder dialog whether or not the user confirmed it.
                ReLoadScheme(false);
                return;
            }

            TreeNode node = reportTreeView.SelectedNode;
            if (nodes.Count == 1)
            {
                // A single checked node takes priority over the selection.
                node = nodes.FirstOrDefault();
            }
            if (node == null) return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "请选择另外保存的地方?";
            sfd.FileName = node.Text;
            sfd.Filter = "报表模板文件|*.frx|所有文件|*.*";
            // No overwrite prompt is shown. An existing file is left untouched below, yet success
            // is still reported.
            sfd.OverwritePrompt = false;
            sfd.DefaultExt = "frx";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(sfd.FileName))
                {
                    MessageBox.Show("请选择导出位置", "提示");
                    return;
                }
                var reportItem = node.getTag() as ReportItem;
                string file = GetElementPath(reportItem != null ? reportItem.element : null);
                file = Path.Combine(Application.StartupPath, "Report\\" + file);
                FileInfo source = new FileInfo(file);
                try
                {
                    if (!File.Exists(sfd.FileName))
                    {
                        source.CopyTo(sfd.FileName, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                    return;
                }
                MessageBox.Show("导出成功!", "提示");
            }
            ReLoadScheme(false);
        }

        /// <summary>
        /// Uses the same path rule as export. When the tag is not a ReportItem, GetElementPath
        /// receives null and decides the result.
        /// </summary>
        private string GetReportFilePath(TreeNode node)
        {
            ReportItem reportItem = node.getTag() as ReportItem;
            return Path.Combine(Application.StartupPath, "Report\\" + GetElementPath(reportItem != null ? reportItem.element : null));
        }
    }
}
