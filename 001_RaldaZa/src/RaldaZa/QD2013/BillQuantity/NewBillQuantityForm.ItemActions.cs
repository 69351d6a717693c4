using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleItemAction(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.tlItems.FocusedNode == null)
            {
                return;
            }
            // Setting e.Cancel here does not return, so with auto-coding enforced the edit is
            // blocked but the dialog and adjustment checks below still run for the same focused
            // cell.
            if (this.tlItems.FocusedColumn.FieldName == ResourceStrings.ResourceStrings.BVFctyIUC6u(166942) && RaldaZa.QD2013.QDCommon.CatalogBmSetting.OnlyAllowedAutoBm)
            {
                e.Cancel = true;
            }
            RaldaZa.QD2013.Model.XmItem _item = this.tlItems.FocusedNode.Tag as RaldaZa.QD2013.Model.XmItem;
            if (_item == null)
            {
                return;
            }
            if (_item.locked_bm
                && this.tlItems.FocusedColumn.FieldName == ResourceStrings.ResourceStrings.BVFctyIUC6u(224702)
                && !string.IsNullOrEmpty(_item.Code)
                && !_item.IfIsBcRsRows())
            {
                // The memento monitor records every model change made while the
                // prefabricated-component dialog is open, so those changes can be replayed as one
                // undo step.
                ActionContext context = new ActionContext();
                context.MementoMonitor = new RaldaZa.QD2013.Model.GenAndSetMementoMonitor();
                try
                {
                    RaldaZa.QD2013.工程量.Forms.预制构件设置窗体 预制构件设置窗体1 = new RaldaZa.QD2013.工程量.Forms.预制构件设置窗体();
                    预制构件设置窗体1.set(_item);
                    预制构件设置窗体1.parentbaseform = this.DocHolder;
                    RaldaZa.QD2013.工程量.Forms.预制构件设置窗体 obj = 预制构件设置窗体1;
                    try
                    {
                        obj.InitData();
                        if (obj.ShowDialog() == DialogResult.OK)
                        {
                            // Only a non-empty recording becomes an undo group; if OK is pressed
                            // with no changes, no undo entry is pushed, but the document is still
                            // marked modified.
                            if (context.MementoMonitor.Count > 0)
                            {
                                ((IRuner)this.DocHolder.Workspace).PerformAction(context.CreateMementoGroupC, false);
                            }
                            ((IDocumentWorkspace)this.DocHolder.Workspace).Dewatering(false);
                            this.SetModified(true);
                            RefreshActiveExpansionView(false);
                        }
                    }
                    finally
                    {
                        // The dialog is disposed in every outcome, including when InitData or
                        // ShowDialog throws.
                        if (obj != null)
                        {
                            obj.Dispose();
                        }
                    }
                }
                finally
                {
                    // The monitor is disposed whether the dialog is accepted, cancelled or throws,
                    // so recording never outlives this handler.
                    if (context.MementoMonitor != null)
                    {
                        context.MementoMonitor.Dispose();
                    }
                }
            }
            // Adjustments apply only to locked items and only to this column; every other cell
            // ends here.
            if (!_item.locked_bm || this.tlItems.FocusedColumn.FieldName != ResourceStrings.ResourceStrings.BVFctyIUC6u(256538))
            {
                return;
            }
            // A read-only document gets no labour or height-surcharge adjustment.
            if (this.DocHolder != null && this.DocHolder.Document != null && ((RaldaZa.QD2013.Model.Document)this.DocHolder.Document).IsReadOnly)
            {
                return;
            }
            // The function name comes from the nearest Dwgc ancestor; items without one, or whose
            // ancestor has no name, get no adjustment.
            RaldaZa.QD2013.Model.Dwgc dwgc = _item.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(false);
            if (dwgc == null)
            {
                return;
            }
            string text = (string)dwgc.FuncName.SingleValue();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            if (!this.IsActionAllowed(_item, text))
            {
                return;
            }
            DocumentWorkspaceAction action = null;
            // The counter is taken before the action runs, so IsChanged afterwards tells whether
            // the element list actually changed.
            RaldaZa.QD2013.Model.ElementListCountChanger list = new RaldaZa.QD2013.Model.ElementListCountChanger(this.XmList);
            if (text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169268)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(281574)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169288)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169356)
                || (text == ResourceStrings.ResourceStrings.BVFctyIUC6u(281626) && AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170280))
                || (text == ResourceStrings.ResourceStrings.BVFctyIUC6u(171372) && AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170290)))
            {
                // With this setting on, this one function name is skipped even though it matches
                // the labour group.
                if (OtherSettingStatic.IsSaveRslToDb && text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169288))
                {
                    return;
                }
                // Non-Normal items leave action null, so nothing runs and the modified flag is
                // left alone.
                if (_item.ItemKind == XmItemKind.Normal)
                {
                    action = new RaldaZa.QD2013.HsUI.Actions.工日换算();
                }
            }
            else if (AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170308) && text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169244))
            {
                // These three item types never get a height-surcharge adjustment; the same
                // exclusion is repeated in the branch below.
                if (_item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248904)
                    || _item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248738)
                    || _item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248916))
                {
                    return;
                }
                action = new RaldaZa.QD2013.HsUI.Actions.超高换算();
            }
            else if (text == ResourceStrings.ResourceStrings.BVFctyIUC6u(504502)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(171546)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169388)
                || text == ResourceStrings.ResourceStrings.BVFctyIUC6u(169236))
            {
                // In this region the second height-surcharge group is never offered.
                if (AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170250))
                {
                    return;
                }
                if (_item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248904)
                    || _item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248738)
                    || _item.ItemType == ResourceStrings.ResourceStrings.BVFctyIUC6u(248916))
                {
                    return;
                }
                // This name is excluded only in one region, although it passes the checks above.
                if (text == ResourceStrings.ResourceStrings.BVFctyIUC6u(171546) && AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170280))
                {
                    return;
                }
                action = new RaldaZa.QD2013.HsUI.Actions.超高换算();
            }
            else
            {
                return;
            }
            // SetModified is reached only when the workspace reports that the action ran.
            if (action != null && this.DocHolder.Workspace.RunAction(action))
            {
                this.SetModified(list.IsChanged);
            }
        }
#endif
        /// <summary>
        /// Outside one region every name is allowed; inside it, the listed names are blocked. An
        /// empty name is always allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsActionAllowed(XmItem item, string name)
        {
            if (!(AppSetting.CurProvince == ResourceStrings.ResourceStrings.BVFctyIUC6u(170270)))
            {
                return true;
            }
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            if (name == ResourceStrings.ResourceStrings.BVFctyIUC6u(169288)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(169412)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(169388)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(171582)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(169308)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(281574)
                || name == ResourceStrings.ResourceStrings.BVFctyIUC6u(169356))
            {
                return false;
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetFontSize(int size)
        {
            // The shared size is stored first so views created later pick it up as well.
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.CurrentFontSize = size;
            // Font objects cannot be changed in place, so each one is rebuilt with the new size;
            // the grid keeps its own font family while the other controls all use one named
            // family.
            this.tlItems.Appearance.HeaderPanel.Font = new Font(this.tlItems.Appearance.HeaderPanel.Font.FontFamily, size);
            this.tlItems.Appearance.Row.Font = new Font(this.tlItems.Appearance.Row.Font.FontFamily, size);
            this.toolStrip1.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            this.HelpButton.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            this.ModeComboBox.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            this.extraActionStrip.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            this.pnlBottom.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            this.MainToolStrip.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
            // Each tab header is resized even when its Tag is not a sub-view; only sub-views
            // receive the size in turn.
            foreach (XtraTabPage tabPage in this.tabControl.TabPages)
            {
                tabPage.Appearance.Header.Font = new Font(ResourceStrings.ResourceStrings.BVFctyIUC6u(48), size);
                IBaseExpansionView view = tabPage.Tag as IBaseExpansionView;
                if (view != null)
                {
                    view.SetFontSize(size);
                }
            }
            // Column headers are set after the appearance fonts above, so they end up at the same
            // size.
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont<RaldaZa.UIControl.cxTreeListPlus>(tlItems, size);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExpansionViewNotify(Action<IBaseExpansionView, string> action)
        {
            // Tabs whose Tag is not an IBaseExpansionView are skipped; the action also receives
            // the tab's caption, so callbacks can pick out a tab by name.
            foreach (XtraTabPage tabPage in this.tabControl.TabPages)
            {
                IBaseExpansionView view = tabPage.Tag as IBaseExpansionView;
                if (view != null)
                {
                    action(view, tabPage.Text);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QDDHExpandNodeByRation(string Ration)
        {
            // The delegate is created once and cached, so repeated calls reuse the same instance.
            ExpansionViewNotify(PredicateCache.TabValueAction ?? (PredicateCache.TabValueAction = PredicateCache.Instance.NotifyBandRationIfNamed));
        }
    }
}
