using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.QdViewShare.基础数据导航.Forms;
using RaldaZa.QD2013.QdViewShare;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using RaldaZa.Framework.UIBase;
using RaldaZa.UIControl;
using System.Drawing;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// Only the one recognised action returns a value: one of two strings chosen by XmListType.
        /// Every other action returns default(T).
        /// </summary>
        public override T PerformExpansionViewAction<T>(string actionName, Dictionary<string, object> dirObjects)
        {
            if (actionName == ResourceStrings.ResourceStrings.GetString(504960))
            {

                // Because of the "as T" cast, the result is null when T cannot hold a string.
                return (XmListType == XmListType.Cs ? ResourceStrings.ResourceStrings.GetString(288382) : ResourceStrings.ResourceStrings.GetString(243948)) as T;
            }
            return default(T);
        }
        #region 操作类
        /// <summary>
        /// 当焦点节点发生了变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if SECOND_COPY
        private void OnTreeFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {

            XmItem newValue = null;
            if (e.Node == null)
            {
                return;
            }
            else
            {
                if ((newValue = (e.Node.Tag as XmItem)) == null)
                {
                    return;
                }
            }
            // This only marks the item as focused. A null node, or a node whose Tag is not an
            // XmItem, is ignored.
            newValue.IsFocused = true;

        }
#endif

        private void ApplyItemToPages(XmItem value)
        {
            // Only the first page whose Tag is an IBaseExpansionView and whose name matches is
            // selected and notified, then the loop stops. If no page matches, nothing happens.
            foreach (XtraTabPage tabpage in this.tabControl.TabPages)
            {
                IBaseExpansionView basedView;
                basedView = tabpage.Tag as IBaseExpansionView;

                if (basedView == null)
                {
                    continue;
                }
                if (tabpage.Name != ResourceStrings.ResourceStrings.GetString(324150))
                {
                    continue;
                }
                this.tabControl.SelectedTabPage = tabpage;
                Dictionary<string, object> dir = new Dictionary<string, object>();
                dir.Add(ResourceStrings.ResourceStrings.GetString(166942), ResourceStrings.ResourceStrings.GetString(249800));
                dir.Add(ResourceStrings.ResourceStrings.GetString(256144), value.Id_Lngth);

                dir.Add(ResourceStrings.ResourceStrings.GetString(237822), value);

                basedView.PerformExpansionViewAction(ResourceStrings.ResourceStrings.GetString(504936), dir);
                return;

            }
        }

        private void RefreshPagesForItem(XmItem value)
        {
            // Like ApplyItemToPages, this stops after the first matching page, which also becomes
            // the selected tab.
            foreach (XtraTabPage tabpage in this.tabControl.TabPages)
            {
                IBaseExpansionView basedView;
                basedView = tabpage.Tag as IBaseExpansionView;

                if (basedView == null)
                {
                    continue;
                }
                if (tabpage.Name != ResourceStrings.ResourceStrings.GetString(323422))
                {
                    continue;
                }
                this.tabControl.SelectedTabPage = tabpage;

                basedView.PerformExpansionViewAction(ResourceStrings.ResourceStrings.GetString(504948), new Dictionary<string, object>() { { ResourceStrings.ResourceStrings.GetString(166942), value } });
                return;
            }

        }

        public override bool PerformExpansionViewAction(string actionName, Dictionary<string, object> dirObjects)
        {
            bool handled = false;
            if (actionName == ResourceStrings.ResourceStrings.GetString(504936) && dirObjects.ContainsKey(ResourceStrings.ResourceStrings.GetString(504980)))
            {
                XmItem item = (XmItem)dirObjects[ResourceStrings.ResourceStrings.GetString(504980)];
                // Refocusing happens only when a different item object is passed, so repeating the
                // same item reports it as not handled.
                if (!Object.ReferenceEquals(ActiveXmItem, item))
                {
                    ActiveXmItem = item;
                    TreeListNode node = GetNodeByTag(currentItem);
                    if (node != null)
                    {
                        tlItems.FocusedNode = node;
                        // The old selection is cleared so that the focused node ends up as the
                        // only selected one.
                        tlItems.Selection.Clear();
                        node.Selected = true;
                        AfterFocusedNodeChanged(node);
                        handled = true;
                    }
                }
            }
            return handled;
        }

        #endregion
        #region 其他实现

        private void ResizeBottomPanel(object sender, EventArgs e)
        {
            // The bottom panel follows 31.2% of the view height, truncated. For example, a height
            // of 800 gives 249.6, which becomes 249.
            int h = (int)(0.312 * this.Height);

            // Changes of 5 pixels or less are ignored so that small resizes do not relayout and
            // repaint the panel.
            if (Math.Abs(h - pnlBottom.Height) > 5)
            {
                pnlBottom.Height = h;
                pnlBottom.PerformLayout();
                pnlBottom.Invalidate();
            }

        }
        #endregion

        #region 清单编辑按键事件实现
        /// <summary>
        /// 当前编辑界面相应编辑键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleNavigationKeyDown(object sender, KeyEventArgs e)
        {
            string keyChar;
            // The popup is used only while the code column is being edited and the config switch
            // is on.
            if (OperatingTreeList.FocusedColumn.FieldName != ResourceStrings.ResourceStrings.GetString(166942))
            {
                return;
            }
            if (OperatingTreeList.ActiveEditor == null)
            {
                return;
            }
            if (!AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.ResourceStrings.GetString(504994)))
            {
                return;
            }

            keyChar = tlItems.EditingValue?.ToString();
            if (keyChar != null)
            {
                keyChar = keyChar.Trim();
            }

            // The code is trimmed first, so a code of two or fewer non-blank characters hides the
            // popup instead of filtering.
            if (string.IsNullOrWhiteSpace(keyChar) || keyChar.Length <= 2)
            {
                if (navigationForm != null)
                {
                    navigationForm.FormHide();
                }
                return;
            }

            // The popup is built once and placed just below the active editor at that moment.
            // Later calls only refilter it, so it does not follow the editor if the editor moves.
            if (navigationForm == null)
            {
                navigationForm = new IntelligentDataNavigationFrm((Form)this.FindForm());

                Point location = OperatingTreeList.PointToScreen(tlItems.ActiveEditor.Location);
                navigationForm.SetLocation(location.X, location.Y + tlItems.ActiveEditor.Height);
                navigationForm.SetXmItemBh = new Action<string>(SelectNodeByName);
                navigationForm.RationName = RationName;
            }

            // With no active item, the filter uses XmElementType.None.
            navigationForm.UpdateFilter(keyChar, ActiveXmItem == null ? XmElementType.None : ActiveXmItem.XmElementType, null);
            if (!navigationForm.Visible)
            {
                navigationForm.Show();
            }
        }

        private void CloseNavigationForm(object sender, EventArgs e)
        {
            if (OperatingTreeList.FocusedColumn.FieldName != ResourceStrings.ResourceStrings.GetString(166942))
            {
                return;
            }
            if (AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.ResourceStrings.GetString(504994)))
            {
                if (navigationForm != null)
                {
                    navigationForm.FormHide();
                    // Clearing the field makes the next qualifying keystroke build and place a new
                    // popup.
                    navigationForm = null;
                }
                return;
            }
        }

        private void SelectNodeByName(string bh)
        {
            if (tlItems.ActiveEditor == null)
            {
                return;
            }
            // A blank pick leaves the editor unchanged.
            if (string.IsNullOrWhiteSpace(bh))
            {
                return;
            }

            // The picked code is written into the open editor and posted at once, so the cell
            // takes the value without waiting for the editor to close.
            tlItems.ActiveEditor.EditValue = bh;
            tlItems.PostEditor();
        }

        #endregion

        #region Tool Expand

        void OnCheckBoxesChanged(object sender, EventArgs e)
        {
            // While SyncCheckBoxStates is writing the boxes, the change events must not write the
            // options back or refresh the view once per box.
            if (pendingRefresh > 0)
            {
                return;
            }
            // All six options are read from the boxes on every change, not just the one that
            // fired, and then the view is refreshed once.
            BillQuantityViewOptions.Current.ShowSubtotal = ShowSubtotalCheck.AsControl.Checked;
            BillQuantityViewOptions.Current.ShowZero = ShowZeroCheck.AsControl.Checked;
            BillQuantityViewOptions.Current.ShowHidden = ShowHiddenCheck.AsControl.Checked;
            BillQuantityViewOptions.Current.AutoCalc = AutoCalcCheck.AsControl.Checked;
            BillQuantityViewOptions.Current.HideEmpty = hideEmptyCheck.AsControl.Checked;
            BillQuantityViewOptions.Current.ShowTotal = ShowTotalCheck.AsControl.Checked;
            RefreshView(false);
        }

        void SyncCheckBoxStates()
        {
            try
            {
                // This is a counter rather than a flag, so nested syncs keep the guard until the
                // outermost one ends. The finally block restores it even if a setter throws.
                pendingRefresh++;
                ShowSubtotalCheck.AsControl.Checked = BillQuantityViewOptions.Current.ShowSubtotal;
                ShowZeroCheck.AsControl.Checked = BillQuantityViewOptions.Current.ShowZero;
                ShowHiddenCheck.AsControl.Checked = BillQuantityViewOptions.Current.ShowHidden;
                AutoCalcCheck.AsControl.Checked = BillQuantityViewOptions.Current.AutoCalc;
                hideEmptyCheck.AsControl.Checked = BillQuantityViewOptions.Current.HideEmpty;
                ShowTotalCheck.AsControl.Checked = BillQuantityViewOptions.Current.ShowTotal;

            }
            finally
            {
                pendingRefresh--;
            }
        }
        #endregion
        #region
        /// <summary>
        /// 以正常类型的节点方式查找节点
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public TreeListNode GetNodeByTag(object tag)
        {
            // The search is depth-first in preorder and compares tags by reference. It returns the
            // first node whose Tag is that exact object, or null if none matches.
            Func<IEnumerable, TreeListNode> findNode = null;
            findNode = new Func<IEnumerable, TreeListNode>(tallist =>
            {
                foreach (TreeListNode tn in tallist)
                {
                    if (Object.ReferenceEquals(tn.Tag,tag))
                    {
                        return tn;
                    }


                    var sn = findNode(tn.Nodes);
                    if (sn != null)
                    {
                        return sn;
                    }
                    else
                    {
                        continue;
                    }
                }
                return null;
            });
            return findNode.Invoke(tlItems.Nodes);
        }

        #endregion

        /// <summary>
        /// While the lookup popup is shown, Return, Up and Down go to it and are swallowed here, so
        /// the tree never sees them; with no visible popup they fall through to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == System.Windows.Forms.Keys.Return)
            {
                if (navigationForm != null && navigationForm.Visible)
                {
                    navigationForm.FormHide();
                    // Return only hides the popup and keeps the instance, so the next typed code
                    // reuses it at its first position.
                    return true;
                }
            }
            if (keyData == System.Windows.Forms.Keys.Down)
            {
                if (navigationForm != null && navigationForm.Visible)
                {
                    navigationForm.LocationItem(keyData);
                    return true;
                }
            }
            if (keyData == System.Windows.Forms.Keys.Up)
            {
                if (navigationForm != null && navigationForm.Visible)
                {
                    navigationForm.LocationItem(keyData);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);

        }

        private void ForwardMouseWheel(object sender, RaldaZa.UIControl.MouseWheelEventArgs e)
        {
            if (navigationForm != null && navigationForm.Visible)
            {
                // While the popup is shown, the wheel scrolls the popup, and marking the event
                // handled keeps the tree from scrolling as well.
                e.Cancel = true;
                navigationForm.ScrollItem(e.Delta);
            }
        }

        private void RefreshItemTree(object sender, EventArgs e)
        {

            // Posting commits the editor's pending value to the cell.
            tlItems.PostEditor();
        }
    }

}
