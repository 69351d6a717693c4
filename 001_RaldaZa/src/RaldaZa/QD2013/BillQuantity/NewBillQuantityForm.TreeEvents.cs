using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Actions.Derived_Actions;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.UIControl;
using RaldaZa.QD2013.工程量;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>
    /// 界面类
    /// </summary>
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        #region Form事件
        /// <summary>
        /// 重新布局
        /// </summary>
        public override void ForceResetDock()
        {
            base.ForceResetDock();
            // Pages whose Tag is not a BaseExpansionView are skipped.
            foreach (DevExpress.XtraTab.XtraTabPage page in this.tabControl.TabPages)
            {
                var view = page.Tag as BaseExpansionView;
                view?.ForceResetDock();
            }
        }

        /// <summary>
        /// 将当前选择的指标通知给对应的扩展视图
        /// </summary>
        private void ApplyRationToViews(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in this.tabControl.TabPages)
            {
                var view = (page.Tag as IBaseExpansionView);
                if (view == null)
                {
                    continue;
                }
                // Only the page whose Name equals resource 324150 receives the selection; the loop
                // returns after the first match, so later pages are never notified.
                if (page.Name != ResourceStrings.GetString(324150))
                {
                    continue;
                }
                view.PerformExpansionViewAction("指标选择框改变", new Dictionary<string, object>() { { "选择", cboRationSelector.SelectedItem } });
                return;
            }
        }

        /// <summary>
        /// 活动的指标或名称已经改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ActiveCatalogChanged(object sender,EventArgs e)
        {
            cboRationSelector.SelectedItem = this.RationName;
        }

        /// <summary>
        /// 工程量计算书定位到这个子分部子分项或者节点
        /// </summary>
        /// <param name="xm"></param>
#if SECOND_COPY
        internal void SelectNodeForItem(XmItem xm)
        {
            var state = new ItemSelectionState();
            state.SelectedXmItem = xm;
            state.OwnerForm = this;
            TreeListNode goal = null;
            ((GcCatalog)文档.ItemForm).ForEachCatalogs<Fxgc>(new Action<Fxgc>(state.ApplyFxgcItems), true, true);
            // Only root nodes and their direct children are searched; deeper items are never
            // focused. The inner break leaves only the child loop, so goal is checked again to
            // stop the outer loop.
            foreach (TreeListNode n in this.tlItems.Nodes)
            {
                // Nodes are matched by reference to the XmItem itself, not by equal content.
                if (n.Tag == (object)state.SelectedXmItem)
                {
                    goal = n;
                    break;
                }
                foreach (TreeListNode nn in n.Nodes)
                {
                    if (nn.Tag == (object)state.SelectedXmItem)
                    {
                        goal = nn;
                        break;
                    }
                }
                if (goal != null)
                    break;
            }
            if (goal!=null)
            {
                tlItems.FocusedNode = goal;
            }
        }
#endif

        /// <summary>
        /// 当节点显示的时候的处理事件
        /// 暂无使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
        }

        #endregion

        #region 树操作
        #region 事件
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeListMouseDown(object sender, MouseEventArgs e)
        {
            var hitInfo = this.tlItems.CalcHitInfo(e.Location);
            // A click only acts on a cell of the 166942 column whose node carries a named XmItem.
            if (hitInfo.Node == null || hitInfo.Column == null || hitInfo.Node.Tag == null)
                return;

            var xm = hitInfo.Node.Tag as XmItem;
            if (hitInfo.Column.FieldName != ResourceStrings.GetString(166942))
                return;
            if (xm == null)
                return;
            if (string.IsNullOrEmpty(xm.Name))
                return;

            // The item branch returns early, so when both conditions and both settings hold, the
            // evaluation refresh never runs.
            if (IsQdxItem(xm)
                && AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.GetString(504514)))
            {
                ApplyItemToPages(xm);
                return;
            }
            if (IsDexItem(xm)
                && AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.GetString(504556)))
            {
                RefreshPagesForItem(xm);
            }
        }

        /// <summary>
        /// 按键字符事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeListKeyPress(object sender, KeyPressEventArgs e)
        {
            // In the 166942 column '+' is left to the cell editor; elsewhere it adds a child only
            // while an editor is open.
            if (this.OperatingTreeList.FocusedColumn.FieldName == ResourceStrings.GetString(166942))
            {
                return;
            }
            if (this.OperatingTreeList.ActiveEditor != null)
            {
                if (e.KeyChar == '+')
                {
                    this.PerformAction(new AddChildActionNew(this));
                }
            }
        }

        /// <summary>
        /// 按键按下处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if SECOND_COPY
        private void OnTreeListKeyDown(object sender, KeyEventArgs e)
        {
            // When the tree is unfocused or an editor is open, copy, paste and cut are taken only
            // if an editor is active, the focused node has no Tag, and the focused column is the
            // 166942 column; otherwise the keys are left to the editor or the focused control.
            if (!this.OperatingTreeList.Focused || this.OperatingTreeList.ActiveEditor != null)
            {
                if (this.OperatingTreeList.ActiveEditor == null)
                    return;
                if (this.OperatingTreeList.FocusedNode != null && this.OperatingTreeList.FocusedNode.Tag != null)
                    return;
                if (!string.Equals(this.OperatingTreeList.FocusedColumn.FieldName, ResourceStrings.GetString(166942)))
                    return;
            }

            if (e.KeyCode == Keys.C && e.Control)
            {
                e.Handled = true;
                this.PerformAction(new CopyActionNew(this));
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                e.Handled = true;
                this.PerformAction(new PasteActionNew(this));
            }
            else if (e.KeyCode == Keys.X && e.Control)
            {
                e.Handled = true;
                this.PerformAction(new ShearActionNew(this));
            }
        }
#endif

        /// <summary>
        /// 按键抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTreeListKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TreeListNode node = this.tlItems.FocusedNode;
                if (node == null || this.tlItems.FocusedColumn == null)
                    return;
                string colName = this.tlItems.FocusedColumn.FieldName;
                // With an empty tree Enter does nothing.
                if (this.tlItems.Nodes.Count <= 0)
                    return;

                #region 核心处理
                if (GetEnterMovesNextRow())
                {
                    // MoveOnEdit is switched off so that only this handler moves focus after
                    // Enter.
                    tlItems.OptionsBehavior.MoveOnEdit = false;
                    RenameTreeNode(this.tlItems, node, colName);
                }
                else
                {
                    MoveSelectedNode(this.tlItems);
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// 树键盘回车事件处理
        /// </summary>
        /// <param name="tl">树</param>
        /// <param name="node">最后编辑的Node</param>
        /// <param name="colName">最后编辑的列名</param>
        private void RenameTreeNode(cxTreeList tl, TreeListNode node, string colName)
        {
            tl.CloseEditor();
            if (tl.Nodes.Count > 0)
            {
                TreeListNode first = tl.Nodes[0];
                if (first != null)
                {
                    // The first root node is deselected before focus moves to the next visible node.
                    first.Selected = false;
                }
            }
            // NextVisibleNode is null on the last visible row; the FocusedNode check below then
            // skips ShowEditor.
            tl.SetFocusedNode(node.NextVisibleNode);
            tl.FocusedColumn = tl.Columns[colName];
            if (tl.FocusedNode != null)
            {
                tl.ShowEditor();
            }
            // Removing the handler before adding it keeps exactly one subscription, so repeated
            // Enter presses never stack duplicate KeyUp handlers.
            tlItems.KeyUp -= new KeyEventHandler(OnTreeListKeyUp);
            tlItems.KeyUp += new KeyEventHandler(OnTreeListKeyUp);
        }

        /// <summary>
        /// 焦点移到下一可见列（最后一列时回到第一列）并开始编辑
        /// </summary>
        private void MoveSelectedNode(cxTreeList tl)
        {
            tl.CloseEditor();
            // On the last visible column focus wraps to column 0 of the same row. For 5 visible
            // columns, VisibleIndex 4 goes to 0 and VisibleIndex 2 goes to 3.
            if (tl.FocusedColumn.VisibleIndex >= tl.VisibleColumns.Count - 1)
            {
                tl.FocusedColumn = tl.VisibleColumns[0];
            }
            else
            {
                tl.FocusedColumn = tl.VisibleColumns[this.tlItems.FocusedColumn.VisibleIndex + 1];
            }
            if (tl.FocusedColumn != null)
            {
                tl.ShowEditor();
            }
        }
        #endregion

        /// <summary>
        /// 焦点节点改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTreeListFocusedNodeChanged(object sender, EventArgs e)
        {
            // Posting the editor before focus leaves the node saves the pending value to the node
            // that was being edited.
            if (this.tlItems.ActiveEditor != null)
            {
                this.tlItems.PostEditor();
            }
        }

        /// <summary>
        /// 复选框改变状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if SECOND_COPY
        private void OnShowUsedCheckedChanged(object sender, EventArgs e)
        {
            // The option only takes effect when the hosted control is a CheckBox; any other
            // control leaves the setting unchanged.
            var chk = this.chkNoSyncAutoSum.Control as CheckBox;
            if (chk == null)
            {
                return;
            }
            QDConfig.ShowUsedRation = chk.Checked;
            文档.ItemForm.RationFilter.ShowUsedOnly = QDConfig.ShowUsedRation;
            // Turning the option on or off rebuilds the ration tree, invalidates the used-ration
            // cache and marks the view for refresh, so the changed filter is shown.
            文档.RationTree.Rebuild(false, true);
            文档.UsedRationCache.IsValid = false;
            this.NeedRefresh = true;
        }
#endif

        private void OnSpinEdited(object sender, SpinEventArgs e)
        {
            // The spin direction is passed to MovePosition as a flag: true when spinning up.
            this.tlItems.RaiseMouseWheelCoreEvent(e.IsSpinUp);
        }
    }
}
