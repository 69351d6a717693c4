/*
 * Shows the fee rows of the table that holds the workspace's active fee item in a DevExpress tree
 * list, and lets the user select, recalculate and highlight them. RefreshData finds the active
 * FyItem, picks its owning FyTable, binds that table's Items through ZhDjBandHelper and restores
 * the saved layout. It then sets the apply button, the visible panel and the read-only flag.
 * currFyitem is the state the other members share: until RefreshData stores an item, recalculation
 * and cell highlighting do nothing. GoTofocus selects a node by reference and then runs
 * ReFrRefreshTreeList, which recalculates the project, refreshes the views and marks the workspace
 * dirty.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using 总价措施费扩展.共享;
using 总价措施费扩展.综合单价.布局;
using 总价措施费扩展.综合单价.接口;
using System;
using System.Collections;
using System.Windows.Forms;



namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    public partial class 综合单价窗体 : BaseZjCsFyExpansionView, IZhDjFormExpansion
    {
        private int layoutMode = 0;
        /// <summary>
        /// Backing field for FyTable. RefreshData fills it from the active item's ancestry, and it
        /// can be null, in which case a null list is bound.
        /// </summary>
        private RaldaZa.QD2013.Model.FyTable currentFyTable;

        /// <summary>
        /// The fee item found by the last successful RefreshData. It stays null until then, and
        /// ReFrRefreshTreeList and OnCustomDrawNodeCell return early while it is null.
        /// </summary>
        private RaldaZa.QD2013.Model.FyItem currFyitem;
        /// <summary>
        /// Created on first read of BandHelper and reused after that.
        /// </summary>
        private ZhDjBandHelper bandHelper;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RaldaZa.UIControl.cxTreeList treeListControl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ItemNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ItemCodeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn QuantityColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn UnitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn UnitPriceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn AmountColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RemarkColumn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripSeparator separatorAfterEdit;
        private System.Windows.Forms.ToolStripButton btnMoveUp;
        private System.Windows.Forms.ToolStripButton btnMoveDown;
        private System.Windows.Forms.ToolStripButton btnInsert;
        private System.Windows.Forms.ToolStripButton btnApply;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator separatorAfterRefresh;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnCollapseAll;
        private System.Windows.Forms.ToolStripSeparator separatorAfterExpand;
        private System.Windows.Forms.ToolStripButton btnSaveLayout;
        private System.Windows.Forms.ToolStripButton btnRestoreLayout;
        private System.Windows.Forms.ToolStripSeparator separatorEnd;
        private DevExpress.XtraTreeList.Columns.TreeListBand CodeBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand NameBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand QuantityBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand PriceBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand AmountBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand RemarkBand;
        private DevExpress.XtraTreeList.Columns.TreeListBand ExtraBand;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit remarkMemoEdit;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label emptyHintLabel;
        private System.Windows.Forms.Panel emptyStatePanel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ShowGridLayoutDesigner()
        {
            // The path stays empty when the tree list has no Name, because the layout file name is
            // built from that Name.
            string layout = "";
            if (!string.IsNullOrEmpty(treeListControl.Name))
            {
                // Combines the application startup folder, a folder name read from resources, and
                // the control name followed by a suffix read from resources.
                layout = System.IO.Path.Combine(Application.StartupPath, ResourceStrings.ResourceStrings.GetString(143984), treeListControl.Name + ResourceStrings.ResourceStrings.GetString(143996));
            }

            this.treeListControl.ShowLayoutDesigner(layout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RestoreLayout(RaldaZa.UIControl.cxTreeList treeList)
        {
            // Builds a new helper around the given tree list on each call. RefreshData calls this
            // after every rebind so that the saved layout is applied again.
            new CxTreeListLayoutHelper<RaldaZa.UIControl.cxTreeList>(treeList).RestoreLayout();
        }

        public RaldaZa.QD2013.Model.FyTable FyTable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return currentFyTable;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                currentFyTable = value;
            }
        }

        public ZhDjBandHelper BandHelper
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // After the first read this property never returns null, so the null checks in
                // RefreshData and SetEditState always pass.
                return bandHelper ?? (bandHelper = new ZhDjBandHelper(this));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            if (this.BandHelper != null)
            {
                // GetActiveFyItem dereferences Workspace, so it is only called when a workspace
                // exists. A null item ends the refresh here, and the button state, panel and
                // read-only flag keep their old values.
                RaldaZa.QD2013.Model.FyItem activeFyItem = this.Workspace != null ? this.GetActiveFyItem() : null;
                if (activeFyItem == null) return;

                currFyitem = activeFyItem;
                // With no document, FyTable keeps whatever value the previous refresh gave it.
                if (this.Workspace != null && this.Workspace.Document != null)
                {
                    // An item under a Dwgc ancestor takes its direct parent element as the table,
                    // and that parent is cast to FyTable. Any other item uses its nearest FyTable
                    // ancestor.
                    if (activeFyItem.ReversalParent<Dwgc>(false) != null)
                    {
                        FyTable = (RaldaZa.QD2013.Model.FyTable)currFyitem.ParentAsElement();
                    }
                    else
                    {
                        FyTable = currFyitem.ReversalParent<RaldaZa.QD2013.Model.FyTable>(false);

                    }
                }
                // Binds the table's Items to the tree list, or null when no table was found. The
                // remaining arguments are passed to the helper as they are.
                this.BandHelper.Band(this.OperatingTreeList, (IList)(FyTable != null ? FyTable.Items : null), 0L, null, true);
                this.RestoreLayout(this.OperatingTreeList);
            }
            // The apply button is enabled only when the current item reports IsDlQf.
            SetBtnState(currFyitem != null && currFyitem.IsDlQf());
            UpdatePanelVisibility(currFyitem);
            if (this.Workspace != null && this.Workspace.Document != null)
            {
                // The view's read-only flag follows the document's own flag on every refresh.
                this.IsReadOnly = this.Workspace.Document.IsReadOnly;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdatePanelVisibility(RaldaZa.QD2013.Model.FyItem a)
        {

            // An item with a non-empty Expression hides the tree and shows the empty-state panel.
            // A null item, or one with no expression, shows the content panel filling the view.
            if (a != null && !string.IsNullOrEmpty(a.Expression))
            {
                contentPanel.Visible = false;
                emptyStatePanel.Visible = true;
                return;
            }

            emptyStatePanel.Visible = false;
            contentPanel.Visible = true;
            contentPanel.Dock = DockStyle.Fill;
        }

        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.treeListControl; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void BandActions()
        {
            // Passes the tool strip's items to the base class so it can wire up their actions.
            base.BandControls(this.toolStrip.Items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GoTofocus(RaldaZa.Framework.Core.IQList list)
        {
            RaldaZa.QD2013.Model.FyItem fyitem;

            // The list's owner decides the path. An owner that is not an FyItem gets no selection,
            // only a full recalculation.
            fyitem = list.GetOwner() as RaldaZa.QD2013.Model.FyItem;
            if (fyitem == null)
            {
                this.IsOnlyRefreshView = false;
                this.ReFrRefreshTreeList();
                return;
            }

            // A fee-item owner is passed on to GoToActiveOne instead of being recalculated here.
            GoToActiveOne(fyitem);
            
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            this.IsOnlyRefreshView = false;
            // Set once the target is found. It stops the loop at every level of the recursion, not
            // only the innermost one.
            bool finded = false;
            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> find = null;
            // Depth-first search that matches by reference, not equality. A node with no Tag is
            // skipped together with its children. Each parent visited is expanded before it is
            // searched, even when the target turns out not to be under it.
            find = (children) =>
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in children)
                {
                    object tag = childNode.Tag;
                    if (tag == null) continue;
                    if (System.Object.ReferenceEquals(tag, element))
                    {
                        childNode.Selected = true;
                        finded = true;
                        return;
                    }
                    if (childNode.HasChildren)
                    {
                        childNode.Expanded = true;
                        find(childNode.Nodes);
                        if (finded) return;
                    }
                }
            };

            // The search starts at the root nodes, and the recalculation below runs whether or not
            // a node was found.
            find(this.treeListControl.Nodes);

            ReFrRefreshTreeList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBtnState(bool isDlqf)
        {
            // Only the apply button depends on this flag.
            this.btnApply.Enabled = isDlqf;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            base.RefreshView(isOnlyRepaint);
            // After the base refresh, the apply button is set again from the current item.
            SetBtnState(currFyitem != null && currFyitem.IsDlQf());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReFrRefreshTreeList()
        {
            // Needs both a current item and a workspace. Order of steps: mark the item
            // uncalculated, recalculate the whole project, refresh every view, rebind this tree
            // list, and finally mark the workspace dirty.
            if (currFyitem == null) return;
            if (this.Workspace == null) return;

            // Clears the calculated flag so that the project recalculation that follows includes
            // this item. The second argument is passed as it is.
            currFyitem.SetCalced(false, true);
            this.Workspace.Calcer.CalcProject(false);
            this.Workspace.RefushViews();
            this.treeListControl.RefreshDataSource();

            SetBtnState(currFyitem != null && currFyitem.IsDlQf());
            this.Workspace.Dirty = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetFontSize(int size)
        {
            // The tool strip gets a font family read from resources. The rows keep their current
            // family and change only size, and the column headers are resized through
            // FontSizeSetting.
            this.toolStrip.Font = new System.Drawing.Font(ResourceStrings.ResourceStrings.GetString(48), size);
            this.treeListControl.Appearance.Row.Font = new System.Drawing.Font(this.treeListControl.Appearance.Row.Font.FontFamily, size);
            FontSizeSetting.SetColumnHeaderFont(this.treeListControl, size);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetEditState(bool readOnly)
        {
            // Every tool strip item, separators included, is switched together with the read-only
            // flag, and the band helper receives the same flag.
            foreach (ToolStripItem button in toolStrip.Items)
            {
                button.Enabled = !readOnly;
            }
            if (BandHelper != null) BandHelper.SetEditState(readOnly);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Notify(ViewNotifyState state)
        {
            // Only ViewUninit is handled. It empties the tree list and ignores every other state.
            if (state == ViewNotifyState.ViewUninit)
            {
                this.treeListControl.ClearNodes();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Any missing node, tag, column or current item leaves the cell with its default
            // drawing.
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;
            if (e.Column == null) return;
            if (this.currFyitem == null) return;

            // A tag that is not an FyItem gives null here, so neither highlight below applies.
            FyItem item = e.Node.Tag as RaldaZa.QD2013.Model.FyItem;

            // For the column whose field name comes from resources, a Rate that differs from
            // DefaultRate is drawn bold in the highlight color. For example, Rate 12 against
            // DefaultRate 10 is highlighted. The background changes only on unselected nodes, so
            // the selection color still shows.
            if (this.currFyitem.IsDlQf() && e.Column.FieldName == ResourceStrings.ResourceStrings.GetString(227870)
                && item != null && item.Rate != item.DefaultRate)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                e.Appearance.ForeColor = RaldaZa.QD2013.QdViewShare.ColorSetting.BgdlTxt;
                if (!e.Node.Selected)
                {
                    e.Appearance.BackColor = RaldaZa.QD2013.QdViewShare.ColorSetting.BgdlBack;
                }
            }

            // The price column follows the same rule, but a zero price is never highlighted. For
            // example, Price 0 against DefaultPrice 5 stays plain, while Price 7 against
            // DefaultPrice 5 is marked.
            if (this.currFyitem.IsDlQf() && e.Column.FieldName == ResourceStrings.ResourceStrings.GetString(498218)
                && item != null && item.Price != item.DefaultPrice && item.Price != 0d)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                e.Appearance.ForeColor = RaldaZa.QD2013.QdViewShare.ColorSetting.BgdlTxt;
                if (e.Node.Selected) return;

                e.Appearance.BackColor = RaldaZa.QD2013.QdViewShare.ColorSetting.BgdlBack;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RaldaZa.QD2013.Model.FyItem GetActiveFyItem()
        {
            // Resolves the fee row from the workspace's active expansion view through FeeRowOf.
            // Callers must make sure Workspace is not null.
            return FeeRowOf(this.Workspace.ActiveExpansionView);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetFyTableType()
        {
            // A fixed type code for this fee-table view.
            return "ZH";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not from a
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
