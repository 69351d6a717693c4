/*
 * Shows a checkbox tree of the workspace's catalog hierarchy and exports the checked Dwgc projects
 * as project files into a folder the user picks. The constructor builds the tree from the
 * workspace document, leaving out Fxgc entries, and checks the branch of the active catalog. Each
 * tree node carries a CatalogNodeModel tag whose Checked flag the check handlers keep in step with
 * the node. On OK the tree is walked recursively. Each checked project is then saved on its own
 * under folders named after its ancestors, or all checked projects are merged into one document
 * and saved once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using System.Linq;
using System.IO;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.Framework.Core.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.Framework.UIBase.Extension;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    public class BatchOutPutCatalog : Form
    {
        /// <summary>
        /// Must be set before the tree is bound; the constructor reads its ActiveCatalog and
        /// Document.
        /// </summary>
        public IDocumentWorkspace documentWorkspace { get; set; }

        /// <summary>
        /// Catalog whose tree node is preselected: the active catalog, or its Dwgc parent when the
        /// active catalog is an Fxgc, since Fxgc entries get no node.
        /// </summary>
        private GcCatalog _document;
        /// <summary>
        /// Set by setNodes when it meets _document; stays null if _document is not reached in the
        /// tree.
        /// </summary>
        private TreeNode _activeNode;

        private System.ComponentModel.IContainer components = null;
        private TreeView treeView1;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox checkBoxMerge;

        public BatchOutPutCatalog(IDocumentWorkspace _documentWorkspace)
        {
            documentWorkspace = _documentWorkspace;
            InitializeComponent();
            if ((documentWorkspace.ActiveCatalog) is Fxgc)
            {
                _document = (documentWorkspace.ActiveCatalog).ParentAs<Dwgc>();
            }
            else
            {
                _document = (GcCatalog)documentWorkspace.ActiveCatalog;
            }
            // BindData must run before InitCheckState because it is what finds _activeNode.
            this.BindData();
            this.InitCheckState();
        }

        private void InitCheckState()
        {
            if (this._activeNode == null)
            {
                return;
            }

            (this._activeNode.Tag as CatalogNodeModel).Checked = true;
            // Setting Checked in code raises AfterCheck with an Unknown action, which the handler
            // ignores, so the tag above is set by hand.
            this._activeNode.Checked = true;
            if (this._activeNode.Nodes.Count > 0)
            {
                this.InitNodes(this._activeNode, true);
            }
        }

        private void BindData()
        {
            this.treeView1.ClearNodeAndTags();

            // Builds a root node for the whole document and then recurses through its child
            // catalogs.
            GcCatalog document = (GcCatalog)documentWorkspace.Document;
            TreeNode rootNode = new TreeNode();
            this.setNodeText(rootNode, document);
            rootNode.Tag = new CatalogNodeModel()
            {
                Catalog = document,
            };
            this.treeView1.Nodes.Add(rootNode);
            this.setNodes(rootNode, document);

            if (this.treeView1.Nodes.Count > 0)
            {
                this.treeView1.ExpandAll();
            }
        }

        private void setNodes(TreeNode pnode, GcCatalog cato)
        {
            // Fxgc children are skipped along with their whole subtree.
            foreach (GcCatalog item in cato.GetCatalogs())
            {
                if (item is Fxgc)
                {
                    continue;
                }

                TreeNode node = new TreeNode();
                this.setNodeText(node, item);
                node.Tag = new CatalogNodeModel()
                {
                    Catalog = item,
                };
                pnode.Nodes.Add(node);
                if (object.ReferenceEquals(item, this._document))
                {
                    this._activeNode = node;
                }
                this.setNodes(node, item);
            }
        }

        private void btn_OK_Clicked(object sender, EventArgs e)
        {
            // Declared as null first so the lambda can call itself for child nodes.
            Action<TreeNodeCollection> OutPutCatalogTo = null;
            string path0 = "";

            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "请选择一个文件路径";
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                {
                    MessageBox.Show(this, "请选择文件路径", "操作提醒");
                    return;
                }
                path0 = folderBrowserDialog.SelectedPath;
            }

            Document doc = null;
            Dxgc dx = null;

            // Only nodes whose tag is checked and holds a Dwgc are exported. Children are visited
            // whether or not the parent was exported.
            OutPutCatalogTo = (treeNodes) =>
            {
                if (treeNodes == null) return;

                // Starts at 0 on every call and is passed by ref to creteFolder as the suffix for
                // folder names that already exist.
                int index = 0;

                foreach (TreeNode item in treeNodes)
                {
                    CatalogNodeModel tagNode = item.Tag as CatalogNodeModel;
                    if (tagNode != null && tagNode.Checked && tagNode.Catalog is Dwgc)
                    {
                        if (this.checkBoxMerge.Checked)
                        {
                            // doc and dx are shared across the whole walk: the first merged
                            // project creates them, and later ones are added to the same dx.
                            this.MergeToDocument(tagNode.Catalog as Dwgc, ref doc, ref dx);
                        }
                        else
                        {
                            Document single = this.CreateDocument(tagNode.Catalog as Dwgc);
                            string fileName;
                            if (AppSetting.IsYunNanSheng20Project())
                            {
                                fileName = ".qdpro";
                            }
                            else if (AppSetting.IsYunNanSheng13Project())
                            {
                                fileName = ".qdpro";
                            }
                            else
                            {
                                fileName = ".qdpro";
                            }

                            this.creteFolder(tagNode.Catalog as Dwgc, path0, single, fileName, ref index);
                        }
                    }
                    OutPutCatalogTo(item.Nodes);
                }
            };

            using (WaitDialogChanger wait = new WaitDialogChanger("正在导出目录...", "请稍后", null))
            {
                OutPutCatalogTo(this.treeView1.Nodes);
            }

            // If no Dwgc was checked, doc is still null and SaveDocument returns without writing.
            if (this.checkBoxMerge.Checked)
            {
                string mergeName;
                if (AppSetting.IsYunNanSheng20Project())
                {
                    mergeName = ".qdpro";
                }
                else if (AppSetting.IsYunNanSheng13Project())
                {
                    mergeName = ".qdpro";
                }
                else
                {
                    mergeName = ".qdpro";
                }

                this.SaveDocument(path0, doc, mergeName);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void SaveDocument(string _path, Document document, string name)
        {
            if (document == null)
            {
                return;
            }

            // Saves to _path\Name\Name plus the extension, for example out\P\P.qdpro for a
            // document named P.
            string folder = Path.Combine(_path, document.Name);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            document.SaveTo(string.Concat(Path.Combine(folder, document.Name ?? ""), name), null);
        }

        /// <summary>
        /// Builds one folder level per catalog from the outermost ancestor down to the project,
        /// then saves the document in the deepest folder.
        /// </summary>
        private void creteFolder(Dwgc project, string _path, Document document, string name, ref int _index)
        {
            List<string> folderList = new List<string>();
            getAllParentsName(project, ref folderList);

            // getAllParentsName collects names from the project upward, so reversing puts the root
            // first. For example, [Proj, Dx, Root] becomes Root\Dx\Proj.
            folderList.Reverse();
            foreach (var item in folderList)
            {
                _path = Path.Combine(_path, item);
                // An existing folder gets the index appended. With _index 0, out\Root already
                // existing gives out\Root0, and the deeper levels go under that folder.
                if (Directory.Exists(_path))
                {
                    _path = _path + _index;
                }
                Directory.CreateDirectory(_path);
            }

            document.SaveTo(string.Concat(Path.Combine(_path, project?.Name ?? ""), name), null);
        }

        private Document CreateDocument(Dwgc project)
        {
            // Rebuilds a chain of Document, then Dxgc, then project from the Clone2 results. The
            // collections are cleared so that only this one project ends up under them.
            Document doc = project.ReversalParent<Document>(true).Clone2<Document>();
            doc.Catalogs.Clear();
            Dxgc dx = project.ReversalParent<Dxgc>(true).Clone2<Dxgc>();
            dx.Catalogs.Clear();
            dx.ChildCatalogs.Clear();
            doc.Add(dx);
            dx.Add(project.Clone2<Dwgc>());

            return doc;
        }

        private Document MergeToDocument(Dwgc project, ref Document doc, ref Dxgc dx)
        {
            if (doc == null)
            {
                // The Document and Dxgc taken here come from the first project merged. Each later
                // project goes under this same Dxgc.
                doc = project.ReversalParent<Document>(true).Clone2<Document>();
                doc.Catalogs.Clear();
            }

            if (dx == null)
            {
                dx = project.ReversalParent<Dxgc>(true).Clone2<Dxgc>();
                dx.Catalogs.Clear();
                dx.ChildCatalogs.Clear();
                doc.Add(dx);
            }

            dx.Add(project.Clone2<Dwgc>());

            return doc;
        }

        /// <summary>
        /// Adds the catalog's own name first, then each parent's name. It stops at the first parent
        /// that is not a GcCatalog.
        /// </summary>
        private static void getAllParentsName(GcCatalog catalog, ref List<string> _folderList)
        {
            _folderList.Add(catalog.Name);
            if (catalog.GetParent() is GcCatalog parent)
            {
                getAllParentsName(parent, ref _folderList);
            }
        }

        private void btn_Cancel_Clicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unknown marks checks set in code by InitNodes, ValidCheck and InitCheckState.
            // Returning here stops those changes from cascading again.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            if (e.Node == null)
            {
                return;
            }

            (e.Node.Tag as CatalogNodeModel).Checked = e.Node.Checked;
            // Updates the ancestors first, then pushes the new state down to every descendant.
            ValidCheck(e.Node);

            if (e.Node.Nodes.Count > 0)
            {
                this.InitNodes(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Sets the node and the tag together, because the AfterCheck handler skips these
        /// programmatic changes.
        /// </summary>
        private void InitNodes(TreeNode tn, bool flag)
        {
            foreach (TreeNode item in tn.Nodes)
            {
                item.Checked = flag;

                (item.Tag as CatalogNodeModel).Checked = flag;

                if (item.Nodes.Count > 0)
                {
                    InitNodes(item, flag);
                }
            }
        }

        /// <summary>
        /// Recomputes the parent's check from its children and repeats up to the root. For example,
        /// with 2 of 3 children checked the parent becomes unchecked.
        /// </summary>
        private void ValidCheck(TreeNode tn)
        {
            bool flag = false;
            int checkTrueNode = 0; //选中的子节点数
            int checkFalseNode = 0; //未选中的子节点数

            TreeNode parent = tn.Parent;
            if (parent == null)
                return;

            foreach (TreeNode item in parent.Nodes)
            {
                flag = item.Checked;
                if (flag == true)
                {
                    checkTrueNode++;
                }
                else
                {
                    checkFalseNode++;
                }
            }

            // When every child is checked, flag holds the last child's state, which is true. When
            // every child is unchecked, it is false.
            if (checkTrueNode == parent.Nodes.Count)
            {
                parent.Checked = flag;
                ValidCheck(parent);
            }
            else if (checkFalseNode == parent.Nodes.Count)
            {
                parent.Checked = flag;
                ValidCheck(parent);
            }
            else
            {
                parent.Checked = false;
                ValidCheck(parent);
            }

            (parent.Tag as CatalogNodeModel).Checked = parent.Checked;
        }

        private void setNodeText(TreeNode node, GcCatalog item)
        {
            // A null catalog leaves the node without a name or text.
            node.Name = item?.Name;
            node.Text = item?.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.checkBoxMerge = new CheckBox();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(372, 309);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(170, 334);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btn_OK_Clicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(266, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btn_Cancel_Clicked);
            // 
            // checkBoxMerge
            // 
            this.checkBoxMerge.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkBoxMerge.Location = new Point(27, 324);
            this.checkBoxMerge.Name = "checkBoxMerge";
            this.checkBoxMerge.Size = new Size(125, 44);
            this.checkBoxMerge.TabIndex = 3;
            this.checkBoxMerge.Text = "合并导出为一个工程";
            this.checkBoxMerge.UseVisualStyleBackColor = true;
            // 
            // BatchOutPutCatalog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 380);
            this.Controls.Add(this.checkBoxMerge);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.treeView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchOutPutCatalog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量导出工程";
            this.ResumeLayout(false);
        }

        class CatalogNodeModel
        {
            /// <summary>
            /// The catalog the node stands for; export reads this rather than the TreeNode.
            /// </summary>
            public GcCatalog Catalog { get; set; }

            /// <summary>
            /// Mirrors the node's checkbox; export decides from this flag, not from
            /// TreeNode.Checked.
            /// </summary>
            public bool Checked { get; set; }
        }
    }
}
