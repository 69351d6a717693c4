namespace RaldaZa.QD2013.BillQuantity
{
    using RaldaZa.QD2013.Common;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.工程量.Actions;
    using RaldaZa.UIControl;
    using DevExpress.Utils;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        public void NotifyExpansionViews(ViewNotifyState state, bool isOnlyActiveView = false)
        {
            IBaseExpansionView activeExpansionView;
            if (isOnlyActiveView)
            {
                activeExpansionView = this.ActiveExpansionView;
                if (activeExpansionView != null)
                {
                    activeExpansionView.Notify(state);
                }
            }
            else
            {
                for (int i = 0; i < this.tabControl.TabPages.Count; i++)
                {
                    XtraTabPage page = (XtraTabPage) this.tabControl.TabPages[i];
                    if (page != null)
                    {
                        // Each page's first control is taken to be its expansion view; a page with
                        // no controls throws here. Pages whose first control is not an
                        // IBaseExpansionView are skipped.
                        activeExpansionView = page.Controls[0] as IBaseExpansionView;
                        if (activeExpansionView != null)
                        {
                            activeExpansionView.Notify(state);
                        }
                    }
                }
            }
        }

#if SECOND_COPY
        public override void UpdateActions()
        {
            Action<ToolStripItemCollection> loopStripItemsAction = null;
            // The delegate is declared null first and then assigned, so it can call itself for
            // nested drop-down menus. Sub-items are refreshed only when the parent item is
            // enabled, so a disabled parent leaves its children in their last state.
            loopStripItemsAction = delegate (ToolStripItemCollection loopItems) {
                // The foreach casts every entry to ToolStripMenuItem, so a separator or other
                // ToolStripItem in the menu throws InvalidCastException.
                foreach (ToolStripMenuItem item in loopItems)
                {
                    if (item.Tag is ViewAction)
                    {
                        ViewAction tag = item.Tag as ViewAction;
                        item.Visible = tag.ViewActionType == ViewActionType.Internal;
                        item.Enabled = tag.CanUpdate(this);
                        if (item.Enabled && (item.DropDownItems.Count > 0))
                        {
                            loopStripItemsAction(item.DropDownItems);
                        }
                    }
                }
            };
            loopStripItemsAction(this.treeContextMenu.Items);
        }
#endif

        private Color GetNodeColor(TreeListNode node)
        {
            Color color = Color.Black;
            if (node == null)
            {
                return color;
            }
            XmItem item = node.Tag as XmItem;
            if (item == null)
            {
                return color;
            }
            if (item.SFRD == true)
            {
                // SFRD, IsProvisional and IsLocked are checked in that order, so an item that is
                // both SFRD and locked shows green; only the first matching flag sets the colour.
                color = Color.Green;
            }
            else if (item.IsProvisional)
            {
                color = Color.Blue;
            }
            else if (item.IsLocked)
            {
                color = Color.Gray;
            }
            // This switch runs after the flag checks and overrides them, so a Delete review state
            // shows red even on an SFRD item. Any ShType not listed keeps the flag colour, or
            // black when no flag is set.
            switch (item.Type)
            {
                case ShType.Change:
                    color = Color.Orange;
                    break;

                case ShType.Delete:
                    color = Color.Red;
                    break;

                case ShType.Add:
                    color = Color.Blue;
                    break;
            }
            return color;
        }

        public void BuildPages()
        {
            Color headerColor = Color.FromArgb(0xe2, 0xea, 0xf9);
            this.tabControl = new XtraTabControl();
            this.tabControl.Parent = this.pnlBottom;
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.HeaderAutoFill = DefaultBoolean.True;
            this.tabControl.BackColor = headerColor;
            this.tabControl.AppearancePage.Header.BackColor = headerColor;
            this.tabControl.AppearancePage.HeaderActive.ForeColor = Color.Blue;
            // A new Font is built from the current header font so that only the style changes to
            // bold and the family and size are kept.
            this.tabControl.AppearancePage.HeaderActive.Font = new Font(this.tabControl.AppearancePage.HeaderActive.Font, FontStyle.Bold);
            this.tabControl.MouseUp += new MouseEventHandler(this.OnTabMouseUp);
            this.tabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.OnPagesTabChanged);
            // The first band caption depends on the edition: edition 0 uses one resource string
            // and every other edition uses another.
            this.bandHelper = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, IXmViewExpansion>(new XtraPageViewControl(this.tabControl), (IDocumentWorkspace) this.Workspace, (VersionInfo.CurrentEdition == 0) ? ResourceStrings.GetString(504304) : ResourceStrings.GetString(504270), ResourceStrings.GetString(303028));
        }

        public override IEnumerable<Assembly> GetExtendActionAssemblies()
        {
            return new List<Assembly> { typeof(BillQuantityForm).Assembly };
        }

        private void OnPagesTabChanged(object sender, EventArgs e)
        {
            // changeDepth above zero means pages are being changed in a batch, so the active view
            // is not refreshed on each intermediate page switch.
            if (this.changeDepth == 0)
            {
                this.RefreshActiveExpansionView(false);
            }
        }

        public XmList XmList
        {
            get
            {
                XmList xmsList = null;
                if ((this.Workspace != null) && (this.Workspace.ActiveCatalog != null))
                {
                    xmsList = this.Workspace.ActiveCatalog.GetXmList(this.XmListType);
                }
                return xmsList;
            }
        }

        public GcCatalog ActiveCatalog
        {
            get
            {
                GcCatalog activeCatalog = null;
                if ((this.Workspace != null) && (this.Workspace.ActiveCatalog != null))
                {
                    activeCatalog = (GcCatalog) this.Workspace.ActiveCatalog;
                }
                return activeCatalog;
            }
        }

#if SECOND_COPY
        internal BillQueryContext GetContentPanel()
        {
            // The panel is created lazily once and reused. Its owner is set before the workspace
            // is given to it.
            if (this.contentPanel == null)
            {
                BillQueryContext panel = new BillQueryContext();
                panel.Dock = DockStyle.Fill;
                panel.SetOwner(this);
                this.contentPanel = panel;
                this.contentPanel.setWorkspace(this.Workspace);
            }
            return this.contentPanel;
        }
#endif

        public XmItem ActiveTopXmNode
        {
            get
            {
                XmItem activeXmItem = this.ActiveXmItem;
                if (activeXmItem != null)
                {
                    // For a child item this returns its parent XmItem. For an item with no XmItem
                    // parent it returns the item itself, so the result is null only when there is
                    // no active item.
                    XmItem item2 = activeXmItem.ParentAs<XmItem>();
                    if (item2 != null)
                    {
                        return item2;
                    }
                }
                return activeXmItem;
            }
        }

        public TreeListNode ActiveTopNode
        {
            get
            {
                TreeListNode focusedNode = this.tlItems.FocusedNode;
                if (focusedNode != null)
                {
                    // Goes up one level only: a node nested deeper returns its direct parent, not
                    // the root.
                    TreeListNode parentNode = focusedNode.ParentNode;
                    if (parentNode != null)
                    {
                        return parentNode;
                    }
                }
                return focusedNode;
            }
        }

        public IEnumerable<TElement> SelectElementsAs<TElement>(ElementSelectorType type) where TElement: Element
        {
            switch (type)
            {
                case ElementSelectorType.Select:
                    {
                        List<TreeListNode> selectedNodes = this.tlItems.GetSelectedNodes(false, false, false);
                        // The current item is used only for single selection; with several nodes
                        // selected, only the Tags that are TElement are kept, so catalog nodes or
                        // other tags are silently dropped.
                        if (selectedNodes.Count > 1)
                        {
                            return selectedNodes.Select(delegate (TreeListNode node2) {
                                return node2.Tag;
                            }).OfType<TElement>().ToList<TElement>();
                        }
                        // When currentItem is null, this returns null unless a catalog node is
                        // focused.
                        if ((this.currentItem == null) && !(tlItems.FocusedNode?.Tag is GcCatalog))
                        {
                            return null;
                        }
                        List<TElement> list2 = new List<TElement>();
                        if (this.currentItem != null)
                        {
                            // When currentItem is not a TElement, the cast gives null and the list
                            // holds a single null entry.
                            list2.Add((object) this.currentItem as TElement);
                            return list2;
                        }
                        if (this.tlItems.FocusedNode.Tag is GcCatalog)
                        {
                            list2.Add(this.tlItems.FocusedNode.Tag as TElement);
                        }
                        return list2;
                    }
                case ElementSelectorType.SelectAll:
                    {
                        // Returns null instead of an empty list when there is no catalog or no
                        // item list, so callers must check for null.
                        if (this.Workspace.ActiveCatalog == null)
                        {
                            return null;
                        }
                        Fxgc activeCatalog = this.Workspace.ActiveCatalog as Fxgc;
                        if (activeCatalog != null)
                        {
                            if (this.XmList == null)
                            {
                                return null;
                            }
                            return Enumerable.Cast<TElement>(((XmList) this.XmList));
                        }
                        // A Dwgc gathers the items of each of its child catalogs into one list.
                        // The foreach casts each child to Fxgc, so a child of another type throws
                        // InvalidCastException.
                        Dwgc ragc = this.Workspace.ActiveCatalog as Dwgc;
                        if (ragc != null)
                        {
                            List<TElement> list3 = new List<TElement>();
                            foreach (Fxgc fxgc2 in this.Workspace.ActiveCatalog.GetCatalogs())
                            {
                                list3.AddRange(Enumerable.Cast<TElement>(fxgc2.GetXmList(this.XmListType)));
                            }
                            return list3;
                        }
                        return null;
                    }
                case ElementSelectorType.SelectDistinct:
                    break;

                default:
                    return null;
            }
            // SelectDistinct drops every selected node whose parent is also selected. With a
            // parent and two of its children selected, only the parent is returned, so a command
            // that acts on the parent's subtree does not touch the children twice.
            List<TreeListNode> list = this.tlItems.GetSelectedNodes(false, false, false);
            if (list.Count <= 1)
            {
                // With zero or one selected node, the current item is returned even if nothing is
                // selected in the tree. When currentItem is null, or is not a TElement, the list
                // holds one null entry instead of being empty.
                return new List<TElement> { (object) this.currentItem as TElement };
            }
            List<TreeListNode> nodes = new List<TreeListNode>();
            foreach (TreeListNode node in list)
            {
                if ((node.ParentNode == null) || !node.ParentNode.Selected)
                {
                    nodes.Add(node);
                }
            }
            return Enumerable.Select(nodes, delegate (TreeListNode node2) {
                return node2.Tag;
            }).OfType<TElement>().ToList<TElement>();
        }

        public object GetTop()
        {
            return this.XmList;
        }

        public cxTreeListPlus OperatingTreeList
        {
            get
            {
                return this.tlItems;
            }
        }

        public BaseDocumentExpansionView OperatingView
        {
            get
            {
                return this;
            }
        }

        public NewFbfxBandHelper BandHelper
        {
            get
            {
                if (this.fbfxBandHelper == null)
                {
                    this.fbfxBandHelper = new NewFbfxBandHelper(this);
                }
                return this.fbfxBandHelper;
            }
        }

        public XmItem ActiveXmItem
        {
            get
            {
                return this.currentItem;
            }
            set
            {
                // Setting this goes through ChangedActiveXmItem with false, not a plain field
                // write, so the selection change is processed.
                this.ChangedActiveXmItem(value, false);
            }
        }

        public GcCatalog SelectCatalog
        {
            get
            {
                if (this.tlItems.Nodes.Count > 0)
                {
                    // The first root node is taken as the catalog; DataAs gives the GcCatalog for
                    // that node.
                    return this.tlItems.Nodes[0].DataAs<GcCatalog>();
                }
                return null;
            }
        }

        public string RationName
        {
            get
            {
                if ((this.Workspace != null) && (this.Workspace.ActiveCatalog != null))
                {
                    return this.Workspace.ActiveCatalog.ReversalRation(true);
                }
                return null;
            }
        }

        private string BuildStatusText()
        {
            string text = "";
            XmItem item = this.currentItem;
            // The status text begins with one of two resource strings depending on whether the
            // workspace has a file name. It then adds a part for the checked or unchecked item,
            // for a focused catalog, or a default part.
            text = string.IsNullOrEmpty(this.Workspace.FileName) ? ResourceStrings.GetString(504352) : ResourceStrings.GetString(504330);
            if (item != null)
            {
                text = text + (item.IsChecked ? ResourceStrings.GetString(504394) : ResourceStrings.GetString(504374));
            }
            else if (this.tlItems.FocusedNode?.Tag is GcCatalog)
            {
                text = text + ResourceStrings.GetString(504414);
            }
            else
            {
                text = text + ResourceStrings.GetString(504434);
            }
            return text;
        }

        private bool HasNodes()
        {
            if (this.tlItems.Nodes.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
