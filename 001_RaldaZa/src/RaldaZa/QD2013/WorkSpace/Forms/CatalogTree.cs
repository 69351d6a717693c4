/*
 * Shows a Document's catalog hierarchy as a checkable tree in a modal dialog and builds a pruned
 * copy of that document from the user's checks. BandTree fills the tree through the recursive
 * ReBuildCatalog and then selects a starting node chosen by the configured catalog type.
 * AfterCheck passes each user check down to all descendants and up through the ancestors.
 * GenerateOutPutDoc clones the document kept in theRoot, removes the Dxgc and Dwgc catalogs whose
 * nodes were not collected as checked, and fits every item's period list to the current period
 * number. Node text is owner-drawn with its own selection and focus styling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Core;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.Framework.UIBase.Extension;
using Document = RaldaZa.QD2013.Model.Document;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 用于选择分类树目录
    /// </summary>
    public class CatalogTree : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once by the constructor and used only by GenerateOutPutDoc as the source to clone;
        /// the tree's Tag objects belong to this document, so the clone is matched to them by
        /// Ident.
        /// </summary>
        Document theRoot;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TreeView tvCatalogs;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public CatalogTree(Document document)
        {
            // Must run before BandTree, because BandTree works on tvCatalogs, which is created
            // here.
            InitializeComponent();
            theRoot = document;
            BandTree(document);
        }

        /// <summary>
        /// 用document作为根节点
        /// </summary>
        /// <param name="isLocateNode">表示是否定位到当前的节点</param>
        public void BandTree(Document document, bool isLocateNode = true)
        {
            // Read once per call; it only decides which node type the locate step selects, not how
            // the tree is built.
            string catalogType = AppSetting.ConfigRw.GetValue(WsConstant.GC_CATALOG_TYPE);
            Func<TreeNodeCollection, TreeNode> fun = null;
            this.tvCatalogs.BeginUpdate();
            try
            {
                // Detaching here and re-attaching in finally keeps exactly one DrawNode
                // subscription even though InitializeComponent already attached one, and finally
                // also guarantees EndUpdate runs if building throws.
                this.tvCatalogs.DrawNode -= tvCatalogsDrawNode;

                this.tvCatalogs.ClearNodeAndTags();

                if (document != null)
                {
                    string name = document.GetName();
                    TreeNode root = new TreeNode(name);
                    root.Tag = document;
                    tvCatalogs.Nodes.Add(root);
                    // Always passes CATALOG_ALL whatever the configured type, so expansion follows
                    // the ALL rule and Dxgc nodes open.
                    ReBuildCatalog(root, document, WsConstant.CATALOG_ALL);
                }

                // Declared as null first so the lambda can call itself. It follows only the first
                // child at each level and returns the first node whose Tag matches the configured
                // type: YG picks Dxgc, ALL picks Dwgc, DW picks Fxgc. For example, with ALL and a
                // chain Document, Dxgc, Dwgc, the Document and Dxgc fail the test, the recursion
                // reaches the Dwgc and returns it.
                fun = (list) =>
                {
                    if (list.Count <= 0)
                    {
                        return null;
                    }
                    TreeNode node = list[0];
                    if (node.Tag is Dxgc && catalogType == WsConstant.CATALOG_YG)
                    {
                        return node;
                    }
                    if (node.Tag is Dwgc && catalogType == WsConstant.CATALOG_ALL)
                    {
                        return node;
                    }
                    if (node.Tag is Fxgc && catalogType == WsConstant.CATALOG_DW)
                    {
                        return node;
                    }
                    TreeNode rs = fun(node.Nodes);
                    if (null != rs)
                    {
                        return rs;
                    }
                    // With no match below, the node itself is returned, so the result is never
                    // null while the list is non-empty and ends at the deepest node on the
                    // first-child chain.
                    return node;
                };

                if (isLocateNode && tvCatalogs.Nodes.Count > 0)
                    this.tvCatalogs.SelectedNode = fun(tvCatalogs.Nodes);
            }
            finally
            {
                this.tvCatalogs.DrawNode += tvCatalogsDrawNode;
                this.tvCatalogs.EndUpdate();
            }

        }

        /// <summary>
        /// 注意整个方法是个递归实现
        /// </summary>
        public void ReBuildCatalog(TreeNode node, GcCatalog catalog, string catalogType)
        {
            // Chooses the image index from the Tag's runtime type; a node with any other Tag keeps
            // whatever index it already had.
            Action<TreeNode> updateImage = (newNode) =>
            {
                if (newNode.Tag is Document)
                {
                    newNode.ImageIndex = newNode.SelectedImageIndex = 0;
                    return;
                }
                if (newNode.Tag is Dxgc)
                {
                    newNode.ImageIndex = newNode.SelectedImageIndex = 1;
                    return;
                }
                if (newNode.Tag is Dwgc)
                {
                    newNode.ImageIndex = newNode.SelectedImageIndex = 2;
                    return;
                }
                if (newNode.Tag is Fxgc)
                {
                    newNode.ImageIndex = newNode.SelectedImageIndex = 5;
                    return;
                }
            };

            updateImage(node);
            // Overwrites the text the caller set, so a node shows catalog.Name even when it was
            // created with GetName().
            node.Text = catalog.Name;

            // Clearing first lets the method be called again on a filled node to rebuild its
            // subtree instead of appending duplicates.
            if (node.Nodes.Count > 0)
            {
                node.Nodes.Clear();
            }

            foreach (GcCatalog child in catalog.GetCatalogs())
            {
                // Skipping an Fxgc also leaves out everything beneath it, because the recursion
                // never reaches it.
                if (child is Fxgc)
                {
                    continue;
                }
                TreeNode newNode = new TreeNode((string)child.GetName());
                newNode.Tag = child;
                node.Nodes.Add(newNode);
                updateImage(newNode);
                ReBuildCatalog(newNode, child, catalogType);
            }

            // Runs after the children are built. With CATALOG_ALL only Dxgc nodes expand; with
            // CATALOG_DW every node expands; any other type expands nothing.
            if (catalog is Dxgc && catalogType == WsConstant.CATALOG_ALL)
            {
                node.Expand();
                return;
            }
            if (catalogType == WsConstant.CATALOG_DW)
            {
                node.Expand();
            }
        }

        private Bitmap NodeImage
        {
            get { return null; }
        }

        /// <summary>
        /// The tree uses OwnerDrawText, so this draws only the label area. A selected node gets a
        /// blue fill and white text, and a focused node gets a dotted outline.
        /// </summary>
        private void tvCatalogsDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            TreeView tree = (TreeView)sender;

            Brush textBrush = Brushes.Black;
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.DodgerBlue, e.Node.Bounds);
                textBrush = Brushes.White;
            }

            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = DashStyle.Dot;
                    Rectangle focusRect = e.Node.Bounds;
                    // Shrinking by one pixel keeps the outline inside the node bounds, because
                    // DrawRectangle covers width plus one pixels.
                    focusRect.Size = new Size(focusRect.Width - 1, focusRect.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusRect);
                }

                if (e.Node.IsSelected && null != this.NodeImage && this.NodeImage.Height > 0)
                {
                    int y = e.Bounds.Y;
                    int x = e.Bounds.X - this.NodeImage.Width;
                    if (null != tree.ImageList)
                    {
                        x = x - (tree.ImageList.ImageSize.Width - 4);
                    }
                    if (this.NodeImage.Height < e.Bounds.Height)
                    {
                        y = y + (e.Bounds.Height - this.NodeImage.Height) / 2;
                    }
                    e.Graphics.DrawImage(this.NodeImage, x, y);
                }
            }

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            format.Trimming = StringTrimming.None;

            Font font = tree.Font;
            RectangleF textRect = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            // Centres a single line vertically using the height of a template string. For example,
            // with a row height of 20 and a measured height of 14, the offset is 3, Y moves down
            // by 3 and the height becomes 17.
            SizeF size = e.Graphics.MeasureString(Constant.CONSTSTRING_TEMPLATE, font);
            float lh = size.Height;
            if (lh > 0 && lh < textRect.Height)
            {
                int offset = Convert.ToInt32((textRect.Height - lh) / 2f);
                textRect.Y += offset;
                textRect.Height -= offset;
            }

            e.Graphics.DrawString(e.Node.Text, font, textBrush, textRect, format);
            // Stops the control from drawing its default text over the custom text.
            e.DrawDefault = false;
        }

        private void tvCatalogsAfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked values set in code raise AfterCheck with TreeViewAction.Unknown, so the
            // changes made by stepChecks and stepCheck do not start the propagation again.
            if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
            {
                // Descendants are set first, then the ancestors are re-evaluated from this node
                // upward.
                stepChecks(e.Node, e.Node.Checked);
                stepCheck(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Checking a node checks every ancestor up to the root. Unchecking sets the parent to
        /// whether any child, this node included, is still checked, then moves up. For example,
        /// with siblings A and B both checked, unchecking B leaves the parent checked; unchecking A
        /// as well clears the parent and then tests the grandparent the same way.
        /// </summary>
        private void stepCheck(TreeNode node, bool check)
        {
            if (node.Parent == null)
            {
                return;
            }
            if (check)
            {
                node.Parent.Checked = check;
                stepCheck(node.Parent, check);
            }
            else
            {
                bool allNodeChecked = false;
                foreach (TreeNode sn in node.Parent.Nodes)
                {
                    if (sn.Checked)
                    {
                        allNodeChecked = true;
                        break;
                    }
                }
                node.Parent.Checked = allNodeChecked;
                stepCheck(node.Parent, allNodeChecked);
            }
        }

        private void stepChecks(TreeNode node, bool check)
        {
            if (node.Nodes == null)
            {
                return;
            }
            foreach (TreeNode sn in node.Nodes)
            {
                sn.Checked = check;
                stepChecks(sn, check);
            }
        }

        public Document GenerateOutPutDoc()
        {
            // Works on the object returned by Clone2 and compares catalogs by Ident, never by
            // reference to the tree's Tag objects.
            Document document = this.theRoot.Clone2<Document>();
            List<long> list = new List<long>();

            // Collects the Ident of each checked node but only descends into checked nodes, so a
            // checked node under an unchecked parent is not kept. The root's Document Tag is cast
            // to GcCatalog too.
            void getChecked(TreeNodeCollection nodes)
            {
                if (null == nodes || nodes.Count <= 0)
                {
                    return;
                }
                foreach (TreeNode node in nodes)
                {
                    if (!node.Checked)
                    {
                        continue;
                    }
                    list.Add(((GcCatalog)node.Tag).Ident);
                    getChecked(node.Nodes);
                }
            }
            getChecked(tvCatalogs.Nodes);

            // Matches are gathered first and removed afterwards, so the catalog structure is not
            // changed while ForEachCatalogs is walking it.
            List<Dxgc> dxgcList = new List<Dxgc>();
            document.ForEachCatalogs<Dxgc>((p) => { if (!list.Contains(p.Ident)) { dxgcList.Add(p); } }, true, true);
            foreach (Dxgc dxgc in dxgcList)
            {
                dxgc.RemoveThis();
            }
            List<Dwgc> dwgcList = new List<Dwgc>();
            document.ForEachCatalogs<Dwgc>((p) => { if (!list.Contains(p.Ident)) { dwgcList.Add(p); } }, true, true);
            foreach (Dwgc dwgc in dwgcList)
            {
                dwgc.RemoveThis();
            }

            // After pruning, every project, adjustment and fee item left has its YG period list
            // trimmed or padded to CurPeriodNo + 1 entries.
            document.ForEachXmItems((p) => FitPeriods(p.YG.Periods), true, true);
            document.ForEachHlItems((p) => FitPeriods(p.YG.Periods), true, true);
            document.ForEachFyItems((p) => FitPeriods(p.YG.Periods), true, true);
            return document;

        }

        private static void FitPeriods<T>(ElementList<T> periods) where T : Element, new()
        {
            // Target length is CurPeriodNo + 1; for example, CurPeriodNo 2 gives 3. Periods past
            // the target are removed from the end; a shorter list gets empty periods appended,
            // so the periods kept are never overwritten. At exactly the target, nothing changes.
            for (int i = periods.Count - 1; i > AppSetting.CurPeriodNo; i--)
            {
                periods[i].RemoveThis();
            }
            while (periods.Count < AppSetting.CurPeriodNo + 1)
            {
                periods.NewItem();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and returns this value to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree with check boxes, label editing and OwnerDrawText, which is why
        /// tvCatalogsDrawNode draws only the text, and wires the AfterCheck and DrawNode handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvCatalogs = new System.Windows.Forms.TreeView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvCatalogs
            // 
            this.tvCatalogs.BackColor = System.Drawing.Color.FromArgb(237, 241, 248);
            this.tvCatalogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvCatalogs.CheckBoxes = true;
            this.tvCatalogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.tvCatalogs.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvCatalogs.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvCatalogs.FullRowSelect = true;
            this.tvCatalogs.HideSelection = false;
            this.tvCatalogs.Indent = 20;
            this.tvCatalogs.LabelEdit = true;
            this.tvCatalogs.Location = new System.Drawing.Point(0, 0);
            this.tvCatalogs.Name = "tvCatalogs";
            this.tvCatalogs.Size = new System.Drawing.Size(359, 460);
            this.tvCatalogs.TabIndex = 4;
            this.tvCatalogs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvCatalogsAfterCheck);
            this.tvCatalogs.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvCatalogsDrawNode);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(177, 474);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 29);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(272, 474);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CatalogTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 241, 248);
            this.ClientSize = new System.Drawing.Size(359, 515);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tvCatalogs);
            this.Name = "CatalogTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择目录";
            this.ResumeLayout(false);
        }

    }
}
