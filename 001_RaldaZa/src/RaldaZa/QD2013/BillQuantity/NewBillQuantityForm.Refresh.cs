using RaldaZa.QD2013.Model;
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.工程量.Actions;

namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>
    /// 工程量清单
    /// </summary>
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        #region 属性
        /// <summary>
        /// 当前激活的扩展视图
        /// </summary>
        public IBaseExpansionView ActiveExpansionView
        {
            get
            {
                // Returns null when no tab is selected or the selected tab's Tag is not an
                // IBaseExpansionView, so callers must handle a missing detail view.
                XtraTabPage page = tabControl.SelectedTabPage;
                if (page != null && page.Tag is IBaseExpansionView)
                    return (IBaseExpansionView)page.Tag;
                return null;
            }
        }
        #endregion
        #region 刷新
        /// <summary>
        /// 刷新视图
        /// </summary>
        public void RefreshDataEx()
        {
            // refreshDepth stays above zero while the tree is rebound, so OnFocusedNodeChanged2
            // skips its own notification; the focus is then reported once at the end of the
            // refresh.
            refreshDepth++;
            try
            {
                Func<Element, bool> filter = null;
                if (QDCommon.AppSetting.GclSetting.NotShowZeroXm)
                    filter = PredicateCache.Instance.HasPositiveQuantity;
                // Remember the active item's ID before rebinding so Band can focus the same item
                // again in the new tree.
                if (ActiveCatalog != null && ActiveCatalog.CurItem != null)
                    activeItemId = GetElementIdent(ActiveCatalog.CurItem);
                // A Dwgc catalog in the Fbfx list, or a Fxgc that has items, binds its own Items;
                // anything else, including an empty Fxgc, binds XmList.
                if ((ActiveCatalog is Dwgc && XmListType == XmListType.Fbfx) || (ActiveCatalog is Fxgc && ActiveCatalog.Items.Count > 0))
                    BandHelper.Band(this.tlItems, ActiveCatalog.Items, activeItemId, filter, false);
                else
                    BandHelper.Band(this.tlItems, XmList, activeItemId, filter, false);
                tlItems.ExpandAll();
                // Both calls are made explicitly because the focus events raised during Band were
                // suppressed by refreshDepth.
                NotifyFocusedNode(tlItems.FocusedNode);
                AfterFocusedNodeChanged(tlItems.FocusedNode);
                ReadOnly = Document.IsReadOnly;
            }
            finally
            {
                // Decremented in finally so that an exception during binding never leaves focus
                // notifications switched off.
                refreshDepth--;
            }
        }
        /// <summary>
        /// 恢复聚焦节点
        /// </summary>
#if SECOND_COPY
        void SelectXmItemNode()
        {
            if (Doc == null || Doc.ActiveNode == null || Doc.ActiveNode.ActiveItem == null)
                return;
            XmItem currentFocuseNode = (XmItem)Doc.ActiveNode.ActiveItem;
            TreeListNode focusedNode = null;
            // Searches only the root nodes and their direct children; an item nested deeper is not
            // found and the focus is left unchanged.
            foreach (TreeListNode item in tlItems.Nodes)
            {
                if (item.Tag != currentFocuseNode)
                {
                    if (item.Nodes.Count > 0)
                    {
                        foreach (TreeListNode node in item.Nodes)
                        {
                            if (node.Tag != currentFocuseNode)
                                continue;
                            focusedNode = node;
                            break;
                        }
                    }
                }
                else
                {
                    focusedNode = item;
                }
                if (focusedNode != null)
                {
                    break;
                }
            }
            if (focusedNode != null)
                tlItems.FocusedNode = focusedNode;
        }
#endif
        /// <summary>
        /// 刷新项目
        /// </summary>
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // Checkbox states and columns are brought up to date before the nodes are repainted or
            // rebound, so the redraw uses the current layout.
            SyncCheckBoxStates();
            RefreshColumns(tlItems);
            if (isOnlyRepaint)
            {
                tlItems.RefreshNodes();
            }
            else
            {
                RefreshDataEx();
                RefreshActiveExpansionView(false);
            }
            UpdateButtonStates();
        }
        /// <summary>
        /// 根据设置显示或隐藏列
        /// </summary>
        private void UpdateButtonStates()
        {
            // Each flag is a one-shot request. It is cleared right after it is applied, so a later
            // refresh does not apply it again. When both hide and show are set for the same
            // column, show is applied second and wins.
            if (XmListType == XmListType.Fbfx)
            {
                if (BillQuantityFlags.FbfxHideFirstColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326834), false);
                    BillQuantityFlags.FbfxHideFirstColumn = false;
                }
                if (BillQuantityFlags.FbfxShowFirstColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326834), true);
                    BillQuantityFlags.FbfxShowFirstColumn = false;
                }
                if (BillQuantityFlags.FbfxHideSecondColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326842), false);
                    BillQuantityFlags.FbfxHideSecondColumn = false;
                }
                if (BillQuantityFlags.FbfxShowSecondColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326842), true);
                    BillQuantityFlags.FbfxShowSecondColumn = false;
                }
            }
            else if (XmListType == XmListType.Cs)
            {
                if (BillQuantityFlags.CsHideFirstColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326834), false);
                    BillQuantityFlags.CsHideFirstColumn = false;
                }
                if (BillQuantityFlags.CsShowFirstColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326834), true);
                    BillQuantityFlags.CsShowFirstColumn = false;
                }
                if (BillQuantityFlags.CsHideSecondColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326842), false);
                    BillQuantityFlags.CsHideSecondColumn = false;
                }
                if (BillQuantityFlags.CsShowSecondColumn)
                {
                    tlItems.SetColumnVisible(ResourceStrings.Get(326842), true);
                    BillQuantityFlags.CsShowSecondColumn = false;
                }
            }
            // The specialty check needs the Dwgc above the active node. Without one, or with an
            // empty specialty, the two columns keep their current enabled state.
            Dwgc dwgc = ActiveCatalog.ReversalParent<Dwgc>(false);
            if (dwgc == null)
                return;
            string specialty = (string)dwgc.Specialty.Value;
            if (string.IsNullOrEmpty(specialty))
                return;
            // The two columns are enabled only for these four specialties and disabled for every
            // other non-empty one.
            bool enabled = specialty == ResourceStrings.Get(169268)
                || specialty == ResourceStrings.Get(169288)
                || specialty == ResourceStrings.Get(169308)
                || specialty == ResourceStrings.Get(228872);
            tlItems.SetColumnEnabled(ResourceStrings.Get(325948), enabled);
            tlItems.SetColumnEnabled(ResourceStrings.Get(326024), enabled);
        }
        /// <summary>
        /// 重绘节点
        /// </summary>
        public void RefreshNodes()
        {
            tlItems.RefreshNodes();
        }
        private void OnFocusedNodeChanged2(object sender, TreeListNode oldNode, TreeListNode node)
        {
            // Outside a refresh, every focus change notifies at once. During RefreshDataEx the
            // notification is deferred to its explicit calls.
            if (refreshDepth == 0)
            {
                NotifyFocusedNode(node);
                AfterFocusedNodeChanged(node);
            }
            // Pending tab switches run even during a refresh. Each flag is cleared whether or not
            // a matching page was found, so the request is made only once.
            if (QDCommon.AppSetting.IsSelectPageOfQddh)
            {
                foreach (XtraTabPage page in this.tabControl.TabPages)
                {
                    if (page.Tag is IBaseExpansionView && page.Text == ResourceStrings.Get(324150))
                    {
                        tabControl.SelectedTabPage = page;
                        break;
                    }
                }
                QDCommon.AppSetting.IsSelectPageOfQddh = false;
            }
            if (QDCommon.AppSetting.IsSelectPageOfDedh)
            {
                foreach (XtraTabPage page in this.tabControl.TabPages)
                {
                    if (page.Tag is IBaseExpansionView && page.Text == ResourceStrings.Get(323422))
                    {
                        tabControl.SelectedTabPage = page;
                        break;
                    }
                }
                QDCommon.AppSetting.IsSelectPageOfDedh = false;
            }
        }
        /// <summary>
        /// 通知聚焦节点变化
        /// </summary>
        public void NotifyFocusedNode(TreeListNode node)
        {
            XmItem activeItem = null;
            // A node without an XmItem tag clears the active item with null rather than keeping
            // the previous one.
            if (node != null && node.Tag != null)
            {
                XmItem xmItem = node.Tag as XmItem;
                if (xmItem != null)
                    activeItem = xmItem;
            }
            ChangedActiveXmItem(activeItem, true);
            RefreshActiveExpansionView(false);
        }
        #endregion
    }
}
