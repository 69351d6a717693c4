/*
 * Lets the user edit the SQL of each data-source entry that DataSourceConfig registers, rename,
 * add and remove entries, and preview a query's result columns in a grid. InitTree builds one tree
 * child per DataSourceConfig.DataElements entry under a single root, and each child's Tag holds
 * its DataElement. Selecting a node fills the editor and the path label. Each add, remove, rename
 * or save changes the entry's XElement and then saves that element's XDocument to
 * DataSourceConfig.ConfigPath. The refresh button runs the editor text through GenerateDataHelper
 * against the database file given at construction.
 */
#pragma warning disable
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Report.GenerateData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
#pragma warning restore
namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportSqlDataDeisignFrm : Form
    {
        /// <summary>
        /// Used only by the refresh handler, together with _selectedDbFile, to preview query
        /// results.
        /// </summary>
        private readonly GenerateDataHelper generator;
        private readonly string _selectedDbFile;
        /// <summary>
        /// Counts calls to SaveData, including calls that wrote nothing.
        /// </summary>
        private int _saveCount;
        public ReportSqlDataDeisignFrm(GenerateDataHelper generateHelper, string dbFile)
        {
            generator = generateHelper;
            _selectedDbFile = dbFile;
            InitializeComponent();
            // Must run after InitializeComponent, because treeViewReport is created there.
            InitTree();
        }
        private void InitTree()
        {
            // Registration comes before DataElements is read, and clearing the nodes keeps a
            // repeated call from duplicating them.
            DataSourceConfig.Register();
            treeViewReport.Nodes.Clear();
            var rootNode = (TreeNode)treeViewReport.Nodes.Add("报表配置");
            foreach (KeyValuePair<string, DataElement> kvp in DataSourceConfig.DataElements)
            {
                TreeNode node = rootNode.Nodes.Add(kvp.Key);
                node.Tag = kvp.Value;
            }
            treeViewReport.ExpandAll();
            treeViewReport.HideSelection = false;
            // With OwnerDrawText, the DrawNode handler sets DrawDefault, so the system still draws
            // each label. HideSelection false keeps the selected node visible while the editor has
            // focus.
            treeViewReport.DrawMode = TreeViewDrawMode.OwnerDrawText;
        }
        private void treeViewReport_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node has no DataElement tag, so kvp is null and the editor stays empty.
            // Clearing the grid's columns stops an earlier preview from showing under a different
            // entry.
            DataElement kvp = e.Node.Tag as DataElement;
            txtSqlEditing.Clear();
            txtSqlEditing.Text = kvp?.Sql;
            labelXPath.Text = "当前选中项表达式:" + e.Node.Text;
            dataGridViewTab.Columns.Clear();
        }
        /// <summary>
        /// 保存次数
        /// </summary>
        public int SaveCount
        {
            get { return this._saveCount; }
            set { this._saveCount = value; }
        }
        private void SaveData()
        {
            TreeNode treeNode = treeViewReport.SelectedNode;
            var kvp = treeNode == null ? null : treeNode.Tag as DataElement;
            // Text is written back only when the selected entry's element already has a Sql
            // attribute; otherwise nothing is saved.
            XAttribute sqlAttribute = kvp == null || kvp.Element == null ? null : kvp.Element.Attribute("Sql");
            if (sqlAttribute != null)
            {
                kvp.Element.Attribute("Sql").Value = txtSqlEditing.Text;
                XDocument doc = kvp.Element.Document;
                if (doc != null)
                {
                    doc.Save(DataSourceConfig.ConfigPath);
                }
                // Updating the cached Sql makes reselecting the node show the edited text without
                // reloading the file.
                kvp.Sql = txtSqlEditing.Text;
            }
            SaveCount = SaveCount + 1;
        }
        private void OnContextAdd(object sender, EventArgs e)
        {
            TreeNode parentNode = (TreeNode)treeViewReport.SelectedNode;

            if (parentNode != null)
            {
                DataElement parentData = parentNode.Tag as DataElement;
                try
                {
                    XDocument xDocument = parentData?.Element.Document;

                    // Adds only under a node without children, so selecting the root (while it has
                    // entries) does nothing. The new Data element goes right after the selected
                    // entry in the XML, and the new tree node goes at the matching position under
                    // the root. The Guid suffix keeps the generated names distinct.
                    if (parentNode.Nodes.Count == 0)
                    {
                        var tempEle = new XElement("Data");
                        var name = "未命名_" + Guid.NewGuid().ToString();
                        tempEle.SetAttributeValue("Name", name);
                        tempEle.SetAttributeValue("Sql", "");

                        if (parentData != null)
                        {
                            parentData.Element.AddAfterSelf(tempEle);
                        }

                        xDocument?.Save(DataSourceConfig.ConfigPath);

                        var parentRow = new TreeNode(name);
                        parentRow.Tag = new DataElement(tempEle);
                        treeViewReport.Nodes[0].Nodes.Insert(parentNode.Index + 1, parentRow);
                    }
                }
                catch (Exception exc)
                {
                    // The exception is logged to the console and rethrown, so a failed add still
                    // escapes the handler.
                    Console.WriteLine(exc);
                    throw;
                }
            }
        }
        /// <summary>
        /// 移除配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextRemove(object sender, EventArgs e)
        {
            TreeNode item = treeViewReport.SelectedNode;
            if (item == null)
            {
                return;
            }
            var kvp = item.Tag as DataElement;
            try
            {
                // The document is taken before Remove, because a detached element no longer
                // reports its Document. Removing the untagged root only drops the tree node.
                XDocument xDoc = kvp != null ? kvp.Element.Document : null;
                if (kvp != null)
                {
                    kvp.Element.Remove();
                }
                if (xDoc != null)
                {
                    xDoc.Save(DataSourceConfig.ConfigPath);
                }
                item.Remove();
                txtSqlEditing.Clear();
            }
            catch (Exception exc)
            {

                Console.WriteLine(exc);
                throw;
            }
        }
        /// <summary>
        /// 改变节点名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewReport_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null label means the edit ended without a change, and an unchanged label has
            // nothing to save.
            if (e.Label == null)
            {
                return;
            }
            if (e.Label == e.Node.Text)
            {
                return;
            }
            bool label = true;
            var kvp = e.Node.Tag as DataElement;
            try
            {
                treeViewReport.BeginUpdate();
                // An empty name is rejected: the finally block cancels the edit, so the node keeps
                // its old text and nothing is saved.
                if (e.Label == "")
                {
                    label = false;
                }
                if (kvp != null && label)
                {
                    kvp.Element.SetAttributeValue("Name", e.Label);
                }
            }
            catch (Exception ex)
            {

                SysUtils.ShowCxMsg(ex.Message, "更改树出错！");
                throw;
            }
            finally
            {
                e.Node.EndEdit(!label);
                e.CancelEdit = !label;
                // Runs even after the rethrow in the catch block, so updating is always ended. The
                // file is saved only for an accepted, non-empty name.
                var doc = kvp == null ? null : kvp.Element.Document;
                if (label)
                {
                    if (doc != null)
                    {
                        doc.Save(DataSourceConfig.ConfigPath);
                    }
                    labelXPath.Text = "当前选中项表达式:" + e.Label;
                }
                treeViewReport.EndUpdate();
            }
        }
        private void treeViewReport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var treeView = (TreeView)sender;
            if (treeView.SelectedNode != null && e.Button == MouseButtons.Left)
            {
                // Starts label editing, which the designer allows with LabelEdit; the result is
                // handled in treeViewReport_AfterLabelEdit.
                treeView.SelectedNode.BeginEdit();
            }
        }
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void tabButtonRefresh_Click(object sender, EventArgs e)
        {
            // An empty editor skips the preview and leaves the grid unchanged.
            if (string.IsNullOrEmpty(txtSqlEditing.Text))
            {
                return;
            }
            dataGridViewTab.Columns.Clear();
            DataTable table;
            try
            {
                dataGridViewTab.DataSource = null;
                // The table is bound only when GetColumns returns non-null. Failures are shown in
                // a message box rather than rethrown.
                if (generator.GetColumns(_selectedDbFile, txtSqlEditing.Text, out table) != null)
                {
                    dataGridViewTab.DataSource = table;
                }
            }
            catch (Exception exc)
            {
                SysUtils.ShowCxMsg(exc.Message, "刷新数据失败！");
            }
        }
        private void btnSaveOK_Click(object sender, EventArgs e)
        {
            // Saves only the currently selected entry.
            SaveData();
        }
    }
}
