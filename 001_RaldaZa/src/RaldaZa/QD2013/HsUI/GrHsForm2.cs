/*
 * Lets the user pick item groups (CgHsGroup) and apply them to the rows of tlRations. tlCategory
 * lists the groups bucketed by FyType, tlNr shows the groups of one category with an editable
 * current item for each, and tlRations holds the target rows. Init must run after XmItem or
 * XmListType is set, because it stores the workspace that BandGroups and RecipeTabRgfRefresh read.
 * RecipeTabRgfRefresh stamps a category's groups with this form's item and catalog, keeps the last
 * group in _cgHsGroup and rebuilds tlNr. The tool buttons then add or clear that group on every
 * tlRations row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        /// <summary>
        /// When set, this item's list type is passed to the selector in Init, and XmListType is
        /// used only when it is null.
        /// </summary>
        public XmItem XmItem { get; set; }
        public XmListType XmListType { get; set; }

        /// <summary>
        /// A deferred LINQ query over the selector's items with Gcl &gt; 0, so it is evaluated
        /// again each time it is enumerated.
        /// </summary>
        IEnumerable<XmItem> _selectItems;

        XmSelector _selector;
        /// <summary>
        /// Set only in Init; BandGroups and RecipeTabRgfRefresh dereference it, so they must not
        /// run before Init.
        /// </summary>
        IDocumentWorkspace _documentWorkspace;
        /// <summary>
        /// The group that the add button appends to each row; it is the last group of the most
        /// recently chosen category.
        /// </summary>
        CgHsGroup _cgHsGroup;
        public GrHsForm2()
        {
            InitializeComponent();

            // The value callbacks are wired before Resize_reset and Init, so the trees are bound
            // before any nodes are appended.
            tlCategory.OnGetNodeValue = tlCategory_OnGetNodeValue;
            tlCategory.OnSetNodeValue = DoOnSetNodeValue;
            tlRations.OnGetNodeValue = tlRation_GetNodeValue;
            tlRations.OnSetNodeValue = tlRation_SetNodeValue;
            Resize_reset();
        }
        /// <summary>
        /// 按屏幕分辨率调整窗口大小
        /// </summary>
        private void Resize_reset()
        {
            Rectangle rect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            int x = rect.Width;
            int y = rect.Height;
            // Multiplies before dividing so that integer division does not truncate the ratio to
            // zero; e.g. a width of 800 on a 1366-pixel screen becomes 800*1366/1920 = 569.
            this.Size = new Size(this.Size.Width * x / 1920, this.Size.Height * y / 1080);
            //此为以分辨率为1920*1080进行的初始化大小进行调整
        }

        public void Init(IDocumentWorkspace workspace, IEnumerable<CgHsGroup> hsGroups)
        {
            _documentWorkspace = workspace;
            _selector = xmSelectionControl.Selector;
            // The current-project scope is the default, and it switches to the current-unit scope
            // only when the active catalog is a Dwgc.
            XmSelectionType xmSelectionType = XmSelectionType.CurFx;
            if (workspace.ActiveCatalog is Dwgc)
            {
                xmSelectionType = XmSelectionType.CurDw;
            }

            _selector.Init(xmSelectionType, XmItem?.GetXmListType() ?? XmListType, workspace.ActiveCatalog,
                workspace.Selection.XmFilter?.SelectDeItems);

            xmSelectionControl.SectionChange += xmSelectionControl_SectionChange;
            // Runs before the selected items are gathered; it reads _documentWorkspace, which was
            // assigned above.
            BandGroups(hsGroups);
            _selectItems = _selector.GetSelectDeItems().Where(m => m.Gcl > 0);
            AddSelectGroup(tlRations);
            ApplyItemGroups();
        }

        #region 材料定额
        void RecipeTabRgfRefresh(object sender, EventArgs e)
        {
            try
            {
                TreeView tv = sender as TreeView;
                if (tv == null)
                {
                    return;
                }
                // Ensures the clicked node counts as chosen even if the user only selected it
                // without ticking it.
                if (!tv.SelectedNode.Checked)
                {
                    tv.SelectedNode.Checked = true;
                }
                List<CgHsGroup> groups = tv.SelectedNode.Tag as List<CgHsGroup>;
                CgHsGroup newHsGroup = new CgHsGroup();
                // Each group is bound to this form's item and to the nearest Dwgc at or above the
                // active catalog, with QuotaIndex reset to 0; newHsGroup ends up as the last group
                // in the list, or stays a fresh empty group when the Tag is not a group list.
                groups?.ForEach(r =>
                {
                    r.XmItem = XmItem;
                    r.TheDwgc = _documentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);
                    r.QuotaIndex = 0;
                    newHsGroup = r;
                });
                _cgHsGroup = newHsGroup;
                // A null group list throws inside AddCgHsgTree, and the catch below swallows it,
                // so the tlNr tree is left unchanged.
                AddCgHsgTree(groups);
                AddSelectGroup(tlRations);
            }
            catch
            {
                //ignore
            }
        }

        void AddCgHsgTree(List<CgHsGroup> cgGroup)
        {
            tlNr.OnGetNodeValue = tlNr_OnGetNodeValue;
            tlNr.OnSetNodeValue = tlNr_OnSetNodeValue;
            // Detaches the focus handler while nodes are cleared so that it does not fire on the
            // nodes being removed, then reattaches it for the new nodes.
            tlNr.FocusedNodeChanged -= tlNr_FocusedNodeChanged;
            tlNr.ClearNodes();
            tlNr.FocusedNodeChanged += tlNr_FocusedNodeChanged;
            foreach (var group in cgGroup.OrderBy(r => r.FyType))
            {
                // Defaults an unset current item to the group's first item, or to null when
                // HsItems is empty, so the item column has something to display.
                if (group.CurrentHsItem == null)
                {
                    group.CurrentHsItem = group.HsItems.FirstOrDefault();
                }
                // Groups become root nodes in FyType order; the node tag is the group itself,
                // which the value callbacks read back.
                tlNr.AppendObject(null, group);
            }
        }
        private void tlNr_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node?.Tag == null || e.Column == null)
            {
                return;
            }
            TreeListColumn column = (TreeListColumn)e.Column;
            if (column.Tag == null)
            {
                return;
            }
            CgHsGroup hsGroup = e.NodeTagAs<CgHsGroup>();
            if (hsGroup == null)
            {
                return;
            }
            string fieldText = (string)column.Tag;
            // Only the item-choice column is editable here; edits to any other tagged column are
            // ignored.
            if (fieldText != _(250490))
            {
                return;
            }
            // The edited text is matched against each item's ToString; if no item matches, Find
            // returns null and the group's current item is cleared.
            hsGroup.CurrentHsItem = hsGroup.HsItems.Find(m => m.ToString() == e.Value?.ToString());
            if (!hsGroup.IsShared)
            {
                return;
            }
            // A choice made on a shared group is copied, by the same text match, to every shared
            // group in the tree (including this one); unshared groups keep their own choice.
            tlNr.GetNodes().ForEach(m =>
            {
                if (m.Tag is CgHsGroup group && group.IsShared)
                {
                    group.CurrentHsItem = group.HsItems.Find(r => r.ToString() == e.Value?.ToString());
                }
            });
            tlNr.Refresh();
        }

        void tlNr_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node?.Tag == null || e.Column == null)
            {
                return;
            }
            TreeListColumn column = (TreeListColumn)e.Column;
            if (column.Tag == null)
            {
                return;
            }
            var tagObj = e.NodeTagAs<CgHsGroup>();
            if (tagObj == null)
            {
                return;
            }
            string fieldName = (string)column.Tag;
            // The column tag selects the field: one column shows the remark, the other shows the
            // current item's text, and any other tag leaves the cell value unset.
            if (fieldName == _(167502))
            {
                e.Value = tagObj.Remark;
            }
            else if (fieldName == _(250490))
            {
                e.Value = tagObj.CurrentHsItem?.ToString();
            }
        }

        public void BandGroups(IEnumerable<CgHsGroup> hsGroups)
        {
            // The category tree is cleared only when the Dwgc's ration text lacks the _(172036)
            // marker; otherwise new categories are appended after the existing ones.
            if (!_documentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true).Info.Ration.Contains(_(172036)))
            {
                this.tlCategory.Nodes.Clear();
            }
            // GroupBy keeps the order in which FyType values first appear; e.g. groups with types
            // 2, 1, 2 give category 2 with two groups, followed by category 1 with one group.
            foreach (var items in hsGroups.GroupBy(r => r.FyType))
            {
                XgFyItem categoryItem = new XgFyItem
                {
                    MC = _(5358) + items.Key,
                    HsGroupList = items.ToList()
                };
                tlCategory.AppendObject(null, categoryItem);
            }
            tlCategory.ExpandAll();
        }

        void hsGroup_ToolClick1(object sender, EventArgs e)
        {
            Edit_cgHsGroup(tlRations, true);
        }

        void hsGroup_ToolClick(object sender, EventArgs e)
        {
            Edit_cgHsGroup(tlRations, false);
        }
        void hsGroup_ToolClick2(object sender, EventArgs e)
        {
            Reload(tlRations);
        }

        /// <summary>
        /// blank set to true clears each row's chosen groups; false adds the current group to each
        /// row's chosen groups.
        /// </summary>
        void Edit_cgHsGroup(cxTreeList a, bool blank)
        {
            // Rows whose tag is not an XmItemCgHsGroup, or that have no selected-group collection,
            // are skipped through the null-conditional operators.
            foreach (cxTreeListNode node in a.GetNodes())
            {
                if (blank)
                {
                    node.NodeTagAs<XmItemCgHsGroup>()?.SelectedCgHsGroup?.Clear();
                }
                else
                {
                    // Appends the group last stored by RecipeTabRgfRefresh; this line does not
                    // check whether the row already holds it.
                    node.NodeTagAs<XmItemCgHsGroup>()?.SelectedCgHsGroup?.Add(_cgHsGroup);
                }
            }
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label1;
        private ImageList imageList1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private Panel panel6;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private GroupBox groupBox1;
        private SimpleButton simpleButton6;
        private Panel panel7;
        private XmSelectionControl xmSelectionControl;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Panel panel8;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label2;
        /// <summary>
        /// Public so that code outside the form can read the group tree that AddCgHsgTree fills.
        /// </summary>
        public cxTreeList tlNr;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListColumn treeListColumn1;
        private TreeListBand treeListBand3;
        private TreeListColumn treeListColumn2;
        private TreeListBand treeListBand4;
        private TreeListBand treeListBand5;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListBand treeListBand8;
        private TreeListBand treeListBand9;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListBand treeListBand12;
        private TreeListBand treeListBand13;
        private TreeListBand treeListBand14;
        private TreeListBand treeListBand15;
        private TreeListBand treeListBand16;
        private TreeListBand treeListBand17;
        private TreeListBand treeListBand18;
        private TreeListBand treeListBand19;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Public; it holds the rows that Edit_cgHsGroup changes and that Reload is given.
        /// </summary>
        public cxTreeList tlRations;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListBand treeListBand20;
        private TreeListBand treeListBand21;
        private TreeListBand treeListBand22;
        private TreeListBand treeListBand23;
        private TreeListBand treeListBand24;
        private TreeListBand treeListBand25;
        private TreeListBand treeListBand26;
        private TreeListBand treeListBand27;
        private TreeListBand treeListBand28;
        private TreeListBand treeListBand29;
        private TreeListBand treeListBand30;
        private TreeListBand treeListBand31;
        private TreeListBand treeListBand32;
        private TreeListBand treeListBand33;
        private TreeListBand treeListBand34;
        private TreeListBand treeListBand35;
        private TreeListBand treeListBand36;
        private TreeListBand treeListBand37;
        private TreeListBand treeListBand38;
        private TreeListBand treeListBand39;
        private TreeListBand treeListBand40;
        private TreeListBand treeListBand41;
        private TreeListBand treeListBand42;
        private TreeListBand treeListBand43;
        private TreeListBand treeListBand44;
        private cxTreeList tlCategory;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Panel panel9;
        private Label label3;
    }
}
