/*
 * Shows a dialog where the user fills in overview entries (GkXm) for each catalog of a Document
 * and writes them back into Gcgk key-value lists. The left TreeView mirrors the catalog hierarchy.
 * Selecting a node makes BandGcgkInfo load that catalog's ZyItem list through
 * ProjectOverviewDataManager.GetCqGcgkInfo, cache it in _gcgkInfoListForAllSelectTagEdits and show
 * its required entries in the cxTreeList. Cell edits go through the static value handlers straight
 * into the cached GkXm objects, so edits survive switching nodes. On Save, HasReportValue checks
 * the cache and the required values first; only then does SaveGcgkInfo copy non-empty values into
 * the Gcgk lists of the document and of each Dwgc.
 */
namespace RaldaZa.QD2013.WorkSpace.Forms
{
    using RaldaZa.Framework.Common;
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.WorkSpace.Units;
    using RaldaZa.UIControl;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GcgkFrm : System.Windows.Forms.Form
    {
        private RaldaZa.QD2013.Model.Document _doc;
        /// <summary>
        /// Cache of loaded lists per catalog, filled lazily as nodes are selected. It also serves
        /// as the record of visited catalogs for validation and as the only source of values when
        /// saving. All Dxgc catalogs share the entry keyed by _doc.
        /// </summary>
        private Dictionary<RaldaZa.QD2013.Model.GcCatalog, List<ZyItem>> _gcgkInfoListForAllSelectTagEdits = null;
        /// <summary>
        /// Result slot for the recursive HasAnyValues walk; reset to null by HasReportValue before
        /// each walk.
        /// </summary>
        private static TreeNode recZeroNode;
        /// <summary>
        /// Result slot for the recursive GetNodeByGcCatalog walk; reset to null by HasReportValue
        /// before use.
        /// </summary>
        private static TreeNode recNode;
        /// <summary>
        /// Depth-first search of a node collection for the node whose Tag is the given catalog,
        /// returning it through recNode.
        /// </summary>
        private static readonly Function<TreeNode, TreeNodeCollection, RaldaZa.QD2013.Model.GcCatalog> GetNodeByGcCatalog;
        /// <summary>
        /// Depth-first search for the first catalog node that is not Dxgc and has no cache entry,
        /// meaning the user never opened it; returns it through recZeroNode.
        /// </summary>
        private static readonly Function<TreeNode, TreeNodeCollection, Dictionary<RaldaZa.QD2013.Model.GcCatalog, List<ZyItem>>> HasAnyValues;
        private IContainer components;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private cxTreeList treeListGcgkInfo;
        private TreeListColumn ksMcCol;
        private RepositoryItemMemoEdit memoEdit_KsMcColumn;
        private TreeListColumn nrValCol;
        private RepositoryItemPopupContainerEdit popupContainerEdit_nrValColumn;
        private RepositoryItemTextEdit textEdit_nrValColumn;
        private RepositoryItemPopupContainerEdit popupContainerEdit_ksMcColumn;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CancelBtn;

        /// <summary>
        /// Builds the controls, keeps the document for later saving and loads the catalog tree
        /// together with an empty cache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GcgkFrm(RaldaZa.QD2013.Model.Document document)
        {
            this.InitializeComponent();
            this._doc = document;
            this.BandTreeViewData(document);
        }

        /// <summary>
        /// Returns true when no loaded entry is marked IsBtx, either directly under a ZyItem or one
        /// level below a GkXm. It is counted over every catalog of the document, not over the
        /// cache. For example, one ZyItem holding one required GkXm gives num = 1 and the result
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsNotHaveData()
        {
            List<ZyItem> list = new List<ZyItem>();
            this._doc.ForEachCatalogs<RaldaZa.QD2013.Model.GcCatalog>(p => list.AddRange(ProjectOverviewDataManager.GetCqGcgkInfo(p)), true, true);
            int num = 0;
            foreach (ZyItem item in list)
            {
                if (item.GkXmList.Count != 0)
                {
                    if (item.GkXmList.Exists(p => p.IsBtx))
                    {
                        num++;
                    }
                }
                foreach (GkXm gk in item.GkXmList)
                {
                    if (gk.GkXmList.Count == 0)
                        continue;
                    if (!gk.GkXmList.Exists(p => p.IsBtx))
                        continue;
                    num++;
                }
            }
            if (num != 0)
                return false;
            return true;
        }

        /// <summary>
        /// Fills the tree, creates the cache and switches to owner-drawn text so that
        /// treeView1_DrawNode controls how the selection looks.
        /// </summary>
        private void BandTreeViewData(RaldaZa.QD2013.Model.Document document)
        {
            this.LoadCatalogTree(document);
            this._gcgkInfoListForAllSelectTagEdits = new Dictionary<RaldaZa.QD2013.Model.GcCatalog, List<ZyItem>>();
            this.treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeView1.DrawNode += new DrawTreeNodeEventHandler(this.treeView1_DrawNode);
        }

        /// <summary>
        /// Rebuilds the tree from scratch. BeginUpdate/EndUpdate suppress repainting while nodes
        /// are added, and the finally block runs even on the early return for a null document,
        /// which leaves an empty tree.
        /// </summary>
        private void LoadCatalogTree(RaldaZa.QD2013.Model.Document document)
        {
            this.treeView1.BeginUpdate();

            try
            {
                RaldaZa.Framework.UIBase.Extension.TreeViewExtensions.ClearNodeAndTags(treeView1);
                if (document == null)
                {
                    return;
                }
                // The root node carries the document itself as its Tag, so the document is treated
                // as a GcCatalog like its children.
                var rootNode = new TreeNode(document.GetName());
                rootNode.Tag = document;
                treeView1.Nodes.Add(rootNode);
                AddCatalogNode(rootNode, document);
            }
            finally
            {
                this.treeView1.ExpandAll();
                this.treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Recursively mirrors gcCatalog.Children under node and tags each child with its catalog.
        /// The node's text is reset to Name, so text first set from GetName() ends up showing Name.
        /// </summary>
        private void AddCatalogNode(TreeNode node, RaldaZa.QD2013.Model.GcCatalog gcCatalog)
        {
            node.Text = gcCatalog.Name;
            if (node.Nodes.Count > 0)
            {
                node.Nodes.Clear();
            }
            foreach (RaldaZa.QD2013.Model.GcCatalog a in gcCatalog.Children)
            {
                TreeNode childNode = new TreeNode(a.GetName());
                childNode.Tag = a;
                node.Nodes.Add(childNode);
                AddCatalogNode(childNode, a);
            }
        }

        /// <summary>
        /// Saving runs only after validation passes. The dialog stays open on failure because
        /// HasReportValue has already moved the selection to the offending catalog.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.HasReportValue())
            {
                this.SaveGcgkInfo();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Cancel closes the dialog without writing anything; edits stay only in the in-memory
        /// cache.
        /// </summary>
        private void buttonPrintView_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each selection change reloads the right-hand list for the newly selected catalog.
        /// </summary>
        private void catalog_TreeItem_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            this.BandGcgkInfo(treeView1, treeListGcgkInfo, _doc);
        }

        /// <summary>
        /// Clears tl and fills it with the required entries of the selected catalog, falling back
        /// to TopNode when nothing is selected. BeginUnboundLoad is always paired with
        /// EndUnboundLoad in the finally block, including on the early returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BandGcgkInfo(TreeView tv, cxTreeList tl, RaldaZa.QD2013.Model.Document doc)
        {
            if (tv == null)
            {
                throw new ArgumentNullException("sv");
            }
            if (tl == null)
            {
                throw new ArgumentNullException("vgv");
            }
            if (doc == null)
            {
                return;
            }

            tl.BeginUnboundLoad();
            object obj1 = tv.SelectedNode ?? tv.TopNode;
            TreeNode node = (TreeNode)obj1;
            try
            {
                tl.Nodes.Clear();
                if (node == null || !(node.Tag is RaldaZa.QD2013.Model.GcCatalog))
                {
                    return;
                }

                var gcCatalog = node.Tag as RaldaZa.QD2013.Model.GcCatalog;
                // Every Dxgc catalog is keyed under the document, so whichever of them (or the
                // root) is opened first supplies the list that all of them then show.
                var theGcCatalogAssignedToDocWhenItIsDxgc = gcCatalog is Dxgc ? _doc : gcCatalog;

                List<ZyItem> gcgkInfoList = null;
                if (_gcgkInfoListForAllSelectTagEdits.ContainsKey(theGcCatalogAssignedToDocWhenItIsDxgc))
                {
                    gcgkInfoList = _gcgkInfoListForAllSelectTagEdits[theGcCatalogAssignedToDocWhenItIsDxgc];
                }
                else
                {
                    // Data is fetched only on the first visit; later visits reuse the same GkXm
                    // objects, which still hold the user's edits.
                    gcgkInfoList = ProjectOverviewDataManager.GetCqGcgkInfo(node.Tag as GcCatalog);

                    if (!_gcgkInfoListForAllSelectTagEdits.ContainsKey(theGcCatalogAssignedToDocWhenItIsDxgc))
                    {
                        _gcgkInfoListForAllSelectTagEdits.Add(theGcCatalogAssignedToDocWhenItIsDxgc, gcgkInfoList);
                    }
                }

                if (gcgkInfoList == null)
                {
                    return;
                }
                
                foreach (ZyItem zyItem in gcgkInfoList) // 填充树表
                {
                    foreach (GkXm gkXm in zyItem.GkXmList)
                    {
                        // Only entries marked IsBtx are shown, and a sub-entry is shown only when
                        // its parent entry is too.
                        if (gkXm.IsBtx)
                        {
                            tl.AppendObject(null, gkXm);

                            // 添加子节点
                            foreach (GkXm subGkXm in gkXm.GkXmList)
                            {
                                if (subGkXm.IsBtx)
                                {
                                    tl.AppendObject(null, subGkXm);
                                }
                            }
                        }
                    }
                }

                // Plain assignment, so repeated loads replace the handlers rather than stacking
                // them.
                tl.OnSetNodeValue = DoSetNodeValueEvent;
                tl.OnGetNodeValue = DoGetNodeValueEvent;
                tl.ExpandAll();
            }
            finally
            {
                tl.EndUnboundLoad();
            }
        }

        #region 设置节点值
        /// <summary>
        /// Writes an edited DefVal cell back into the row's GkXm; other columns are ignored.
        /// </summary>
        public static void DoSetNodeValueEvent(object sender, RaldaZa.UIControl.SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            var sGcgkInfo = e.Node.Tag as GkXm;
            if (sGcgkInfo == null) return;
            TreeListColumn col = e.Column;

            if (col == null) return;
            if (col.FieldName != "DefVal") return;

            // Dates are stored as yyyyMMdd text, the same mask the date editor uses for "Y"
            // entries.
            if (e.Val is DateTime)
            {
                sGcgkInfo.DefVal = ((DateTime)e.Val).ToString("yyyyMMdd");  // 存储是文本形式的//
                return;
            }
            sGcgkInfo.DefVal = e.Val.ToStr();
        }
        #endregion

        #region 获取节点值
        /// <summary>
        /// Supplies cell text for a row. DefVal comes straight from the GkXm, and Mc shows Caption
        /// when one is set. Other fields are read by name, with doubles that IsEqZero accepts shown
        /// as empty cells.
        /// </summary>
        public static void DoGetNodeValueEvent(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            var sGcgkInfo = e.Node.Tag as GkXm;
            TreeListColumn col = e.Column;

            if (col == null) return;
            if (sGcgkInfo == null) return;

            if (col.FieldName == "DefVal")
            {
                e.Val = sGcgkInfo.DefVal;
                return;
            }
            if (col.FieldName == "Mc")
            {
                e.Val = string.IsNullOrEmpty(sGcgkInfo.Caption) ? sGcgkInfo.Mc : sGcgkInfo.Caption;
                return;
            }
            e.Val = sGcgkInfo.GetPropertyValue(col.FieldName);
            if (e.Val is double)
            {
                if (((double)e.Val).IsEqZero())
                {
                    e.Val = null;
                    return;
                }
            }
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// Writes the document-level entries first, then repeats the step for each Dwgc catalog
        /// through SaveDwgcGcgkInfo.
        /// </summary>
        private void SaveGcgkInfo()
        {
            List<GkXm> gkXmList = this.GetGkXmList(this._doc);
            this.SaveGcgkInfo(((Gcms)this._doc.Gcms).Gcgk, gkXmList, false);
            this._doc.ForEachCatalogs<Dwgc>(this.SaveDwgcGcgkInfo, true, false);
        }

        private void SaveDwgcGcgkInfo(Dwgc dwgc)
        {
            List<GkXm> gkXmList = this.GetGkXmList(dwgc);
            this.SaveGcgkInfo(((Gcms)dwgc.Gcms).Gcgk, gkXmList, false);
        }

        /// <summary>
        /// Flattens the cached entries into a list of each GkXm followed by its direct sub-entries;
        /// deeper levels are not included.
        /// </summary>
        private List<GkXm> GetGkXmList(RaldaZa.QD2013.Model.GcCatalog catalog)
        {
            // The indexer throws for a catalog never opened. buttonOk_Click reaches saving only
            // after HasReportValue has confirmed that each non-Dxgc catalog node in the tree has a
            // cache entry.
            List<ZyItem> zyItems = this._gcgkInfoListForAllSelectTagEdits[catalog];
            if (zyItems == null)
            {
                return null;
            }
            List<GkXm> result = new List<GkXm>();
            foreach (ZyItem zyItem in zyItems)
            {
                foreach (GkXm gk in zyItem.GkXmList)
                {
                    result.Add(gk);
                    result.AddRange(gk.GkXmList);
                }
            }
            return result;
        }

        /// <summary>
        /// Merges entries into gcgkList, keyed by Bl. Entries with an empty DefVal or Bl are
        /// skipped, so clearing a value never removes or blanks an existing item. Every call here
        /// passes isMonitor false, so no memento notifications are raised.
        /// </summary>
        private void SaveGcgkInfo(RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.GcgkItem> gcgkList, List<RaldaZa.QD2013.WorkSpace.Units.GkXm> gkXmList, Boolean isMonitor = false)
        {
            var gcgk = gcgkList;
            if (gcgk == null || gkXmList == null)
                return;

            foreach (var gk in gkXmList)
            {
                string bl = null;
                if (string.IsNullOrEmpty(gk.DefVal)) continue;
                bl = gk.Bl;
                if (string.IsNullOrEmpty(bl)) continue;

                bl = bl.ToUpper();
                // Match is case-insensitive by upper-casing both sides. For example, Bl "abc"
                // finds an item named "ABC" whose value "1" is replaced by a DefVal of "2".
                var finGcgk = gcgk.Find(g => !string.IsNullOrEmpty(g.Name) && g.Name.ToUpper() == bl);
                if (finGcgk != null)
                {
                    if (string.IsNullOrEmpty(finGcgk.Value) || finGcgk.Value != gk.DefVal)
                    {
                        if (isMonitor)
                            MementoMonitorVistor.Notify(() => finGcgk.GenerateMemento(MementoKind.ChangedPropValue));

                        finGcgk.Value = gk.DefVal;
                    }
                }
                else
                {
                    // An unmatched entry is added with its upper-cased Bl as Name, so later
                    // lookups still match.
                    var item = new GcgkItem() { MC = gk.Mc, Name = bl, Value = gk.DefVal };
                    gcgk.Add(item);
                    if (isMonitor)
                        MementoMonitorVistor.Notify(() => item.GenerateMemento(MementoKind.Add));
                }
            }
        }
        #endregion

        /// <summary>
        /// Picks the editor for each DefVal cell from the entry's Bjlx code. Rows without a GkXm
        /// tag and other columns keep their defaults.
        /// </summary>
        private void treeListGcgkInfo_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Column.FieldName != "DefVal")
            {
                return;
            }

            RaldaZa.QD2013.WorkSpace.Units.GkXm gkXm = e.Node.Tag as RaldaZa.QD2013.WorkSpace.Units.GkXm;
            if (gkXm == null)
            {
                return;
            }

            string bjlx = (string)gkXm.Bjlx;
            // "D" offers a fixed drop-down built from Xzfw split on ';'. For example, "a;b;c"
            // gives three choices, and typing is disabled.
            if (bjlx == "D")
            {
                string[] items = ((string)gkXm.Xzfw).Split(new char[] { ';' });
                RepositoryItemComboBox comboBox = new RepositoryItemComboBox();
                comboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Ends editing as soon as the list closes, so a pick is taken without leaving the
                // cell.
                comboBox.Closed += (s, args) =>
                {
                    if (e.Node != null)
                        e.Node.TreeList.CloseEditor();
                };
                comboBox.Items.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    comboBox.Items.Add(items[i]);
                }
                e.RepositoryItem = comboBox;
                return;
            }
            // "Y" uses a date editor masked as yyyyMMdd, matching the text format
            // DoSetNodeValueEvent stores.
            if (bjlx == "Y")
            {
                RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                dateEdit.Mask.UseMaskAsDisplayFormat = true;
                dateEdit.ShowToday = true;
                dateEdit.EditMask = "yyyyMMdd";
                e.RepositoryItem = dateEdit;
                return;
            }
            // "M" is a numeric editor without spin buttons, capped at 99999999999.
            if (bjlx == "M")
            {
                RepositoryItemSpinEdit spinEdit = new RepositoryItemSpinEdit();
                spinEdit.Buttons.Clear();
                spinEdit.MaxValue = 99999999999m;
                spinEdit.Mask.EditMask = "";
                spinEdit.Mask.UseMaskAsDisplayFormat = true;
                e.RepositoryItem = spinEdit;
                return;
            }
            // "P" and "PK" reuse the form's two popup container editors.
            if (bjlx == "P")
            {
                e.RepositoryItem = this.popupContainerEdit_nrValColumn;
                return;
            }
            if (bjlx == "PK")
            {
                e.RepositoryItem = this.popupContainerEdit_ksMcColumn;
                return;
            }
            // "MW" lets several Xzfw choices be checked at once, with a select-all entry.
            if (bjlx == "MW")
            {
                string[] items = ((string)gkXm.Xzfw).Split(new char[] { ';' });
                RepositoryItemCheckedComboBoxEdit checkedComboBox = new RepositoryItemCheckedComboBoxEdit();
                checkedComboBox.ShowButtons = false;
                checkedComboBox.Items.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    checkedComboBox.Items.Add(items[i]);
                }
                checkedComboBox.SelectAllItemCaption = "全选";
                e.RepositoryItem = checkedComboBox;
                return;
            }
            // Any other entry that has child rows is read-only; leaf rows fall back to the
            // column's default editor.
            if (e.Node.HasChildren)
            {
                RepositoryItemTextEdit textEdit = new RepositoryItemTextEdit();
                textEdit.ReadOnly = true;
                e.RepositoryItem = textEdit;
                return;
            }
            e.RepositoryItem = null;
        }

        #region 数据有效性验证
        /// <summary>
        /// Validates in two passes and stops at the first problem. First, every non-Dxgc catalog
        /// must have been opened, and the first one that was not is selected without a message.
        /// Then every top-level required GkXm must have a DefVal. Setting SelectedNode raises
        /// AfterSelect, which reloads the right-hand list for that catalog.
        /// </summary>
        private bool HasReportValue()
        {
            recNode = null;
            recZeroNode = null;
            TreeNode zeroNode = HasAnyValues(this.treeView1.Nodes, _gcgkInfoListForAllSelectTagEdits);
            if (zeroNode != null)
            {
                this.treeView1.SelectedNode = zeroNode;
                return false;
            }

            foreach (var gcgkInfo in _gcgkInfoListForAllSelectTagEdits)
            {
                foreach (ZyItem zyItem in gcgkInfo.Value)
                {
                    // Only each ZyItem's direct GkXm entries are checked here, not their
                    // sub-entries.
                    foreach (RaldaZa.QD2013.WorkSpace.Units.GkXm gk in zyItem.GkXmList)
                    {
                        if (!string.IsNullOrEmpty(gk.DefVal))
                        {
                            continue;
                        }
                        if (!gk.IsBtx)
                        {
                            continue;
                        }

                        var catalog = gcgkInfo.Key;
                        // Dxgc entries are keyed by the document, so the search lands on the root
                        // node for them.
                        TreeNode treeNode = GetNodeByGcCatalog(this.treeView1.Nodes, catalog);
                        if (treeNode != null)
                        {
                            this.treeView1.SelectedNode = treeNode;  // 转右侧数据到具体节点
                        }
                        SysUtils.ShowCxMsg(gk.Mc + "不能为空！", "提示");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Owner-draws only the selected node, as white text on a BlueViolet fill, and lets Windows
        /// draw all other nodes.
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.BlueViolet, e.Node.Bounds);
                Font font = e.Node.NodeFont ?? ((TreeView)sender).Font;
                // The text rectangle is widened by 2 pixels on each side so the string is not
                // clipped at the edges.
                e.Graphics.DrawString(e.Node.Text, font, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }

            // The focus outline is shrunk by one pixel in each direction so DrawRectangle stays
            // inside the node bounds.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                //Draw the dotted outline around the node text.
                Pen pen = new Pen(Color.Black);
                try
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    var rect = e.Node.Bounds;
                    rect.Size = new Size(rect.Width - 1, rect.Height - 1);
                    e.Graphics.DrawRectangle(pen, rect);
                }
                finally
                {
                    pen.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column FieldNames "Mc" and "DefVal" are the keys that the value handlers and
        /// CustomNodeCellEdit switch on. Only the DefVal column is editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeListGcgkInfo = new RaldaZa.UIControl.cxTreeList();
            this.ksMcCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.memoEdit_KsMcColumn = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.nrValCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.popupContainerEdit_nrValColumn = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.textEdit_nrValColumn = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupContainerEdit_ksMcColumn = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListGcgkInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_KsMcColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_nrValColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nrValColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_ksMcColumn)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeListGcgkInfo);
            this.splitContainer1.Size = new System.Drawing.Size(673, 356);
            this.splitContainer1.SplitterDistance = 203;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(203, 356);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.catalog_TreeItem_AfterSelect);
            // 
            // treeListGcgkInfo
            // 
            this.treeListGcgkInfo.AllowAutoBestFitRows = false;
            this.treeListGcgkInfo.AllowCustomDrawColumnHeader = false;
            this.treeListGcgkInfo.AllowCustomDrawIndicatorImage = false;
            this.treeListGcgkInfo.AllowCustomDrawIndicatorText = false;
            this.treeListGcgkInfo.Appearance.BandPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.treeListGcgkInfo.Appearance.BandPanel.Options.UseBackColor = true;
            this.treeListGcgkInfo.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.treeListGcgkInfo.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListGcgkInfo.Appearance.FocusedRow.BackColor = System.Drawing.Color.Lavender;
            this.treeListGcgkInfo.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeListGcgkInfo.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListGcgkInfo.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeListGcgkInfo.Appearance.SelectedRow.BackColor = System.Drawing.Color.Lavender;
            this.treeListGcgkInfo.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.treeListGcgkInfo.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListGcgkInfo.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeListGcgkInfo.BandPanelRowHeight = 18;
            this.treeListGcgkInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.treeListGcgkInfo.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListGcgkInfo.ChangeEditStateOnColHeaderClick = false;
            this.treeListGcgkInfo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ksMcCol,
            this.nrValCol});
            this.treeListGcgkInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListGcgkInfo.CustomColorDictionary = null;
            this.treeListGcgkInfo.CustomCursorOfColumnButton = false;
            this.treeListGcgkInfo.CustomCursorOfRowIndicator = false;
            this.treeListGcgkInfo.CustomDrawTreeLine = true;
            this.treeListGcgkInfo.CustomNodeIndicator = false;
            this.treeListGcgkInfo.DataSourcePlus = null;
            this.treeListGcgkInfo.DecimalsColumns = null;
            this.treeListGcgkInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListGcgkInfo.FixedColCaption = "名称";
            this.treeListGcgkInfo.FixedNodeCellLine = true;
            this.treeListGcgkInfo.HideButtonWhenEmptyItems = false;
            this.treeListGcgkInfo.IndicatorWidth = 18;
            this.treeListGcgkInfo.KeepAutoControlColumnVisible = false;
            this.treeListGcgkInfo.LayoutName = null;
            this.treeListGcgkInfo.Location = new System.Drawing.Point(0, 0);
            this.treeListGcgkInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListGcgkInfo.Name = "treeListGcgkInfo";
            this.treeListGcgkInfo.OnCustomDoubleClick = null;
            this.treeListGcgkInfo.OnGetNodeValue = null;
            this.treeListGcgkInfo.OnSetNodeValue = null;
            this.treeListGcgkInfo.OptionsCustomization.AllowBandMoving = false;
            this.treeListGcgkInfo.OptionsCustomization.AllowColumnMoving = false;
            this.treeListGcgkInfo.OptionsMenu.EnableColumnMenu = false;
            this.treeListGcgkInfo.OptionsMenu.EnableFooterMenu = false;
            this.treeListGcgkInfo.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListGcgkInfo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListGcgkInfo.OptionsSelection.KeepSelectedOnClick = false;
            this.treeListGcgkInfo.OptionsSelection.UseIndicatorForSelection = true;
            this.treeListGcgkInfo.OptionsView.AutoWidth = false;
            this.treeListGcgkInfo.OptionsView.ShowFirstLines = false;
            this.treeListGcgkInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.popupContainerEdit_nrValColumn,
            this.textEdit_nrValColumn,
            this.popupContainerEdit_ksMcColumn,
            this.memoEdit_KsMcColumn});
            this.treeListGcgkInfo.RowHeight = 18;
            this.treeListGcgkInfo.Size = new System.Drawing.Size(466, 356);
            this.treeListGcgkInfo.TabIndex = 3;
            this.treeListGcgkInfo.TreeLevelWidth = 12;
            this.treeListGcgkInfo.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.treeListGcgkInfo.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListGcgkInfo_CustomNodeCellEdit);
            // 
            // ksMcCol
            // 
            this.ksMcCol.AppearanceHeader.Options.UseTextOptions = true;
            this.ksMcCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ksMcCol.Caption = "项目";
            this.ksMcCol.ColumnEdit = this.memoEdit_KsMcColumn;
            this.ksMcCol.FieldName = "Mc";
            this.ksMcCol.MinWidth = 100;
            this.ksMcCol.Name = "ksMcCol";
            this.ksMcCol.OptionsColumn.AllowEdit = false;
            this.ksMcCol.OptionsColumn.AllowMove = false;
            this.ksMcCol.OptionsColumn.AllowSort = false;
            this.ksMcCol.OptionsColumn.FixedWidth = true;
            this.ksMcCol.OptionsColumn.ReadOnly = true;
            this.ksMcCol.Visible = true;
            this.ksMcCol.VisibleIndex = 0;
            this.ksMcCol.Width = 193;
            // 
            // memoEdit_KsMcColumn
            // 
            this.memoEdit_KsMcColumn.Name = "memoEdit_KsMcColumn";
            // 
            // nrValCol
            // 
            this.nrValCol.AppearanceCell.Options.UseTextOptions = true;
            this.nrValCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nrValCol.AppearanceHeader.Options.UseTextOptions = true;
            this.nrValCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nrValCol.Caption = "设置值";
            this.nrValCol.FieldName = "DefVal";
            this.nrValCol.MinWidth = 100;
            this.nrValCol.Name = "nrValCol";
            this.nrValCol.OptionsColumn.AllowMove = false;
            this.nrValCol.OptionsColumn.AllowSort = false;
            this.nrValCol.OptionsColumn.FixedWidth = true;
            this.nrValCol.Visible = true;
            this.nrValCol.VisibleIndex = 1;
            this.nrValCol.Width = 235;
            // 
            // popupContainerEdit_nrValColumn
            // 
            this.popupContainerEdit_nrValColumn.AutoHeight = false;
            this.popupContainerEdit_nrValColumn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit_nrValColumn.Name = "popupContainerEdit_nrValColumn";
            // 
            // textEdit_nrValColumn
            // 
            this.textEdit_nrValColumn.AutoHeight = false;
            this.textEdit_nrValColumn.Mask.EditMask = "";
            this.textEdit_nrValColumn.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.textEdit_nrValColumn.Name = "textEdit_nrValColumn";
            // 
            // popupContainerEdit_ksMcColumn
            // 
            this.popupContainerEdit_ksMcColumn.AutoHeight = false;
            this.popupContainerEdit_ksMcColumn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit_ksMcColumn.Name = "popupContainerEdit_ksMcColumn";
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(569, 365);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.buttonPrintView_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(457, 365);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveBtn.TabIndex = 3;
            this.SaveBtn.Text = "保存";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // GcgkFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 395);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GcgkFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListGcgkInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_KsMcColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_nrValColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_nrValColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_ksMcColumn)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Sets up the two recursive lambdas. Their result travels through the static fields rather
        /// than through the return values of the inner calls.
        /// </summary>
        static GcgkFrm()
        {
            GetNodeByGcCatalog = (nodes, catalog) =>
            {
                foreach (TreeNode node in nodes)
                {
                    // break ends only the current level; the outer loops keep walking after a
                    // nested call returns.
                    if ((node.Tag as RaldaZa.QD2013.Model.GcCatalog) == catalog)
                    {
                        GcgkFrm.recNode = node;
                        break;
                    }

                    if (node.Nodes.Count > 0)
                    {
                        GcgkFrm.GetNodeByGcCatalog(node.Nodes, catalog);
                    }
                }

                return GcgkFrm.recNode;
            };

            HasAnyValues = (nodes, dic) =>
            {
                foreach (TreeNode node in nodes)
                {
                    // Every node in the tree must carry a GcCatalog, and any other Tag aborts
                    // validation with an exception.
                    if (!(node.Tag is RaldaZa.QD2013.Model.GcCatalog))
                    {
                        throw new InvalidOperationException();
                    }

                    // Dxgc nodes are exempt because their data lives under the document's key.
                    if (node.Tag != null && !(node.Tag is Dxgc) && !dic.ContainsKey(node.Tag as RaldaZa.QD2013.Model.GcCatalog))
                    {
                        recZeroNode = node;
                        break;
                    }

                    if (node.Nodes.Count > 0)
                    {
                        GcgkFrm.HasAnyValues(node.Nodes, dic);
                    }
                }

                return recZeroNode;
            };
        }
    }
}
