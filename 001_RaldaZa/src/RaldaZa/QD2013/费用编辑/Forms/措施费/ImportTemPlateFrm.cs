/*
 * Lets the user pick a template in a tree view and apply it to the active catalog's CsfTable,
 * either replacing that table's items or merging into them. Selecting a template node loads its
 * XML into doc, and BindData fills the tree list with the Function elements of one SubTemplate,
 * keeping each XElement as the node's data. The two node-value handlers map each column to an XML
 * attribute through the column Tag, so grid edits are written straight into doc. Check changes are
 * also tracked by NAME in subTemplateXmlDoc. The OK button applies the selected template, from an
 * imported FyTable or from a template file, and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using System.Diagnostics;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    public partial class ImportTemPlateFrm : Form
    {
        /// <summary>
        /// Workspace passed in by the caller; its ActiveCatalog supplies the FyTable that the OK
        /// button changes.
        /// </summary>
        IDocumentWorkspace iDwgc;
        /// <summary>
        /// XML of the template selected most recently, replaced on each selection; the tree list
        /// nodes hold elements of this document, so grid edits change it in place.
        /// </summary>
        private XDocument doc;
        /// <summary>
        /// NAME values of the nodes currently checked in the tree list, kept without duplicates by
        /// CommonSetNodeValue and emptied after the OK button applies a template.
        /// </summary>
        private List<string> subTemplateXmlDoc = new List<string>();
        /// <summary>
        /// SubTemplate NAME that BindData looks for; it is set only when the selected template has
        /// no TemplateFile.
        /// </summary>
        private string innerTemplateName = "";
        private Dictionary<string, string> stdSelFyTsjDic = new Dictionary<string, string>();
        private Dictionary<string, string> zjSelFyTsjDic = new Dictionary<string, string>();

        /// <summary>
        /// Designer-created controls. The tree list columns are read and written through
        /// CommonGetNodeValue and CommonSetNodeValue, which treat each column's Tag as the name of
        /// an XML attribute.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkMerge;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeViewOpenTemplates;
        private System.Windows.Forms.Panel panelTree;
        private RaldaZa.UIControl.cxTreeList treeListEquipment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RaldaZa.Framework.UIBase.ToolStripCheckBox toolStripCheckBox1;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Label lblFile;

        public ImportTemPlateFrm()
        {
        }

        public ImportTemPlateFrm(IDocumentWorkspace workspace)
        {
            // InitializeComponent runs first so the designer-created controls exist before the
            // rest of the setup.
            InitializeComponent();
            iDwgc = workspace;
            subTemplateXmlDoc = new List<string>();
            zjSelFyTsjDic.Add("JGCLSSSJ", "");
            zjSelFyTsjDic.Add("DTCLSSSJ", "");
            LoadTemplates();
        }

        #region 数据加载
        /// <summary>
        /// Rebuilds tree from one SubTemplate of doc and returns that SubTemplate, or null when the
        /// document has no root, no match is found, or any exception occurs. The finally block
        /// attaches the value handlers and ends the unbound load even on those early returns.
        /// </summary>
        public XElement BindData(XDocument doc, string innerTemplateName, RaldaZa.UIControl.cxTreeList tree,
            EventHandler<GetNodeValueEventArgs> onGetNodeValue, EventHandler<SetNodeValueEventArgs> onSetNodeValue)
        {
            tree.BeginUnboundLoad();
            try
            {
                XElement result = null;
                tree.ClearNodes();
                if (doc.Root == null)
                {
                    return result;
                }

                //step 1: find out template
                XElement foundElement = null;
                string xElementName = "SubTemplate";
                // An empty name or "所有类别" selects the first SubTemplate; otherwise the NAME
                // attribute must match exactly, and a SubTemplate with no NAME throws, so null is
                // returned.
                if (string.IsNullOrEmpty(innerTemplateName) ||
                    innerTemplateName == "所有类别")
                {
                    foundElement = doc.Root.Elements(xElementName).FirstOrDefault();
                }
                else
                {
                    foundElement = doc.Root.Elements(xElementName).Where(p => p.Attribute("NAME").Value == innerTemplateName).FirstOrDefault();
                }

                if (foundElement != null)
                {
                    result = foundElement;
                    string sRLURI = "Function";
                    Action<XElement, string, TreeListNode> createSubNodes = null;
                    // Only child elements whose namespace URI is exactly "Function" become nodes.
                    // Each node shows the NAME attribute object and keeps the XElement as its
                    // data, which the value handlers read back.
                    createSubNodes = (e, uri, par) =>
                    {
                        //find all function node to add
                        var Functions = from p in e.Elements()
                                        where p.Name.NamespaceName == uri
                                        select p;

                        if (Functions.Count() > 0)
                        {
                            foreach (var item in Functions)
                            {
                                TreeListNode node;
                                //insert a function node

                                if (par == null)
                                {
                                    node = tree.AppendNode(new object[] { item.Attribute("NAME") }, item);

                                }
                                else
                                {
                                    node = tree.AppendNode(
                                        new object[] { item.Attribute("NAME") }, par, item);
                                }
                                //if its child has functions,recursion it
                                if (item.Elements().Any(p => p.Attribute("NAME").Value.StartsWith("_")))
                                {
                                    createSubNodes(item, sRLURI, node);
                                }
                            }
                        }


                    };
                    createSubNodes(foundElement, sRLURI, null);
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                tree.OnGetNodeValue = onGetNodeValue;
                tree.OnSetNodeValue = onSetNodeValue;
                tree.EndUnboundLoad();
            }
        }
        private void treeViewOpenTemplates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                return;
            }

            // A template with no TemplateFile is read from ImportPath, and selection is ignored
            // when that file is missing; otherwise TemplateFile is loaded after trimming spaces.
            CsXmTemPlate csXmTemPlate = e.Node.Tag as CsXmTemPlate;
            string path = "";
            if (string.IsNullOrEmpty(csXmTemPlate.TemplateFile))
            {
                path = csXmTemPlate.ImportPath;
                if (!File.Exists(path))
                {
                    return;
                }
                this.innerTemplateName = csXmTemPlate.Name;
            }
            else
            {
                path = csXmTemPlate.TemplateFile.Trim();
            }
            // A path ending in "所有类别" is not loaded from disk; the XML comes from SaveTemplate run
            // against a new, empty FyTable and is parsed from the returned string.
            if (path.EndsWith("所有类别"))
            {
                FyTable _fyTable = new FyTable();
                string xml = SaveTemplate(path, _fyTable);
                this.doc = XDocument.Parse(xml);
            }
            else
            {
                this.doc = XDocument.Load(path);
            }
            BindData(this.doc, this.innerTemplateName, treeListEquipment, CommonGetNodeValue, CommonSetNodeValue);
            UpdateCheckedNodes();
        }
        #endregion
        #region NodeValue
        /// <summary>
        /// Supplies a cell value from the node's XElement attribute named by the column Tag. For a
        /// Boolean column a non-empty "true" or "false" is parsed to a bool, while an empty value
        /// is passed as a string. Text that bool.Parse rejects throws, is written to Debug, and
        /// leaves the cell value unset.
        /// </summary>
        public void CommonGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            try
            {
                if (e.Node == null)
                {
                    return;
                }
                if (e.Column == null || e.Column.Tag == null)
                {
                    return;
                }
                XElement rootElm = e.NodeTagAs<XElement>();
                if (rootElm != null)
                {
                    XAttribute xAttri;
                    xAttri = rootElm.Attribute((string)e.Column.Tag);

                    if (xAttri == null)
                    {
                        return;
                    }
                    if (e.Column.UnboundType ==
                        DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean && !string.IsNullOrEmpty(xAttri.Value))
                    {
                        e.Value = bool.Parse(xAttri.Value);
                    }
                    else
                    {
                        e.Value = xAttri.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Every edit, whatever its column, first updates subTemplateXmlDoc by the node's NAME,
        /// then writes the value into the attribute named by the column Tag, creating that
        /// attribute when it is missing.
        /// </summary>
        public void CommonSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Column == null || e.Column.Tag == null)
            {
                return;
            }

            XElement rootElm = e.NodeTagAs<XElement>();
            if (rootElm == null)
            {
                return;
            }

            var xattr = rootElm.Attribute((string)e.Column.Tag);
            string xAtriValue = rootElm.Attribute("NAME").Value;
            // Example: checking a node named "_A" adds "_A" once; checking it again changes
            // nothing, and unchecking removes it. A null value converts to false, so it can only
            // remove.
            if (subTemplateXmlDoc.Contains(xAtriValue))
            {
                if (!Convert.ToBoolean(e.Value))
                {
                    subTemplateXmlDoc.Remove(xAtriValue);
                }
            }
            else
            {
                if (Convert.ToBoolean(e.Value))
                {
                    subTemplateXmlDoc.Add(xAtriValue);
                }
            }
            if (xattr != null)
            {
                // A null value leaves an existing attribute unchanged.
                if (e.Value == null)
                {
                    return;
                }
                xattr.SetValue(e.Value.ToString());
                return;
            }
            XAttribute _xattr = new XAttribute((string)e.Column.Tag, e.Value.ToString());
            rootElm.Add(_xattr);
        }

        #endregion

        #region 措施费清单
        /// <summary>
        ///确定
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            string name = "工程措施费";
            // The catalog's CsfTable is changed in place; its GUID is the key used to find the
            // template info for file-based templates.
            FyTable fyTable = this.iDwgc.ActiveCatalog.FyTables.CsfTable;
            string code = fyTable.GUID;
            // A selected node whose Tag is a CsXmTemPlate is required here.
            var csXmTemPlate = this.treeViewOpenTemplates.SelectedNode.Tag as CsXmTemPlate;
            if (string.IsNullOrEmpty(csXmTemPlate.TemplateFile))
            {
                FyTable templateTable = csXmTemPlate.ImportFyTable;
                // When the imported table is null nothing is applied, but the dialog still closes
                // with OK.
                if (templateTable != null)
                {
                    if (chkMerge.Checked)
                    {
                        MergeFyTable(templateTable, fyTable);
                    }
                    else
                    {
                        // Replacing clears the current items and adds the template's item objects
                        // themselves, so both tables then hold the same items.
                        fyTable.Items.Clear();
                        ((GList<FyItem>)templateTable.Items).ForEach(p => fyTable.Items.Add(p));
                        templateTable.SetCalcState(false);
                        RefreshFyTable(fyTable);
                    }
                }
            }
            else
            {
                string file = csXmTemPlate.TemplateFile.Trim();
                TemplateInfoItem templateInfo = TemplateManager.GetTemplateByType(code);
                if (chkMerge.Checked)
                {
                    // Merging resets a clone from the template file, then merges that clone into
                    // the current table, so the current items are merged with the template's
                    // instead of being overwritten.
                    FyTable newTable = (FyTable)fyTable.Clone();
                    // The shared template info is copied before its Path is changed, so
                    // later lookups of the same code and name are not affected.
                    TemplateInfoItem info = templateInfo.Copy(null) as TemplateInfoItem;
                    // GetFullPath resolves a relative TemplateFile against the process's current
                    // directory.
                    info.Path = Path.GetFullPath(file);
                    DocTempleteHelper.ResetFyTable(newTable, info, newTable.MBID);
                    MergeFyTable(newTable, fyTable);
                }
                else
                {
                    TemplateInfoItem info = templateInfo.Copy(null) as TemplateInfoItem;
                    info.Path = Path.GetFullPath(file);
                    // Without merging, the current table itself is reset from the template file
                    // and then refreshed.
                    DocTempleteHelper.ResetFyTable(fyTable, info, fyTable.MBID);
                    RefreshFyTable(fyTable);
                }
            }
            // Checked names are cleared before closing, so they do not carry over to a later use
            // of this form.
            subTemplateXmlDoc = new List<string>();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel and leaves the catalog's table unchanged.
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
