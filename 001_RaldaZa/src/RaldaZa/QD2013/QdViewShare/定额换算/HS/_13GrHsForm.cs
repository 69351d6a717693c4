/*
 * Runs a WinForms dialog for picking conversion groups (CgHsGroup) and the current item inside
 * each group, using three tree lists. tlGroups lists the groups bundled by their HsBz value, tlNr
 * shows the groups of one selection with an editable current-item column, and tlRations is passed
 * to the routines behind the ration buttons. Init has to be called after construction: it stores
 * the workspace, sets up the item selector, fills tlGroups and keeps only the Fbfx items. When
 * HsTreeView_Selected handles a TreeView selection, it merges that node's groups into
 * currentHsGroup and rebuilds tlNr. Cell text is read and written only through the OnGetNodeValue
 * and OnSetNodeValue callbacks.
 */
#pragma warning disable 1570
#region 引用
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion
namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {
        #region variables
        #region 公共变量
        /// <summary>
        /// 换算项目
        /// </summary>
        private XmItem xmItem;
        /// <summary>
        /// Init uses this item's own list type for the selector whenever the property is non-null
        /// at that point.
        /// </summary>
        public XmItem XmItem
        {
            get
            {
                return xmItem;
            }

            set
            {
                xmItem = value;
            }
        }


        /// <summary>
        /// 换算项目的工程量清单类型:分部分项|措施清单
        /// </summary>
        private XmListType xmListType;
        /// <summary>
        /// Init falls back to this value only when XmItem is null.
        /// </summary>
        public XmListType XmListType { get => xmListType; set => xmListType = value; }

        /// <summary>
        /// 选择器
        /// </summary>
        private XmSelector xmSelector;
        /// <summary>
        /// 选择的选项集
        /// </summary>
        private IEnumerable<XmItem> selectedDeItems;

        #endregion
        /// <summary>
        /// Stays null until Init assigns it, so BandGroups would fail if it ran before Init.
        /// </summary>
        private IDocumentWorkspace documentWorkspace = null;
        /// <summary>
        /// A new group is built on every tree selection: it holds the HsItems of all the selected
        /// node's groups, concatenated.
        /// </summary>
        private CgHsGroup currentHsGroup;
        #endregion

        #region 控件
        private IContainer components;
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
        public cxTreeList tlNr;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListColumn colNrName;
        private TreeListBand treeListBand3;
        private TreeListColumn colNrCurrentItem;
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
        private cxTreeList tlGroups;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Panel panel9;
        private Label label3;
        #endregion

        public _13GrHsForm()
        {
            this.UseImageConfig();
            eWITU5KY45Z();
            //描述信息
            tlRations.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(XvwTMUV63Jk);
            tlGroups.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(eG0TU6BDRAl);
            // tlNr is not wired here because ShowHsGroups sets its callbacks each time it rebuilds
            // the rows.
            tlRations.OnSetNodeValue = rkpTU8G3VaO;
            tlGroups.OnSetNodeValue = DoOnSetNodeValue;
            ScaleToScreen();
        }

        private void ScaleToScreen()
        {
            // Scales the form against a 1920x1080 reference, using the primary screen only.
            // Multiplying before dividing keeps integer precision: a width of 800 on a 1280-wide
            // screen gives 800*1280/1920 = 533, and a height of 600 on a 1080-high screen stays
            // 600.
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            int screenWidth = screen.Width;
            Width = Width * screenWidth / 1920;
            screen = Screen.PrimaryScreen.Bounds;
            int screenHeight = screen.Height;
            Height = Height * screenHeight / 1080;
        }

        public void Init(IDocumentWorkspace workspace,  IEnumerable<CgHsGroup> hsGroups)
        {
            //1 准备数据
            documentWorkspace =workspace;
            // The selector belongs to the embedded selection control, so it must be read after the
            // control exists.
            xmSelector = xmSelectionControl.Selector;
            XmSelectionType selectionType = XmSelectionType.CurFx;
            // A unit project (Dwgc) as the active catalog switches the selection scope from CurFx
            // to CurDw.
            if (workspace.ActiveCatalog is Dwgc)
            {
                selectionType = XmSelectionType.CurDw;
            }
            // When the workspace has no filter, null is passed instead of a pre-selected item
            // list.
            xmSelector.Init(selectionType, XmItem?.GetXmListType() ?? XmListType, workspace.ActiveCatalog, workspace.Selection.XmFilter == null ? null : workspace.Selection.XmFilter.SelectDeItems);
            // Each call to Init adds this handler again.
            xmSelectionControl.SectionChange += mOnTUC1J15O;
            // BandGroups has to run after documentWorkspace is assigned above, because it walks up
            // from ActiveCatalog.
            BandGroups(hsGroups);
            // The filter is applied once, here. Later changes in the selector do not update this
            // sequence unless it is reassigned.
            selectedDeItems = xmSelector.GetSelectDeItems().Where(a => a.ListItem.ItemType == ListItemType.Fbfx);

            JY9TMMmRALE(tlRations);
            H1aTUmJuHpF();
        }

        /// <summary>
        /// Any exception thrown in the body, for example from a null SelectedNode, is swallowed
        /// without a message.
        /// </summary>
        private void HsTreeView_Selected(object sender, EventArgs e)
        {
            try
            {
                TreeView treeView = sender as TreeView;
                if (treeView != null)
                {
                    // Selecting a node forces it to be checked, so a selected node always counts
                    // as checked.
                    if (!treeView.SelectedNode.Checked)
                    {
                        treeView.SelectedNode.Checked = true;
                    }
                    List<CgHsGroup> groups = treeView.SelectedNode.Tag as List<CgHsGroup>;
                    // The merged group starts empty, so a node whose Tag is not a List<CgHsGroup>
                    // gives a group with no items.
                    CgHsGroup newHsGroup = new CgHsGroup();
                    if (groups != null)
                    {
                        groups.ForEach(g => newHsGroup.HsItems.AddRange(g.HsItems));
                    }
                    currentHsGroup = newHsGroup;
                    // tlNr shows the individual groups, while currentHsGroup holds their combined
                    // items.
                    ShowHsGroups(groups);
                    JY9TMMmRALE(tlRations);
                }
            }
            catch
            {
            }
        }

        private void ShowHsGroups(List<CgHsGroup> hsGroups)
        {
            tlNr.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(TlNr_GetNodeValue);
            tlNr.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(TlNr_SetNodeValue);
            // The focus handler is detached while the nodes are cleared so that clearing does not
            // fire it. Removing it before adding it back also prevents a second subscription.
            tlNr.FocusedNodeChanged -= XpVTUdBFGer;
            tlNr.ClearNodes();
            tlNr.FocusedNodeChanged += XpVTUdBFGer;
            // Rows are sorted by group name (MC), not by input order.
            foreach (CgHsGroup hsGroup in hsGroups.OrderBy(g => g.MC))
            {
                // A group with no chosen item defaults to its first item, or to null when HsItems
                // is empty.
                if (hsGroup.CurrentHsItem == null)
                {
                    hsGroup.CurrentHsItem = hsGroup.HsItems.FirstOrDefault();
                }
                TreeListExtension.AppendObject(tlNr, null, hsGroup);
            }
        }

        /// <summary>
        /// The guards skip a write when the node, tag, column or field name is missing, or when the
        /// tag is not a CgHsGroup.
        /// </summary>
        private void TlNr_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
            {
                return;
            }
            TreeListColumn column = e.Column;
            if (string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }
            CgHsGroup hsGroup = e.NodeTagAs<CgHsGroup>();
            if (hsGroup == null)
            {
                return;
            }
            if (column == colNrCurrentItem)
            {
                // The edited text is matched against item names. If nothing matches, CurrentHsItem
                // becomes null and the cell then shows empty.
                hsGroup.CurrentHsItem = hsGroup.HsItems.Find(item => item.MC == e.Value as string);
                // For a related group, every other row is redrawn so that its cells are read again
                // through TlNr_GetNodeValue.
                if (hsGroup.IsRelated)
                {
                    tlNr.Nodes.ForEach<TreeListNode>(node => { if (node != e.Node) tlNr.RefreshNode(node); });
                    tlNr.Refresh();
                }
            }
        }

        /// <summary>
        /// Only the name and current-item columns are filled. For any other column, e.Value is left
        /// as the tree list provided it.
        /// </summary>
        private void TlNr_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
            {
                return;
            }
            TreeListColumn column = e.Column;
            if (string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }
            CgHsGroup hsGroup = e.NodeTagAs<CgHsGroup>();
            if (hsGroup == null)
            {
                return;
            }
            if (column == colNrName)
            {
                e.Value = hsGroup.MC;
            }
            else if (column == colNrCurrentItem)
            {
                // This is null when the group has no current item.
                e.Value = hsGroup.CurrentHsItem?.MC;
            }
        }

        #region 分部换算
        /// <summary>
        /// Existing nodes are kept, and new ones appended after them, unless one of the two
        /// clearing conditions below applies.
        /// </summary>
        public void BandGroups(IEnumerable<CgHsGroup> hsGroups)
        {
            // Clears the list unless the Ration text of the nearest Dwgc ancestor contains 日取费.
            // Passing true to ReversalParent starts that search from ActiveCatalog.
            if (!documentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true).Info.Ration.Contains("日取费")) { tlGroups.Nodes.Clear(); }
            // The province check clears the list independently of the condition above.
            if (AppSetting.CurProvince.Contains("安徽")) { tlGroups.Nodes.Clear(); }
            // Groups are bundled by HsBz. Keys keep the order in which they first appear in
            // hsGroups.
            foreach (var gp in from hsGroup in hsGroups
                               group hsGroup by hsGroup.HsBz into groups
                               select groups)
            {
                // Each bundle becomes one root node whose name is the key with a leading colon, so
                // a key "A" is shown as ":A".
                XgFyItem aNotherGroup = new XgFyItem() { MC = ":" + gp.Key, HsGroupList = gp.ToList() };
                TreeListExtension.AppendObject(tlGroups, null, aNotherGroup);

            }
            // Expanding every node shows the full tree without the user opening branches.
            tlGroups.ExpandAll();
        }
        #endregion
        #region pulic void nosense
        private void ToggleRations_Click(object a, System.EventArgs b) => k3XTMqBqJTN(tlRations);

        /// <summary>
        /// Calls SelectNodeAndParent on the ration tree with false. AllRations_Click below makes
        /// the same call with true.
        /// </summary>
        private void NoRations_Click(object a, System.EventArgs b) => SelectNodeAndParent(tlRations, false);

        private void AllRations_Click(object a, System.EventArgs b) => SelectNodeAndParent(tlRations, true);

        #endregion


    }
}
