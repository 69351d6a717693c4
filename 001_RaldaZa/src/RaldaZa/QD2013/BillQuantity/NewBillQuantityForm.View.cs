using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.工程量;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {

        #region 成员方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangedActiveXmItem(XmItem xmItem, bool forceRefesh)
        {
            try
            {
                // Selecting a different item always forces a refresh, even when the caller passed
                // false, so the detail tab follows the new item.
                if (currentItem != xmItem)
                {
                    currentItem = xmItem;
                    // The id is 0 when there is no item. It is kept so that RefreshData can focus
                    // the same node again after rebanding.
                    activeItemId = (currentItem != null) ? GetElementIdent(currentItem) : 0L;
                    forceRefesh = true;
                }

                if (forceRefesh)
                {
                    // The depth counter stays raised for the whole refresh, including the change
                    // event. Handlers can read it to tell that the change comes from this method.
                    // The finally block keeps it balanced when a step throws.
                    changeDepth++;
                    try
                    {
                        try
                        {
                            // SingleOrDefault throws when more than one page matches. It returns
                            // null when none does, and then a page is picked from the item type
                            // below.
                            XtraTabPage page = tabControl.TabPages.SingleOrDefault(PredicateCache.Instance.HasTabContent);
                            if (page == null)
                                page = null;
                            XtraTabPage currentTabPage = page;
                            if (currentTabPage == null)
                            {
                                // With no nodes in the tree, the selected page is kept and the
                                // flag is set back to true. The type-based choice below applies
                                // only when nodes exist.
                                this.ShowDefaultActivePage = this.HasNodes();
                                if (!this.ShowDefaultActivePage)
                                {
                                    currentTabPage = (XtraTabPage)tabControl.SelectedTabPage;
                                    this.ShowDefaultActivePage = true;
                                }
                                else if (xmItem == null)
                                {
                                    // No active item uses the first configured page. Dwgc, Fbfx
                                    // and catalog nodes each map to their own page. Any other item
                                    // leaves currentTabPage null.
                                    XtraTabPage page2 = tabControl.TabPages.FirstOrDefault(PredicateCache.Instance.IsConfiguredTabOne);
                                    currentTabPage = page2 == null ? null : (XtraTabPage)page2;
                                }
                                else if (xmItem is Dwgc)
                                {
                                    XtraTabPage page3 = tabControl.TabPages.FirstOrDefault(PredicateCache.Instance.IsConfiguredTabTwo);
                                    currentTabPage = page3 == null ? null : (XtraTabPage)page3;
                                }
                                else if (xmItem.IsFb())
                                {
                                    XtraTabPage page4 = tabControl.TabPages.FirstOrDefault(PredicateCache.Instance.IsConfiguredTabThree);
                                    currentTabPage = page4 == null ? null : (XtraTabPage)page4;
                                }
                                else if (tlItems.FocusedNode.Tag is GcCatalog)
                                {
                                    XtraTabPage page5 = tabControl.TabPages.FirstOrDefault(PredicateCache.Instance.IsConfiguredTabFour);
                                    currentTabPage = page5 == null ? null : (XtraTabPage)page5;
                                }
                            }
                            // GenPages receives the chosen page and returns the page to show. A
                            // page is selected only when it exists and is visible.
                            XtraTabPage page6 = bandHelper.GenPages(this.BuildStatusText(), currentTabPage, false);
                            if ((page6 != null) && page6.PageVisible)
                            {
                                tabControl.SelectedTabPage = page6;
                            }
                        }
                        catch
                        {
                        }
                        // The change event fires after the tab work on every forced refresh, even
                        // when choosing a tab threw inside the inner try.
                        this.RaiseActiveXmItemChanged();
                    }
                    finally
                    {
                        changeDepth--;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user instead of propagating to the caller.
                LogException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RaiseActiveXmItemChanged()
        {
            if (activeXmItemChanged != null)
            {
                activeXmItemChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ActiveXmItemChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler handler2;
                EventHandler handler = activeXmItemChanged;
                // Lock-free add. The handler is combined into a snapshot and stored only if the
                // field still holds that snapshot. Otherwise the loop retries with the newer
                // value, so concurrent subscribers are not lost.
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref activeXmItemChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] remove
            {
                EventHandler handler2;
                EventHandler handler = activeXmItemChanged;
                // Same compare-and-swap loop for removal. Removing a handler that was never added
                // leaves the list unchanged.
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref activeXmItemChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleInvokeData(object sender, EventArgs<InvokeDataObj> e)
        {
            if (e.Data != null)
            {
                if (e.Data.Data != null)
                {
                    // Listing data is checked before ration data. Payloads of any other type, or
                    // null at either level, are ignored.
                    if (e.Data.Data is ListingData)
                    {
                        ListingData listingData = (ListingData)e.Data.Data;
                        this.PerformAction(new RaldaZa.QD2013.工程量.Actions.Derived_Actions.AddListingPackInfo(this, listingData, e.Data.Kind));
                    }
                    else if (e.Data.Data is RationData)
                    {
                        RationData rationData = (RationData)e.Data.Data;
                        this.PerformAction(new RaldaZa.QD2013.工程量.Actions.Derived_Actions.AddRationPackInfoNew(this, rationData, e.Data.Kind));
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleRationSelected(object sender, EventArgs<string> e)
        {
            // Selecting the item in the combo box may raise its own selection handlers.
            cboRationSelector.SelectedItem = e.Data;
        }

        /// <summary>
        /// 计算当前表当前投标报价表的所有工程合计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcProject(bool forceCalc = false)
        {
            if (this.Document != null)
            {
                this.Workspace.Calcer.CalcProject(forceCalc);
            }
        }

        /// <summary>
        /// 计算当前表当前标签的合计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            if (this.Document != null)
            {
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        /// <summary>
        /// 计算当前表指定分项的合计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcElement(Element element, bool forceCalc = true)
        {
            if (this.Document != null)
            {
                this.Workspace.Calcer.CalcElement(element, forceCalc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcTopXm()
        {
            this.CalcElement(this.ActiveTopXmNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcCatalog()
        {
            this.CalcActiveCatalog();
        }

        /// <summary>
        /// 获取某xmItem的最上级联的费用表。费用表对应标段、单项，若为空，则为null
        /// </summary>
#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FyTable CalcZhdjByXmItem(XmItem xmItem)
        {
            // Returns null when there is no document or owner document, so callers must handle
            // null.
            if ((this.Document == null) || (this.Document.OwnerDocument == null))
            {
                return null;
            }
            // Documents with sections look up the fee table by item and section. Otherwise the
            // calculator resolves it from the item alone.
            if (this.Document.OwnerDocument.HasSections)
            {
                return (FyTable)FyTable.GetZhdjByXmItemAndDjSection1(xmItem);
            }
            return (FyTable)this.Document.Calculator.GetZhdjByXM(xmItem);
        }
#endif
        #endregion

        #region 显示项目树

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void BandActions()
        {
            // Configured extension buttons are added to extraActionStrip before the BandItem
            // calls, so they are bound together with the designer buttons.
            using (List<ActionExt>.Enumerator enumerator = ActionExtUntil.GclActionExtConifg.GetVisibleActionExts().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var allow = enumerator.Current;
                    ToolStripButton button1 = new ToolStripButton
                    {
                        Text = allow.Catption,
                        Tag = allow.Tag,
                        BackColor = Color.FromArgb(0xe2, 0xea, 0xf9),
                        ForeColor = Color.Black
                    };
                    extraActionStrip.Items.Add(button1);
                }
            }
            BandControls(extraActionStrip.Items);
            BandControls(treeContextMenu.Items);
            BandControls(toolStrip1.Items);
            BandControls(MainToolStrip.Items);
        }

        #endregion

        #region 增加分部整理清单

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddXmItemCopy(XmItem xmItem, XmNewKind xmkind)
        {
            this.Document.Items.AddXmItem(xmItem, xmkind, XmLevel.Auto);
            return false;
        }
#endif

        #endregion

        #region 刷新项目树

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReCalcUpdate()
        {
            // Only documents without sections recalculate the catalog here.
            if ((this.Document != null) && (this.Document.OwnerDocument != null) && !this.Document.OwnerDocument.HasSections)
            {
                this.Document.Calculator.ReCalcGcCatalog(false);
            }
        }
#endif

        /// <summary>
        /// 改变某项目树的数据源
        /// </summary>
#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // The refresh depth is raised for the whole rebind and lowered in finally, even when
            // binding throws.
            this.refreshDepth++;
            try
            {
                Func<Element, bool> bandColFilter = null;
                // A null filter binds every element. With the user option on, only elements
                // passing HasPositiveQuantity are shown.
                if (UserProperty.Instance().HideZeroQuantityItems)
                {
                    bandColFilter = PredicateCache.Instance.HasPositiveQuantity;
                }
                // The view state's focused item overrides the remembered id, so the rebound tree
                // refocuses the node the document last recorded.
                if ((this.Document != null) && (this.Document.ViewState != null) && (this.Document.ViewState.FocusedItem != null))
                {
                    this.activeItemId = XmCommon.GetIdWithoutAppendChar(this.Document.ViewState.FocusedItem);
                }
                // Dwgc in the Fbfx list, or a Fxgc whose parent has children, binds the parent
                // collection. Everything else binds XmList.
                if (((this.ActiveCatalog is Dwgc) && (this.XmListType == XmListType.Fbfx)) || ((this.ActiveCatalog is RaldaZa.QD2013.Model.Fxgc) && (this.ActiveCatalog.Parent.Count > 0)))
                {
                    this.BandHelper.Band(this.tlItems, (IList)this.ActiveCatalog.Parent, this.activeItemId, bandColFilter, true);
                }
                else
                {
                    this.BandHelper.Band(this.tlItems, this.XmList, this.activeItemId, bandColFilter, true);
                }
                this.tlItems.RefreshDataSource();
                // Focus notifications are repeated by hand after the data source refresh, so the
                // detail views match the newly bound focused node.
                this.NotifyFocusedNode(this.tlItems.FocusedNode);
                this.AfterFocusedNodeChanged(this.tlItems.FocusedNode);
                // Read-only state comes from the owner document, cast to the model Document type.
                this.SetReadOnly(((RaldaZa.QD2013.Model.Document)this.Document.OwnerDocument).IsReadOnly);
                this.UpdateButtonStates();
                // Column titles are reset only when the stored focus index differs from the last
                // one loaded.
                if (Convert.ToInt32(this.CalcProp.CalcInFocusIndex) != LoadCalcProp.GetLastCalcInFocusIndex())
                {
                    this.SetCalcTitles(LoadCalcProp.GetLastCalcInFocusIndex());
                }

                // The collapse, cs and band visibility rules below apply only to the one area
                // code, and there the collapse and cs buttons show only for Fbfx and Cs lists
                // respectively. For other areas these controls keep whatever state they already
                // have.
                if (AppSetting.CurProvince == ResourceStrings.GetString(170290))
                {
                    if (currentListType == XmListType.Fbfx)
                    {
                        this.collapseButton.Visible = true;
                    }
                    else
                    {
                        this.collapseButton.Visible = false;
                    }
                    if (currentListType == XmListType.Cs)
                    {
                        this.csButton.Visible = true;
                    }
                    else
                    {
                        this.csButton.Visible = false;
                    }
                    if (this.Document.ViewState != null)
                    {
                        // The two named bands are hidden unless the band mode equals the
                        // configured string. When it does, they are shown again.
                        if (!string.Equals(this.Document.ViewState.GetBandMode(true), ResourceStrings.GetString(171372)))
                        {
                            foreach (TreeListBand band in this.tlItems.Bands)
                            {
                                if (band.Caption == "常规数据" || band.Caption == "分部分项行")
                                {
                                    band.Visible = false;
                                }
                            }
                        }
                        else if (string.Equals(this.Document.ViewState.GetBandMode(true), ResourceStrings.GetString(171372)))
                        {
                            foreach (TreeListBand band2 in this.tlItems.Bands)
                            {
                                if (band2.Caption == "常规数据" || band2.Caption == "分部分项行")
                                {
                                    band2.Visible = true;
                                }
                            }

                        }
                    }
                }

                // Menu visibility is decided on the first refresh only. The counter then stays
                // above zero, so later refreshes skip the template check.
                if (this.actionButtonsInitCount <= 0)
                {
                    if (ProjectClasses.ProjectClassesManager.HaveClassesTemplate())
                    {
                        this.primaryMenuItem.Visible = true;
                        this.secondaryMenuItem.Visible = true;
                    }
                    else
                    {
                        this.primaryMenuItem.Visible = false;
                        this.secondaryMenuItem.Visible = false;
                    }
                    this.actionButtonsInitCount++;
                }
            }
            finally
            {
                this.refreshDepth--;
            }
        }
#endif
        #endregion
    }
}
