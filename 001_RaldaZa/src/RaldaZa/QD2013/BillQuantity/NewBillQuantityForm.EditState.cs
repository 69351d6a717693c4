using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.工程量.Actions;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        #region UI事件

        /// <summary>
        /// Right-click toggles the highlight image on the selected tab. Left-click clears the
        /// highlight from every tab.
        /// </summary>
        private void OnTabMouseUp(object sender, MouseEventArgs e)
        {
            XtraTabControl toolsUI = sender as XtraTabControl;
            if (e.Button == MouseButtons.Right)
            {
                if (toolsUI != null)
                {
                    XtraTabPage page = toolsUI.SelectedTabPage;
                    if (page.Image != null)
                    {
                        page.Image = null;
                    }
                    else
                    {
                        // Clear every tab first so that at most one tab carries the highlight
                        // after a right-click.
                        toolsUI.TabPages.Cast<XtraTabPage>().ForEach(p => p.Image = null);
                        Stream S = Properties.Resources.Tab_Enable;
                        // GDI+ needs the source stream to stay open for the whole life of a Bitmap
                        // built from it, so do not dispose S while the image is in use.
                        page.Image = new Bitmap(S);
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (toolsUI != null)
                {
                    toolsUI.TabPages.Cast<XtraTabPage>().ForEach(p => p.Image = null);
                }
            }
        }

        private void RefreshItemTree2(object sender, EventArgs e)
        {
            tlItems.SelectAll();
        }

        private void UpdateItemButtons(object sender, EventArgs e)
        {
            // A null selection exits without any message.
            var xmItems = ((IXmSelectionFilter)this.tlItems).SelectDeItems;
            if (xmItems == null)
            {
                return;
            }
            if (xmItems.Count() == 0)
            {
                XtraMsg("请选择一条数据！");
                return;
            }
            if (ActiveXmItem == null)
            {
                return;
            }
            if (ActiveXmItem.Document.IsReadOnly)
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (xmItems.Count() > 1)
            {
                XtraMsg("多选时不能复制！");
            }
        }

#if SECOND_COPY
        private void UpdateToolbarVisibility(object sender, EventArgs e)
        {
            // Expand the tree only when the active item is collapsed, so the tree is not expanded
            // again when it is already open.
            if (ActiveXmItem != null && !ActiveXmItem.IsExpanded)
            {
                tlItems.ExpandAll();
            }
            // The main toolbar is shown only for the Lx list type and hidden for every other type.
            MainToolStrip.Visible = XmListType == XmListType.Lx;
        }
#endif

        #endregion

        #region IBaseView 成员

        public override void SetEditState(bool readOnly)
        {
            // Every listed command follows the read-only flag first. The category and region
            // checks below can then switch some of them off again.
            bool enabled = !readOnly;
            this.EnableItem(ModeComboBox, enabled);
            this.EnableItem(MergeButton, enabled);
            this.EnableItem(SplitButton, enabled);
            this.EnableItem(ValidateButton, enabled);
            this.EnableItem(LockButton, enabled);
            this.EnableItem(UnlockButton, enabled);
            this.EnableItem(ImportXmButton, enabled);
            this.EnableItem(AutoCalcCheck, enabled);
            this.EnableItem(ShowZeroCheck, enabled);
            this.EnableItem(ShowHiddenCheck, enabled);
            this.EnableItem(ShowSubtotalCheck, enabled);
            this.EnableItem(ShowTotalCheck, enabled);
            this.EnableItem(HelpButton, enabled);
            this.EnableItem(SubmitButton, enabled);
            this.EnableItem(AddButton2, enabled);
            this.EnableItem(PasteButton, enabled);
            this.EnableItem(EditButton, enabled);
            this.EnableItem(DeleteButton, enabled);
            this.EnableItem(PrintButton2, enabled);
            this.EnableItem(ImportButton, enabled);
            this.EnableItem(SaveButton, enabled);
            this.EnableItem(RedoButton, enabled);
            this.EnableItem(ExpandButton, enabled);
            this.EnableItem(ApproveButton, enabled);
            this.EnableItem(GajA23LITC5, enabled);
            this.EnableItem(ViewButton, enabled);
            this.EnableItem(ReportButton, enabled);
            this.EnableItem(FilterButton, enabled);
            this.EnableItem(ReviewButton, enabled);
            this.EnableItem(CollapseButton, enabled);
            this.EnableItem(RefreshButton2, enabled);
            this.EnableItem(InsertButton, enabled);

            // These limits apply only in edit mode. In read-only mode everything is already
            // disabled and CopyButton keeps its earlier state.
            if (!readOnly)
            {
                this.EnableItem(CopyButton, true);

                // Look for the nearest Dwgc ancestor of the active catalog. Without one, no
                // category limits apply.
                RaldaZa.QD2013.Model.Dwgc dwgc = ActiveCatalog.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(true);
                if (dwgc != null)
                {
                    string jslb = dwgc.Props.GetValue("JSLB");
                    // If the project has no JSLB value, the buttons stay as they were enabled
                    // above.
                    if (!string.IsNullOrEmpty(jslb))
                    {
                        if ((string)GetRegionName() == "" || (string)GetRegionName() == "")
                        {
                            this.EnableItem(GajA23LITC5, false);
                        }
                        else if (!(jslb == "第一类" || jslb == "" || jslb == ""))
                        {
                            this.EnableItem(GajA23LITC5, false);
                        }

                        if (jslb != "")
                        {
                            this.EnableItem(ViewButton, false);
                        }
                    }
                }
            }

            // BandHelper, when present, is told about the read-only state so it can keep its bands
            // visible.
            if (BandHelper != null)
            {
                BandHelper.SetEditState(readOnly);
            }

            if (tabControl != null)
            {
                for (int i = 0; i < this.tabControl.TabPages.Count; i++)
                {
                    // Only tab pages whose Tag is an IBaseExpansionView receive the edit state.
                    // Other pages are left unchanged.
                    var view = this.tabControl.TabPages[i].Tag as IBaseExpansionView;
                    if (view != null)
                    {
                        view.SetEditState(readOnly);
                    }
                }
            }
        }

        private void UpdateContextMenuState(object sender, EventArgs e)
        {
            // With no active item or no document, the context menu keeps its current state.
            if (ActiveXmItem == null || ActiveXmItem.Document == null)
            {
                return;
            }
            // All context menu items are enabled or disabled together, depending on whether the
            // document is read-only.
            if (!ActiveXmItem.Document.IsReadOnly)
            {
                foreach (ToolStripItem item in treeContextMenu.Items)
                {
                    this.EnableItem(item, true);
                }
            }
            else
            {
                foreach (ToolStripItem item in treeContextMenu.Items)
                {
                    this.EnableItem(item, false);
                }
            }
        }

        #endregion
    }
}
