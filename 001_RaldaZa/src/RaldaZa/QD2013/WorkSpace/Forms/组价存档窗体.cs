using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.企业数据.组价库;
using RaldaZa.QD2013.QDBusiness.企业数据.组价库.业务;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Configuration;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        private XmListType xmListType = XmListType.Fbfx;
        private IDocumentWorkspace workspace;

        private Dictionary<long, Dictionary<XmListType, List<QDBusiness.企业数据.组价库.业务.XmGroupPriceDataPack>>> xmDic = new Dictionary<long, Dictionary<XmListType, List<XmGroupPriceDataPack>>>();

        private IContainer components;
        private TriStateTreeView tvCatalog;
        private Panel pnlTop;
        private ToolStrip toolStrip;
        private ToolStripRadioButton rbtnFbfx;
        private ToolStripRadioButton rbtnCsxm;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
#if SECOND_COPY
        private TreeListBand treeListBand4;
#endif
        private TreeListBand treeListBand5;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListBand treeListBand8;
        private cxTreeListPlus tlItems;
        private TreeListColumn colChecked;
        private RepositoryItemCheckEdit repChecked;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private RepositoryItemPopupContainerEdit repTagPopup;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private RepositoryItemCheckedComboBoxEdit repTags;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListBand treeListBand9;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListBand treeListBand12;
        private TreeListBand treeListBand13;
        private TreeListBand treeListBand14;
        private TreeListBand treeListBand15;
        private ToolStripButton toolStripButton1;

        public 组价存档窗体(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            this.workspace = workspace;
            //绑定树事件
            tvCatalog.OnClickCheckBox += tvCatalog_ClickCheckBox;

            tlItems.CellValueChanged += tlItems_CellValueChanged;
            tlItems.OnSetNodeValue += cxTreeList1_SetNodeValue;
            tlItems.OnGetNodeValue += cxTreeList1_GetNodeValue;
            // Set before the handlers are attached, so this first check raises no list reload.
            rbtnFbfx.AsControl.Checked = true;
            rbtnFbfx.AsControl.CheckedChanged += new EventHandler(rbtnListType_CheckedChanged);
            rbtnCsxm.AsControl.CheckedChanged += new EventHandler(rbtnListType_CheckedChanged);
            // Binding makes the root node the selected node, which the list-type handler needs in
            // order to load items.
            BandTree((GcCatalog)workspace.Catalog, tvCatalog);
            // Toggling Csxm then Fbfx forces two CheckedChanged events after the tree is bound, so
            // the item list for the root catalog is loaded even though Fbfx was already checked
            // before the handlers were attached.
            rbtnCsxm.AsControl.Checked = true;
            rbtnFbfx.AsControl.Checked = true;
        }


        private void tvCatalog_ClickCheckBox(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            // The node's state is read after the click has toggled it, so it is the new state.
            var state = tvCatalog.GetNodeCheckState(e.Node);

            // A partly checked branch leaves both the catalog flags and the item list unchanged.
            if (state == TriStateTreeView.CheckState.Indeterminate)
            {
                return;
            }

            bool isCheck = state == TriStateTreeView.CheckState.Checked;

            // Declared as null first so the lambda can call itself for each child node.
            Action<TreeNode> TreeNodeStateChange = null;
            TreeNodeStateChange = new Action<TreeNode>((node) =>
            {
                if (node.Tag is GcCatalog catalogNode)
                {
                    // A checked branch means the catalog is priced, so NoPrice is the inverse of
                    // the check.
                    catalogNode.NoPrice = !isCheck;
                    // Every node in the subtree is queued as updated, not only the one that was
                    // clicked.
                    catalogNode.EnqueueOperation(OpereationState.Updated);
                }
                this.tvCatalog.SetNodeCheckState(node, isCheck ? TriStateTreeView.CheckState.Checked : TriStateTreeView.CheckState.Unchecked);
                foreach (TreeNode child in node.Nodes)
                {
                    TreeNodeStateChange(child);
                }
            });

            TreeNodeStateChange(e.Node);

            // Only the top-level rows of the item list are set; their children are not visited
            // here.
            tlItems.Nodes.Cast<TreeListNode>().ForEach(node =>
            {
                node.Checked = isCheck;
            });
        }

        private void tlItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Node == null) { return; }
            TreeListColumn treeListColumn = e.Column;
            if (treeListColumn == null) { return; }
            // Only rows that carry a data pack whose model is Qdx are handled.
            if (!(e.Node.Tag is XmGroupPriceDataPack model)) { return; }

            if (!(model.Model is Model.组价.Qdx)) { return; }

            var fieldName = treeListColumn.FieldName;
            // The "项目特征" column is the one that holds the row's check value.
            bool Flag = System.String.Equals(fieldName, "项目特征");

            if (!Flag) { return; }

            // A value that cannot be converted counts as unchecked.
            model.Checked = e.Value.ToBool(false);

            var node = tvCatalog.SelectedNode;
            if (node == null) { return; }

            if (!(node.Tag is GcCatalog)) { return; }

            // Declared as null first so the lambda can call itself; it queues the selected catalog
            // and all of its descendants as updated.
            Action<TreeNode> setAction = null;
            setAction = new Action<TreeNode>(node2 =>
            {
                if (node2.Tag is GcCatalog catalog)
                {
                    catalog.EnqueueOperation(OpereationState.Updated);
                }
                foreach (TreeNode child in node2.Nodes)
                {
                    setAction(child);
                }
            });
            setAction(node);

            // Focus moves to the next visible row and then back, which makes the grid leave the cell
            // and come back to it. On the last row there is no next row, and focus is simply set
            // again.
            TreeListNode focusedNode = tlItems.FocusedNode;
            try
            {
                tlItems.FocusedNode = focusedNode.NextVisibleNode;
            }
            catch (Exception)
            {
            }

            tlItems.FocusedNode = focusedNode;
        }

        #region 存储


        #endregion


        #region 标签

        private void LoadTags(object sender, EventArgs e)
        {
            List<string> tags = new List<string>();
            try
            {
                // If the service call fails, tags stays as the empty list, so after the message
                // nothing is added.
                tags = XmCompositionAPI.GetTags();
            }
            catch
            {
                MessageBox.Show("网络错误 检查网络设置", "提示");
            }
            // The service may return null, in which case the tag list is left unchanged.
            if (tags == null)
            {
                return;
            }
            #region tags
            // Tags are appended without clearing the list, so every call adds the returned tags
            // again.
            repTags.Items.AddRange(tags.ToArray());
            #endregion
        }

        #endregion

        #region 标签 属于项目的标签

        /// <summary>
        /// 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repTagPopup_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (!(tlItems.FocusedNode?.Tag is XmGroupPriceDataPack model))
            {
                return;
            }
            if (!(model.Model is Model.组价.Qdx qdxModel))
            {
                return;
            }

            // The popup value is stored as text; a null value clears the tags.
            qdxModel.Bq = e.Value?.ToString();

        }
        #endregion

        #region 
        /// <summary>
        /// 按当前清单项的标签勾选标签列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SyncTagChecks(object sender, EventArgs e)
        {
            if (!(tlItems.FocusedNode?.Tag is XmGroupPriceDataPack model))
            {

                return;
            }
            if (!(model.Model is Model.组价.Qdx qdxModel))
            {

                return;
            }

            // Tags are kept as one string separated by ';', the same form that is split here.
            var tagList = qdxModel.Bq?.Split(';');


            foreach (CheckedListBoxItem item in repTags.Items)
            {
                // Items whose value appears in the stored string are checked and all others are
                // unchecked; with no stored tags, every item is unchecked.
                item.CheckState = tagList?.Contains(item.Value) == true ? CheckState.Checked : CheckState.Unchecked;
            }




        }
        #endregion


        /// <summary>
        /// 设置是否允许保存标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlItems_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            RepositoryItemCheckedComboBoxEdit item = repTags;


            if (!(tlItems.FocusedNode?.Tag is XmGroupPriceDataPack model))
            {
                item.Enabled = false;
            }
            else
            {
                // The tag editor is enabled only while the focused row's model is Qdx.
                item.Enabled = model.Model is Model.组价.Qdx;
            }







        }



        private void rbtnListType_CheckedChanged(object sender, EventArgs e)
        {
            {
                // Both radio buttons share this handler, so it runs once for the button being
                // unchecked and once for the one being checked.
                xmListType = rbtnFbfx.AsControl.Checked ? XmListType.Fbfx : XmListType.Cs;

                if (tvCatalog.SelectedNode == null)
                {
                    return;
                }
                // The list is reloaded only when the selected node holds a catalog.
                if (!(tvCatalog.SelectedNode.Tag is GcCatalog catalog))
                {
                    return;
                }

                SetXmItemByCatalog(catalog);
            }
        }

        /// <summary>
        /// Only one root node is added, and ReBuildCatalog fills in the branches below it. When the
        /// catalog is null, the tree is left empty.
        /// </summary>
        public void BandTree(GcCatalog catalog, TreeView tv)
        {
            if (tv == null)
            {
                return;
            }

            tv.BeginUpdate();
            try
            {
                tv.SuspendLayout();
                if (catalog != null)
                {
                    TreeNode rootNode = new TreeNode(catalog.Name);
                    rootNode.Tag = catalog;
                    // Selection is set on tvCatalog, not on tv, and this happens before the node
                    // is added.
                    tvCatalog.SelectedNode = rootNode;
                    tv.Nodes.Add(rootNode);
                    ReBuildCatalog(rootNode, catalog);
                }
            }
            finally
            {
                tv.ResumeLayout();
                tv.EndUpdate();
            }
        }
    }
}
