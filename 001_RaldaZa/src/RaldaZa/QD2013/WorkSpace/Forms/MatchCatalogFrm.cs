/*
 * Lets the user pair the catalog entries of songShenDoc with those of shenDingDoc, then collects
 * the paired Dwgc entries. The upper tree is rebuilt from the RelationalCatalog and RelationalId
 * links stored on shenDingDoc's entries, and songShenDoc entries without a partner are shown on
 * their own. The lower tree lists songShenDoc's top-level catalogs and their Dwgc children,
 * optionally filtered by name. Double-clicking a lower entry links it to the focused upper row,
 * and the context menu unlinks a row. Both actions change the model links and the IsMatched flags,
 * then rebuild the upper tree, so those model values are the shared state. MachedDwgcList stays
 * null until GenerateMachedDwgcList is called.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 送审与审定工程目录的对照匹配窗口
    /// </summary>
    public class MatchCatalogFrm : System.Windows.Forms.Form
    {
        private readonly Document songShenDoc;
        private readonly Document shenDingDoc;
        /// <summary>
        /// Root of the last tree built by BuildRelationTree. Each rebuild replaces it.
        /// </summary>
        private MatchCatalogFrm.RelationItem relationRoot;
        /// <summary>
        /// Null until GenerateMachedDwgcList fills it from the relation tree's current rows.
        /// </summary>
        private System.Collections.Generic.List<RaldaZa.QD2013.Model.Dwgc> machedDwgcList;

        private System.ComponentModel.IContainer components;

        private RaldaZa.UIControl.cxTreeListPlus relationTreeList;

        private DevExpress.XtraTreeList.Columns.TreeListColumn relationCodeColumn;

        private DevExpress.XtraTreeList.Columns.TreeListColumn relationNameColumn;

        private System.Windows.Forms.SplitContainer splitContainer;

        private System.Windows.Forms.TabControl tabControl;

        private System.Windows.Forms.TabPage tabPage;

        private RaldaZa.UIControl.cxTreeListPlus catalogTreeList;

        private DevExpress.XtraTreeList.Columns.TreeListColumn catalogCodeColumn;

        private System.Windows.Forms.Panel searchPanel;

        private System.Windows.Forms.Panel bottomPanel;

        private System.Windows.Forms.Button cancelButton;

        private System.Windows.Forms.Button okButton;

        private System.Windows.Forms.ContextMenuStrip contextMenu;

        private System.Windows.Forms.ToolStripMenuItem removeMatchMenuItem;

        private System.Windows.Forms.Button nextButton;

        private System.Windows.Forms.Button previousButton;

        private System.Windows.Forms.TextBox filterTextBox;

        private System.Windows.Forms.Label filterLabel;

        private System.Windows.Forms.CheckBox filterCheckBox;

        public MatchCatalogFrm(Document songShenDoc, Document shenDingDoc)
        {
            #region 初始化
            // Controls must exist, and both documents must be stored, before the trees are built,
            // because BuildRelationTree reads the two document fields.
            this.InitializeComponent();
            this.songShenDoc = songShenDoc;
            this.shenDingDoc = shenDingDoc;
            this.RefreshRelationTree();
            this.LoadCatalogTree(null);
            this.SetTreeListFont(relationTreeList, 9);
            this.SetTreeListFont(catalogTreeList, 9);
            #endregion
        }

        /// <summary>
        /// Builds three levels: the document root, its top-level catalogs, and their Dwgc children.
        /// The filter only drops Dwgc rows, so a top-level catalog still shows with no children
        /// when none of its Dwgc names contain the text.
        /// </summary>
        private void LoadCatalogTree(string filter = null)
        {
            // The handler is assigned, not added, so reloading on every filter keystroke never
            // stacks duplicate handlers.
            this.catalogTreeList.OnGetNodeValue = new System.EventHandler<RaldaZa.UIControl.GetNodeValueEventArgs>(this.CatalogTreeList_GetNodeValue);
            this.catalogTreeList.Nodes.Clear();
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = catalogTreeList.AppendObject(null, songShenDoc);
            foreach (GcCatalog current in this.songShenDoc.GetCatalogs())
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode2 = catalogTreeList.AppendObject(treeListNode, current);
                foreach (Dwgc current2 in current.GetCatalogs())
                {
                    // A substring match that is case- and culture-sensitive. With a filter of "墙",
                    // a Dwgc named "内墙" is kept and "楼板" is dropped.
                    if (filter == null || current2.Name.Contains(filter))
                    {
                        catalogTreeList.AppendObject(treeListNode2, current2);
                    }
                }
            }
            catalogTreeList.ExpandAll();
        }

        /// <summary>
        /// Sets the row font directly to the given point size. Header fonts are sized through the
        /// shared FontSizeSetting helper.
        /// </summary>
        private void SetTreeListFont(DevExpress.XtraTreeList.TreeList treeList, int size)
        {
            treeList.Appearance.Row.Font = new System.Drawing.Font("宋体", (float)size);
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont<DevExpress.XtraTreeList.TreeList>(treeList, size);
        }

        /// <summary>
        /// The single "Code" column shows the catalog's Name. Any node whose data is not a
        /// GcCatalog shows nothing.
        /// </summary>
        private void CatalogTreeList_GetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            string text = (string)e.Column.FieldName;
            RaldaZa.QD2013.Model.GcCatalog gcCatalog = ((DevExpress.XtraTreeList.Nodes.TreeListNode)e.Node).DataAs<RaldaZa.QD2013.Model.GcCatalog>();
            if (text == "Code")
            {
                e.Val = ((gcCatalog != null) ? gcCatalog.Name : null);
            }
        }

        /// <summary>
        /// Shows exactly the three levels that BuildRelationTree creates: root, Dxgc rows, and Dwgc
        /// rows. Any deeper children would not be displayed.
        /// </summary>
        private void ShowRelationTree(MatchCatalogFrm.RelationItem root)
        {
            this.relationTreeList.OnGetNodeValue = new System.EventHandler<RaldaZa.UIControl.GetNodeValueEventArgs>(this.RelationTreeList_GetNodeValue);
            this.relationTreeList.Nodes.Clear();
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = relationTreeList.AppendObject(null, root);
            foreach (MatchCatalogFrm.RelationItem current in root.Children)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode2 = relationTreeList.AppendObject(treeListNode, current);
                foreach (MatchCatalogFrm.RelationItem current2 in current.Children)
                {
                    relationTreeList.AppendObject(treeListNode2, current2);
                }
            }
            this.relationTreeList.ExpandAll();
        }

        /// <summary>
        /// The "Code" column shows the songShen side and the "Name" column shows the shenDing side.
        /// Either cell is blank when that side is null.
        /// </summary>
        private void RelationTreeList_GetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            string text = (string)e.Column.FieldName;
            MatchCatalogFrm.RelationItem item = ((DevExpress.XtraTreeList.Nodes.TreeListNode)e.Node).DataAs<MatchCatalogFrm.RelationItem>();
            if (text == "Code")
            {
                e.Val = item?.SongShenCatalog?.Name;
                return;
            }
            if (text == "Name")
            {
                e.Val = item?.ShenDingCatalog?.Name;
            }
        }

        /// <summary>
        /// Starts from shenDingDoc. Each Dxgc and Dwgc is paired with whatever its
        /// RelationalCatalog points to, and the RelationItem constructor sets IsMatched on the
        /// songShen side of every full pair. Because of that order, the later IsMatched checks skip
        /// entries already placed. Example: shenDing Dxgc A links to songShen Dxgc A', and A's Dwgc
        /// x links to x'. A' holds x' and y'. The result is row A'|A with children x'|x and
        /// y'|(blank).
        /// </summary>
        private MatchCatalogFrm.RelationItem BuildRelationTree()
        {
            MatchCatalogFrm.RelationItem relationDoc = new MatchCatalogFrm.RelationItem(this.songShenDoc, this.shenDingDoc);
            foreach (RaldaZa.QD2013.Model.Dxgc dxgc in this.shenDingDoc.GetCatalogs())
            {
                MatchCatalogFrm.RelationItem relationDxgc = new MatchCatalogFrm.RelationItem(dxgc.RelationalCatalog, dxgc);
                relationDoc.Children.Add(relationDxgc);
                foreach (RaldaZa.QD2013.Model.Dwgc dwgc in dxgc.GetCatalogs())
                {
                    relationDxgc.Children.Add(new MatchCatalogFrm.RelationItem(dwgc.RelationalCatalog, dwgc));
                }
                // Appends the related songShen Dxgc's Dwgc entries that no child row references by
                // RelationalId and that are not flagged as matched. These rows have no shenDing
                // side.
                dxgc.RelationalCatalog?.ForEachCatalogs<RaldaZa.QD2013.Model.Dwgc>(delegate (RaldaZa.QD2013.Model.Dwgc ssDwgc)
                {
                    if (relationDxgc.Children.Find((MatchCatalogFrm.RelationItem p) => (p.ShenDingCatalog?.RelationalId ?? 0L) == ssDwgc.Ident) == null && !ssDwgc.IsMatched)
                    {
                        relationDxgc.Children.Add(new MatchCatalogFrm.RelationItem(ssDwgc, null));
                    }
                }, false, true);
            }
            // Adds every songShen Dxgc that no shenDing Dxgc references, together with its
            // unmatched Dwgc entries, as one-sided rows under the root.
            this.songShenDoc.ForEachCatalogs<RaldaZa.QD2013.Model.Dxgc>(delegate (RaldaZa.QD2013.Model.Dxgc ssDxgc)
            {
                if (relationDoc.Children.Find((MatchCatalogFrm.RelationItem p) => (p.ShenDingCatalog?.RelationalId ?? 0L) == ssDxgc.Ident) != null)
                {
                    return;
                }
                MatchCatalogFrm.RelationItem item = new MatchCatalogFrm.RelationItem(ssDxgc, null);
                relationDoc.Children.Add(item);
                foreach (RaldaZa.QD2013.Model.Dwgc dwgc in ssDxgc.GetCatalogs())
                {
                    if (!dwgc.IsMatched)
                    {
                        item.Children.Add(new MatchCatalogFrm.RelationItem(dwgc, null));
                    }
                }
            }, false, true);
            return relationDoc;
        }

        public System.Collections.Generic.List<RaldaZa.QD2013.Model.Dwgc> MachedDwgcList
        {
            get
            {
                return this.machedDwgcList;
            }
            set
            {
                this.machedDwgcList = value;
            }
        }

        /// <summary>
        /// Always starts a fresh list, so repeated calls do not accumulate entries.
        /// </summary>
        public void GenerateMachedDwgcList()
        {
            this.MachedDwgcList = new System.Collections.Generic.List<RaldaZa.QD2013.Model.Dwgc>();
            this.relationTreeList.ForEachNode(new System.Action<DevExpress.XtraTreeList.Nodes.TreeListNode>(this.CollectMatchedDwgc), true);
        }

        /// <summary>
        /// Does nothing on rows without a shenDing side. Otherwise it unlinks the row and every row
        /// beneath it, then rebuilds the tree so that freed songShen entries reappear as one-sided
        /// rows.
        /// </summary>
        private void RemoveMatchMenuItem_Click(object sender, System.EventArgs e)
        {
            MatchCatalogFrm.RelationItem item = this.relationTreeList.FocusedNode.DataAs<MatchCatalogFrm.RelationItem>();
            RaldaZa.QD2013.Model.GcCatalog gcCatalog = item?.ShenDingCatalog;
            if (gcCatalog == null)
            {
                return;
            }
            item.ClearRelation(item);
            RefreshRelationTree();
        }

        /// <summary>
        /// Unlinking is offered only for full pairs. The root row is excluded because its songShen
        /// side is the Document itself.
        /// </summary>
        private void RelationTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            MatchCatalogFrm.RelationItem item = this.relationTreeList.FocusedNode.DataAs<MatchCatalogFrm.RelationItem>();
            if (item == null)
            {
                return;
            }
            this.removeMatchMenuItem.Enabled = item.ShenDingCatalog != null && item.SongShenCatalog != null && !(item.SongShenCatalog is RaldaZa.QD2013.Model.Document);
        }

        /// <summary>
        /// Only toggles whether the text box can be edited. The catalog tree is reloaded by
        /// FilterTextBox_TextChanged, not here.
        /// </summary>
        private void FilterCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.filterTextBox.Enabled = this.filterCheckBox.Checked;
        }

        /// <summary>
        /// Steps backwards in display order to the nearest row that still lacks a songShen partner.
        /// If there is none, it shows a message box.
        /// </summary>
        private void PreviousButton_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode[] nodes = FindUnmatchedNodes();
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = FindPreviousNode(relationTreeList.FocusedNode, nodes);
            if ((object)treeListNode != null)
            {
                relationTreeList.FocusedNode = treeListNode;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("未找到符合要求的节点");
            }
        }

        /// <summary>
        /// Same search as PreviousButton_Click, going forwards. A miss is reported through
        /// SysUtils.CxMsgWarning.
        /// </summary>
        private void NextButton_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode[] nodes = FindUnmatchedNodes();
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = FindNextNode(relationTreeList.FocusedNode, nodes);
            if ((object)treeListNode != null)
            {
                relationTreeList.FocusedNode = treeListNode;
                return;
            }
            SysUtils.CxMsgWarning("未找到符合要求的节点", "提示");
        }

        /// <summary>
        /// Candidate rows are shenDing Dwgc entries with no songShen partner. One-sided songShen
        /// rows and Dxgc rows never qualify.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode[] FindUnmatchedNodes()
        {
            return this.relationTreeList.FindNodes((DevExpress.XtraTreeList.Nodes.TreeListNode p) =>
            {
                MatchCatalogFrm.RelationItem item = p.DataAs<MatchCatalogFrm.RelationItem>();
                return item?.ShenDingCatalog is RaldaZa.QD2013.Model.Dwgc && item.SongShenCatalog == null;
            });
        }

        /// <summary>
        /// Walks NextVisibleNode one row at a time, so rows inside collapsed branches are skipped.
        /// The recursion depth equals the number of rows passed over.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode FindNextNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.XtraTreeList.Nodes.TreeListNode[] candidates)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)node.NextVisibleNode;
            if (treeListNode == null)
            {
                return null;
            }
            if (candidates.Contains(treeListNode))
            {
                return treeListNode;
            }
            return FindNextNode(treeListNode, candidates);
        }

        /// <summary>
        /// Mirror of FindNextNode that walks PrevVisibleNode. It returns null once it passes the
        /// first visible row.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode FindPreviousNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.XtraTreeList.Nodes.TreeListNode[] candidates)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)node.PrevVisibleNode;
            if (treeListNode == null)
            {
                return null;
            }
            if (candidates.Contains(treeListNode))
            {
                return treeListNode;
            }
            return FindPreviousNode(treeListNode, candidates);
        }

        /// <summary>
        /// Rebuilds the whole catalog tree on each text change, using the box's text as the name
        /// filter.
        /// </summary>
        private void FilterTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.LoadCatalogTree((string)this.filterTextBox.Text);
        }

        /// <summary>
        /// Links the double-clicked lower entry to the focused upper row. The upper row must have a
        /// shenDing side, the lower entry must not be the Document root, and both must have the
        /// same element type, so a Dxgc only lands on a Dxgc row.
        /// </summary>
        private void CatalogTreeList_DoubleClick(object sender, System.EventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode catalogNode = this.catalogTreeList.FocusedNode;
            RaldaZa.QD2013.Model.GcCatalog focusedCatalog = (catalogNode == null) ? null : catalogNode.DataAs<RaldaZa.QD2013.Model.GcCatalog>();
            if (focusedCatalog == null)
            {
                return;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode relationNode = this.relationTreeList.FocusedNode;
            MatchCatalogFrm.RelationItem item = (relationNode == null) ? null : relationNode.DataAs<MatchCatalogFrm.RelationItem>();
            if (item?.ShenDingCatalog == null)
            {
                return;
            }
            if (focusedCatalog is RaldaZa.QD2013.Model.Document)
            {
                return;
            }
            if (focusedCatalog.GetElementType() != item.GetElementType())
            {
                return;
            }
            // Looks for the row that currently shows this entry on its songShen side. That row's
            // shenDing entry is unlinked so the entry is not paired twice.
            DevExpress.XtraTreeList.Nodes.TreeListNode matchedNode = this.relationTreeList.FindNode((DevExpress.XtraTreeList.Nodes.TreeListNode p) => (object)p.DataAs<MatchCatalogFrm.RelationItem>()?.SongShenCatalog == (object)focusedCatalog);
            if (matchedNode != null)
            {
                MatchCatalogFrm.RelationItem matchedItem = matchedNode.DataAs<MatchCatalogFrm.RelationItem>();
                if (matchedItem != null)
                {
                    if (matchedItem.SongShenCatalog != null)
                    {
                        matchedItem.SongShenCatalog.IsMatched = true;
                    }
                    if (matchedItem.ShenDingCatalog != null)
                    {
                        matchedItem.ShenDingCatalog.RelationalCatalog = null;
                        matchedItem.ShenDingCatalog.RelationalId = 0L;
                    }
                }
            }
            // Frees the target row's previous partner so it returns as a one-sided row after the
            // rebuild. Example: dropping y' on row x'|x unlinks x, clears x'.IsMatched and links x
            // to y'. After the rebuild the rows are y'|x and x'|(blank).
            if (item.ShenDingCatalog.RelationalCatalog != null)
            {
                item.ShenDingCatalog.RelationalCatalog = null;
                item.ShenDingCatalog.RelationalId = 0L;
                if (item.SongShenCatalog != null)
                {
                    item.SongShenCatalog.IsMatched = false;
                }
            }
            // SetRelation only writes the link. IsMatched on the new partner is set by the
            // RelationItem constructor during the rebuild that follows.
            item.SetRelation(focusedCatalog);
            this.RefreshRelationTree();
        }

        /// <summary>
        /// Every change to the links goes through this method, so the displayed tree always
        /// reflects the model rather than being patched node by node.
        /// </summary>
        private void RefreshRelationTree()
        {
            this.relationRoot = this.BuildRelationTree();
            this.ShowRelationTree(this.relationRoot);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The relation tree sits above the catalog tree in a horizontal
        /// split, and the filter and navigation controls are docked to the right. OK and Cancel
        /// close the dialog through their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.relationTreeList = new RaldaZa.UIControl.cxTreeListPlus();
            this.relationCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.relationNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeMatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.catalogTreeList = new RaldaZa.UIControl.cxTreeListPlus();
            this.catalogCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.filterCheckBox = new System.Windows.Forms.CheckBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.relationTreeList)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.catalogTreeList)).BeginInit();
            this.searchPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // relationTreeList
            // 
            this.relationTreeList.AllowAutoBestFitRows = false;
            this.relationTreeList.AllowCustomDrawColumnHeader = false;
            this.relationTreeList.AllowCustomDrawIndicatorImage = false;
            this.relationTreeList.AllowCustomDrawIndicatorText = false;
            this.relationTreeList.BandPanelRowHeight = 18;
            this.relationTreeList.BlankRowCount = 0;
            this.relationTreeList.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.relationTreeList.ChangeEditStateOnColHeaderClick = false;
            this.relationTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.relationCodeColumn,
            this.relationNameColumn});
            this.relationTreeList.ContextMenuStrip = this.contextMenu;
            this.relationTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.relationTreeList.CustomColorDictionary = null;
            this.relationTreeList.CustomCursorOfColumnButton = false;
            this.relationTreeList.CustomCursorOfRowIndicator = false;
            this.relationTreeList.CustomDrawTreeLine = true;
            this.relationTreeList.CustomNodeIndicator = false;
            this.relationTreeList.DataSourcePlus = null;
            this.relationTreeList.DecimalsColumns = null;
            this.relationTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relationTreeList.FixedColCaption = "序号";
            this.relationTreeList.FixedNodeCellLine = true;
            this.relationTreeList.HideButtonWhenEmptyItems = false;
            this.relationTreeList.IndicatorWidth = 18;
            this.relationTreeList.KeepAutoControlColumnVisible = false;
            this.relationTreeList.LayoutName = null;
            this.relationTreeList.Location = new System.Drawing.Point(0, 0);
            this.relationTreeList.Name = "relationTreeList";
            this.relationTreeList.OnCustomDoubleClick = null;
            this.relationTreeList.OnGetNodeValue = null;
            this.relationTreeList.OnSetNodeValue = null;
            this.relationTreeList.OptionsView.ShowFirstLines = false;
            this.relationTreeList.OptionsView.ShowIndicator = false;
            this.relationTreeList.RowHeight = 18;
            this.relationTreeList.Size = new System.Drawing.Size(676, 307);
            this.relationTreeList.TabIndex = 0;
            this.relationTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.relationTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.RelationTreeList_FocusedNodeChanged);
            // 
            // relationCodeColumn
            // 
            this.relationCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.relationCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.relationCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.relationCodeColumn.Caption = "设计编码";
            this.relationCodeColumn.FieldName = "Code";
            this.relationCodeColumn.Name = "relationCodeColumn";
            this.relationCodeColumn.OptionsColumn.AllowEdit = false;
            this.relationCodeColumn.Visible = true;
            this.relationCodeColumn.VisibleIndex = 0;
            // 
            // relationNameColumn
            // 
            this.relationNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.relationNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.relationNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.relationNameColumn.Caption = "名称";
            this.relationNameColumn.FieldName = "Name";
            this.relationNameColumn.Name = "relationNameColumn";
            this.relationNameColumn.OptionsColumn.AllowEdit = false;
            this.relationNameColumn.Visible = true;
            this.relationNameColumn.VisibleIndex = 1;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeMatchMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(125, 26);
            // 
            // removeMatchMenuItem
            // 
            this.removeMatchMenuItem.Name = "removeMatchMenuItem";
            this.removeMatchMenuItem.Size = new System.Drawing.Size(124, 22);
            this.removeMatchMenuItem.Text = "编辑删除项目(&E)...";
            this.removeMatchMenuItem.Click += new System.EventHandler(this.RemoveMatchMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer1";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.relationTreeList);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            this.splitContainer.Size = new System.Drawing.Size(676, 585);
            this.splitContainer.SplitterDistance = 307;
            this.splitContainer.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl1";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(676, 274);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.catalogTreeList);
            this.tabPage.Controls.Add(this.searchPanel);
            this.tabPage.Location = new System.Drawing.Point(4, 22);
            this.tabPage.Name = "tabPage1";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(668, 248);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "补充项目一览表";
            this.tabPage.UseVisualStyleBackColor = true;
            // 
            // catalogTreeList
            // 
            this.catalogTreeList.AllowAutoBestFitRows = false;
            this.catalogTreeList.AllowCustomDrawColumnHeader = false;
            this.catalogTreeList.AllowCustomDrawIndicatorImage = false;
            this.catalogTreeList.AllowCustomDrawIndicatorText = false;
            this.catalogTreeList.BandPanelRowHeight = 18;
            this.catalogTreeList.BlankRowCount = 0;
            this.catalogTreeList.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.catalogTreeList.ChangeEditStateOnColHeaderClick = false;
            this.catalogTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.catalogCodeColumn});
            this.catalogTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.catalogTreeList.CustomColorDictionary = null;
            this.catalogTreeList.CustomCursorOfColumnButton = false;
            this.catalogTreeList.CustomCursorOfRowIndicator = false;
            this.catalogTreeList.CustomDrawTreeLine = true;
            this.catalogTreeList.CustomNodeIndicator = false;
            this.catalogTreeList.DataSourcePlus = null;
            this.catalogTreeList.DecimalsColumns = null;
            this.catalogTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catalogTreeList.FixedColCaption = "序号";
            this.catalogTreeList.FixedNodeCellLine = true;
            this.catalogTreeList.HideButtonWhenEmptyItems = false;
            this.catalogTreeList.IndicatorWidth = 18;
            this.catalogTreeList.KeepAutoControlColumnVisible = false;
            this.catalogTreeList.LayoutName = null;
            this.catalogTreeList.Location = new System.Drawing.Point(3, 3);
            this.catalogTreeList.Name = "catalogTreeList";
            this.catalogTreeList.OnCustomDoubleClick = null;
            this.catalogTreeList.OnGetNodeValue = null;
            this.catalogTreeList.OnSetNodeValue = null;
            this.catalogTreeList.OptionsView.ShowFirstLines = false;
            this.catalogTreeList.OptionsView.ShowIndicator = false;
            this.catalogTreeList.RowHeight = 18;
            this.catalogTreeList.Size = new System.Drawing.Size(450, 242);
            this.catalogTreeList.TabIndex = 1;
            this.catalogTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.catalogTreeList.DoubleClick += new System.EventHandler(this.CatalogTreeList_DoubleClick);
            // 
            // catalogCodeColumn
            // 
            this.catalogCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.catalogCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.catalogCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.catalogCodeColumn.Caption = "设计编码";
            this.catalogCodeColumn.FieldName = "Code";
            this.catalogCodeColumn.Name = "catalogCodeColumn";
            this.catalogCodeColumn.OptionsColumn.AllowEdit = false;
            this.catalogCodeColumn.Visible = true;
            this.catalogCodeColumn.VisibleIndex = 0;
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.nextButton);
            this.searchPanel.Controls.Add(this.previousButton);
            this.searchPanel.Controls.Add(this.filterTextBox);
            this.searchPanel.Controls.Add(this.filterLabel);
            this.searchPanel.Controls.Add(this.filterCheckBox);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.searchPanel.Location = new System.Drawing.Point(453, 3);
            this.searchPanel.Name = "panel1";
            this.searchPanel.Size = new System.Drawing.Size(212, 242);
            this.searchPanel.TabIndex = 2;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 585);
            this.bottomPanel.Name = "panel2";
            this.bottomPanel.Size = new System.Drawing.Size(676, 41);
            this.bottomPanel.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(560, 10);
            this.cancelButton.Name = "btnCancel";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(457, 10);
            this.okButton.Name = "btnOK";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Checked = true;
            this.filterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterCheckBox.Location = new System.Drawing.Point(21, 16);
            this.filterCheckBox.Name = "checkBox1";
            this.filterCheckBox.Size = new System.Drawing.Size(84, 16);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.Text = "按名称过滤";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            this.filterCheckBox.CheckedChanged += new System.EventHandler(this.FilterCheckBox_CheckedChanged);
            // 
            // filterLabel
            // 
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(19, 45);
            this.filterLabel.Name = "label1";
            this.filterLabel.Size = new System.Drawing.Size(71, 12);
            this.filterLabel.TabIndex = 1;
            this.filterLabel.Text = "名称:";
            // 
            // filterTextBox
            // 
            this.filterTextBox.Location = new System.Drawing.Point(21, 71);
            this.filterTextBox.Name = "textBox1";
            this.filterTextBox.Size = new System.Drawing.Size(172, 21);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
            // 
            // previousButton
            // 
            this.previousButton.Location = new System.Drawing.Point(21, 119);
            this.previousButton.Name = "btnPrevious";
            this.previousButton.Size = new System.Drawing.Size(172, 30);
            this.previousButton.TabIndex = 3;
            this.previousButton.Text = "上一个";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(21, 174);
            this.nextButton.Name = "btnNext";
            this.nextButton.Size = new System.Drawing.Size(172, 30);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = "下一个";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // MatchCatalogFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 626);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.bottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchCatalogFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补充项目对照表";
            ((System.ComponentModel.ISupportInitialize)(this.relationTreeList)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.catalogTreeList)).EndInit();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Level 2 holds the Dwgc rows, because level 0 is the document root and level 1 holds the
        /// Dxgc rows. Only linked shenDing Dwgc entries are collected.
        /// </summary>
        private void CollectMatchedDwgc(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node.Level != 2)
            {
                return;
            }
            MatchCatalogFrm.RelationItem item = node.DataAs<MatchCatalogFrm.RelationItem>();
            RaldaZa.QD2013.Model.GcCatalog gcCatalog = item?.ShenDingCatalog;
            if (gcCatalog?.RelationalCatalog == null || !(gcCatalog is RaldaZa.QD2013.Model.Dwgc))
            {
                return;
            }
            this.MachedDwgcList.Add(gcCatalog as RaldaZa.QD2013.Model.Dwgc);
        }

        /// <summary>
        /// One row of the relation tree. It pairs a songShen catalog with a shenDing catalog, and
        /// either side may be null.
        /// </summary>
        internal class RelationItem
        {
            public RaldaZa.QD2013.Model.GcCatalog SongShenCatalog { get; private set; }

            /// <summary>
            /// Fixed for the row's lifetime. Links are stored on this object, not on the row.
            /// </summary>
            public RaldaZa.QD2013.Model.GcCatalog ShenDingCatalog { get; }

            public System.Collections.Generic.List<MatchCatalogFrm.RelationItem> Children { get; set; } = new System.Collections.Generic.List<MatchCatalogFrm.RelationItem>();

            /// <summary>
            /// Creating a full pair marks the songShen side as matched. BuildRelationTree depends
            /// on this side effect to leave paired entries out of the one-sided rows.
            /// </summary>
            public RelationItem(RaldaZa.QD2013.Model.GcCatalog songShenCatalog, RaldaZa.QD2013.Model.GcCatalog shenDingCatalog)
            {
                this.SongShenCatalog = songShenCatalog;
                this.ShenDingCatalog = shenDingCatalog;
                if (this.SongShenCatalog != null && this.ShenDingCatalog != null)
                {
                    this.SongShenCatalog.IsMatched = true;
                }
            }

            /// <summary>
            /// Does nothing for one-sided songShen rows. Otherwise it stores both the object
            /// reference and its Ident, so the shenDing entry keeps the link in two forms.
            /// </summary>
            public void SetRelation(RaldaZa.QD2013.Model.GcCatalog songShenCatalog)
            {
                if (this.ShenDingCatalog == null)
                {
                    return;
                }
                this.ShenDingCatalog.RelationalCatalog = songShenCatalog;
                this.ShenDingCatalog.RelationalId = songShenCatalog.Ident;
            }

            /// <summary>
            /// Works on the item passed in, not on this instance, and recurses through its
            /// Children. It clears the shenDing link and resets IsMatched at every level, so
            /// unlinking a Dxgc row also unlinks all its Dwgc rows.
            /// </summary>
            public void ClearRelation(MatchCatalogFrm.RelationItem item)
            {
                RaldaZa.QD2013.Model.GcCatalog shenDing = item.ShenDingCatalog;
                RaldaZa.QD2013.Model.GcCatalog songShen = item.SongShenCatalog;
                System.Collections.Generic.List<MatchCatalogFrm.RelationItem> children = item.Children;
                if (shenDing != null)
                {
                    shenDing.RelationalCatalog = null;
                    shenDing.RelationalId = 0L;
                }
                if (songShen != null)
                {
                    songShen.IsMatched = false;
                }
                if (children == null || children.Count <= 0)
                {
                    return;
                }
                foreach (MatchCatalogFrm.RelationItem child in children)
                {
                    ClearRelation(child);
                }
            }

            /// <summary>
            /// The songShen side takes precedence. For example, a one-sided shenDing row reports
            /// its shenDing type, and a row with neither side reports ElementType.None.
            /// </summary>
            public RaldaZa.QD2013.Model.ElementType GetElementType()
            {
                if (this.SongShenCatalog != null)
                {
                    return this.SongShenCatalog.GetElementType();
                }
                if (this.ShenDingCatalog != null)
                {
                    return this.ShenDingCatalog.GetElementType();
                }
                return RaldaZa.QD2013.Model.ElementType.None;
            }
        }
    }
}
