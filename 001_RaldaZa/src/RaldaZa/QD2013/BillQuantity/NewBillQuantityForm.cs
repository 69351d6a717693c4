/*
 * Runs the bill-quantity view's lifecycle: it sets the view up, releases its navigation form,
 * moves focus to a requested list or element, and reacts to view notifications. Init builds the
 * pages, applies a tree-list key chosen by the current list type, and fills the ration combo. It
 * also shows the ration band and some buttons depending on the region name and advanced mode. Both
 * GoTofocus overloads select the owning XmItem through the item navigator and refresh the view.
 * They then pick a tab page by the target's type and pass focus to that page's expansion view
 * while changeDepth is raised. Notify attaches workspace event handlers when the view becomes
 * active and detaches them when it becomes inactive.
 */
namespace RaldaZa.QD2013.BillQuantity
{
    using RaldaZa.UIControl;
    using RaldaZa.Utility;
    using DevExpress.XtraTab;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(IDocumentWorkspace workspace)
        {
            // Base initialization runs before the pages are built and before the region name is
            // read.
            base.Init(workspace);
            BuildPages();
            if (IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(228346)))
            {
                this.RationBand.Visible = true;
            }
            // Only these three list types get a tree-list key; for any other type no key is
            // applied, but the saved layout is still loaded below.
            if (this.currentListType == RaldaZa.QD2013.Model.XmListType.Fbfx)
            {
                ApplyTreeListKey(this.tlItems, ResourceStrings.ResourceStrings.GetString(243948));
            }
            else if (this.currentListType == RaldaZa.QD2013.Model.XmListType.Cs)
            {
                ApplyTreeListKey(this.tlItems, ResourceStrings.ResourceStrings.GetString(325090));
            }
            else if (this.currentListType == RaldaZa.QD2013.Model.XmListType.Yzgj)
            {
                ApplyTreeListKey(this.tlItems, ResourceStrings.ResourceStrings.GetString(348288));
            }
            LoadTreeListLayout(this.tlItems);
            // Ration order: names found both in the specialty config and in GetRationNames come
            // first, in config order, and the remaining rations follow in their own order. For
            // example, config [A,B,C] and rations [C,D,A] give list [A,C] and combo items A, C, D.
            List<string> list = new List<string>();
            string[] rations = GetRationNames();
            foreach (string str in RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.GetRations(false, null))
            {
                if (Enumerable.Contains<string>(rations, str))
                {
                    list.Add(str);
                }
            }
            // Clearing first keeps a repeated Init from adding the same entries twice.
            this.cboRationSelector.Items.Clear();
            foreach (string str2 in list)
            {
                this.cboRationSelector.Items.Add(str2);
            }
            foreach (string str3 in rations)
            {
                // One resource-named ration is never added, and entries already added from the
                // config list are skipped.
                if (IsStringEqual(str3, ResourceStrings.ResourceStrings.GetString(324162)) || list.Contains(str3))
                {
                    continue;
                }
                this.cboRationSelector.Items.Add(str3);
            }
            // RationName overrides the combo text only when it is non-empty.
            if (!string.IsNullOrEmpty(this.RationName))
            {
                this.cboRationSelector.Text = this.RationName;
            }
            this.UpdateActions();
            if (workspace != null)
            {
                AddCatalogChangedHandler(workspace, new EventHandler(this.ActiveCatalogChanged));
            }
            // The handler is detached while the default checked state is set, so this assignment
            // does not fire HandleCheckBoxChanged; it is reattached so later changes do.
            this.chkNoSyncAutoSum.AsControl.CheckedChanged -= new EventHandler(this.HandleCheckBoxChanged);
            ((CheckBox)this.chkNoSyncAutoSum.Control).Checked = GetDefaultCheckedState();
            this.chkNoSyncAutoSum.AsControl.CheckedChanged += new EventHandler(this.HandleCheckBoxChanged);
            // Buttons are only ever made visible here, never hidden again. CheckButton appears for
            // any of four region names or in advanced mode.
            if (IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170230))
                || IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170250))
                || IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170260))
                || IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170240))
                || IsAdvancedMode())
            {
                this.CheckButton.Visible = true;
            }
            if (IsMatchingText(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170290)))
            {
                this.AddButton.Visible = true;
            }
            // This test uses IsStringEqual rather than the IsMatchingText helper used for the
            // other region checks.
            if (IsStringEqual(GetRegionName(), ResourceStrings.ResourceStrings.GetString(170300)))
            {
                this.ExportButton.Visible = true;
                this.PrintButton.Visible = true;
                this.RefreshButton.Visible = true;
                this.SaveButton2.Visible = true;
            }
            // DeleteButton2 depends only on advanced mode, not on the region.
            if (IsAdvancedMode())
            {
                this.DeleteButton2.Visible = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnInit()
        {
            // The field is cleared after release, so a second call does nothing.
            if (this.navigationForm != null)
            {
                ReleaseNavigationForm(this.navigationForm);
                this.navigationForm = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GoTofocus(RaldaZa.Framework.Core.IQList list)
        {
            // The form's own XmList, or a list whose owner is not an Element, only triggers a
            // refresh.
            if (list == this.XmList)
            {
                this.RefreshCurrentView();
                return;
            }
            RaldaZa.QD2013.Model.Element element = GetListOwner(list) as RaldaZa.QD2013.Model.Element;
            if (element == null)
            {
                this.RefreshCurrentView();
                return;
            }
            // Walks up from the owning element to the nearest XmItem accepted by AcceptXmItem, and
            // makes it the navigator's selection.
            RaldaZa.QD2013.Model.XmItem item = element.ReversalParent<RaldaZa.QD2013.Model.Element, RaldaZa.QD2013.Model.XmItem>(true, BillQuantityForm.PredicateCache.Instance.AcceptXmItem);
            SelectXmItem(GetItemNavigator(this.Workspace), item);
            this.SyncCheckBoxStates();
            this.RefreshCurrentView();
            XtraTabPage page = null;
            // Only HLList and GcKeyValueList<XmTzItem> map to a tab; any other list returns here
            // after the refresh.
            if (list is RaldaZa.QD2013.Model.HLList)
            {
                page = this.tabControl.TabPages.FirstOrDefault<XtraTabPage>(BillQuantityForm.PredicateCache.Instance.IsPrimaryTab);
            }
            if (list is RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem>)
            {
                page = this.tabControl.TabPages.FirstOrDefault<XtraTabPage>(BillQuantityForm.PredicateCache.Instance.IsSecondaryTab);
            }
            if (page == null)
            {
                return;
            }
            // A page whose tag is not a BaseExpansionView ends the call without switching tabs.
            BaseExpansionView expansionView = GetControlTag(page) as BaseExpansionView;
            if (expansionView == null)
            {
                return;
            }
            // changeDepth stays raised across the tab switch and the child view's GoTofocus, then
            // drops back to its earlier value.
            this.changeDepth++;
            this.tabControl.SelectedTabPage = page;
            expansionView.GoTofocus(list);
            this.changeDepth--;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            RaldaZa.QD2013.Model.XmItem item = null;
            XtraTabPage page = null;
            // A null element returns before any selection or refresh.
            if (element == null)
            {
                return;
            }
            if (element is RaldaZa.QD2013.Model.XmItem)
            {
                item = (RaldaZa.QD2013.Model.XmItem) element;
            }
            else
            {
                // Non-item elements resolve to their nearest XmItem ancestor using
                // AcceptAllXmItems, a different predicate from the list overload.
                item = element.ReversalParent<RaldaZa.QD2013.Model.Element, RaldaZa.QD2013.Model.XmItem>(true, BillQuantityForm.PredicateCache.Instance.AcceptAllXmItems);
            }
            SelectXmItem(GetItemNavigator(this.Workspace), item);
            // Unlike the list overload, this path recalculates the active catalog and uses
            // RefreshDataEx.
            this.CalcActiveCatalog(false);
            this.SyncCheckBoxStates();
            this.RefreshDataEx();
            // The type tests run in order and each match overwrites page, so the last matching
            // test decides the tab.
            if (element is RaldaZa.QD2013.Model.HLItem)
            {
                page = this.tabControl.TabPages.FirstOrDefault<XtraTabPage>(BillQuantityForm.PredicateCache.Instance.IsPrimaryTabAlt);
            }
            if (element is RaldaZa.QD2013.Model.XmTz || element is RaldaZa.QD2013.Model.XmTzItem)
            {
                page = this.tabControl.TabPages.FirstOrDefault<XtraTabPage>(BillQuantityForm.PredicateCache.Instance.IsSecondaryTabAlt);
            }
            if (element is RaldaZa.QD2013.Model.FyItem)
            {
                page = this.tabControl.TabPages.FirstOrDefault<XtraTabPage>(BillQuantityForm.PredicateCache.Instance.IsTertiaryTab);
            }
            // With no matching tab, the active expansion view is refreshed before returning, which
            // the list overload does not do.
            if (page == null)
            {
                this.RefreshActiveExpansionView(false);
                return;
            }
            BaseExpansionView expansionView = GetControlTag(page) as BaseExpansionView;
            if (expansionView == null)
            {
                return;
            }
            this.changeDepth++;
            this.tabControl.SelectedTabPage = page;
            expansionView.GoTofocus(element);
            this.changeDepth--;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Notify(ViewNotifyState state)
        {
            switch (state)
            {
                case ViewNotifyState.ViewActive:
                    // Handlers are attached on activation and removed on deactivation. Removal
                    // works because delegates built from the same method and target compare equal.
                    if (this.Workspace != null)
                    {
                        ((IDocumentWorkspace) this.Workspace).InvokeDataChanged += new EventHandler<RaldaZa.Framework.Common.EventArgs<RaldaZa.QD2013.QDCommon.InvokeDataObj>>(this.HandleInvokeData);
                        ((IDocumentWorkspace) this.Workspace).SpecialtyNameChanged += new EventHandler<RaldaZa.Framework.Common.EventArgs<string>>(this.HandleRationSelected);
                    }
                    return;

                case ViewNotifyState.ViewUnActive:
                    if (this.Workspace != null)
                    {
                        ((IDocumentWorkspace) this.Workspace).InvokeDataChanged -= new EventHandler<RaldaZa.Framework.Common.EventArgs<RaldaZa.QD2013.QDCommon.InvokeDataObj>>(this.HandleInvokeData);
                        ((IDocumentWorkspace) this.Workspace).SpecialtyNameChanged -= new EventHandler<RaldaZa.Framework.Common.EventArgs<string>>(this.HandleRationSelected);
                    }
                    return;

                // Save requests go to the expansion views with true, while uninit and all other
                // states pass false.
                case ViewNotifyState.SaveData:
                    this.NotifyExpansionViews(state, true);
                    return;

                case ViewNotifyState.ViewUninit:
                    // The tree layout is saved before the expansion views are told to uninit.
                    SaveTreeListLayout(this.tlItems);
                    this.NotifyExpansionViews(state, false);
                    return;

                case ViewNotifyState.BandRationChanged:
                    // Expands the tree nodes that match the currently bound ration name.
                    this.QDDHExpandNodeByRation(GetBoundRationName());
                    return;

                case ViewNotifyState.UpdateActions:
                    this.UpdateActions();
                    return;

                default:
                    this.NotifyExpansionViews(state, false);
                    return;
            }
        }
    }
}
