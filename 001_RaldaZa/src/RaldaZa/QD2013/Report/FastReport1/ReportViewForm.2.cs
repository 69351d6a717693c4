/*
 * Two button handlers add folders and report entries to a tree of report templates. Each asks for
 * a name with InputName and rejects an empty name or one already used by a direct child of the
 * selected node. It then builds a ReportGroup or ReportItem and appends its element to the parent
 * group's Items. Next it prepares the file system under ExpansionReportTemplates: a new directory
 * for a folder, or a copy of Blank.frx for a report. Only if that step succeeds does it add the
 * tree node, save the XML document to ReportPath and call SetCaption(true).
 */
using RaldaZa.Calculation;
using RaldaZa.Excel;
using RaldaZa.Properties;
using RaldaZa.Report;
using RaldaZa.Util;
using FastReport;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using Gy.Print.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private void BtnAddReportGroup_Click(object sender, EventArgs e)
        {
            TreeNode parentNode = this.SelectedTreeNode();
            if (parentNode == null)
            {
                return;
            }
            // Folders are accepted only when the selected node carries the root caption, so
            // folders sit directly under the root.
            if (parentNode.Text != "报表模板")
            {
                MessageBox.Show("请在根节点下添加文件夹", "提示");
                return;
            }
            string nameByTreeView = this.InputName();
            if (string.IsNullOrEmpty(nameByTreeView))
            {
                MessageBox.Show("请输入名称", "提示");
                return;
            }
            if (this.NameExists(parentNode, nameByTreeView))
            {
                MessageBox.Show("名称不能重复", "提示");
                return;
            }
            var reportGroup = new ReportGroup(nameByTreeView);
            // The node's Tag holds its model object; when it is not a ReportGroup, the new element
            // is not attached to any parent.
            ReportGroup parentGroup = parentNode.Tag as ReportGroup;
            if (parentGroup != null)
            {
                parentGroup.Items.Add(reportGroup.Element);
            }
            try
            {
                // ReportFileName turns the element into a path relative to
                // ExpansionReportTemplates. Any exception is shown and returns before the tree or
                // the saved document change.
                string folder = this.ReportFileName((XElement)reportGroup.Element);
                string path = Application.StartupPath + ("\\ExpansionReportTemplates\\" + folder);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
                return;
            }
            // Image index 0 marks folders; reports use 1.
            TreeNode node = parentNode.Nodes.Add(nameByTreeView);
            node.Tag = reportGroup;
            node.ImageIndex = 0;
            // Document is the XDocument the element now belongs to, so saving it writes the whole
            // tree, including the new entry.
            XDocument document = reportGroup.Element.Document;
            if (document != null)
            {
                document.Save(this.ReportPath());
            }
            this.SetCaption(true);
        }

        /// <summary>
        /// Checks only the direct children's Text, with ordinal, case-sensitive equality, so "A"
        /// and "a" count as different names.
        /// </summary>
        private bool NameExists(TreeNode group, string name)
        {
            bool result = false;
            foreach (TreeNode treeNode in group.Nodes)
            {
                if (treeNode.Text == name)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike folders, a report may be added under any selected node.
        /// </summary>
        private void BtnAddReport_Click(object sender, EventArgs e)
        {
            TreeNode node = this.SelectedTreeNode();
            if (node == null)
            {
                return;
            }
            string name = this.InputName();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入名称", "提示");
                return;
            }
            if (this.NameExists(node, name))
            {
                MessageBox.Show("名称不能重复", "提示");
                return;
            }
            var item = new ReportItem(name);
            ReportGroup group = node.Tag as ReportGroup;
            if (group != null)
            {
                group.Items.Add(item.Element);
            }
            try
            {
                string input = this.ReportFileName((XElement)item.Element);
                input = Application.StartupPath + ("\\ExpansionReportTemplates\\" + input);
                // Blank.frx gives each new report its starting layout. An existing file is kept,
                // because the copy runs only when the target is absent.
                var template = new FileInfo(Application.StartupPath + "\\ExpansionReportTemplates\\" + "Blank.frx");
                if (!File.Exists(input))
                {
                    template.CopyTo(input, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
                return;
            }
            TreeNode node2 = node.Nodes.Add(name);
            node2.Tag = item;
            node2.ImageIndex = 1;
            XDocument document = item.Element.Document;
            if (document != null)
            {
                document.Save(this.ReportPath());
            }
            this.SetCaption(true);
        }
    }
}
