/*
 * Shows conversion log entries for the item currently selected in the document workspace in a
 * read-only tree list, and lets the user apply one entry from a context menu. RefreshData clears
 * the list and, only when the selected item passes IsDex, binds that item's DePubHsLogs through
 * the band helper. Applying an entry passes the focused row's log Ident to the item, resets its
 * calculated flag, then recalculates and refreshes the workspace views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 换算信息.Actions;

namespace 换算信息
{
    public class ConversionInfoFrm : BaseGclExpansionView
    {
        private System.ComponentModel.IContainer components;
        private RaldaZa.UIControl.cxTreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSpecialty;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConvCoe;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConvDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemApplyToSection;

        public ConversionInfoFrm()
            : base()
        {
            InitializeComponent();
        }
        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get { return this.treeList; }
        }
        private ConversionInfoBandHelper bandHelper;
        public ConversionInfoBandHelper BandHelper
        {
            // Created on first access and reused afterwards, so every binding goes through one
            // helper bound to this form.
            get { return bandHelper ?? (bandHelper = new ConversionInfoBandHelper(this)); }
        }
        public override void RefreshData()
        {
            // Clearing first leaves the list empty when nothing suitable is selected.
            this.treeList.Nodes.Clear();
            XmItem item = (XmItem)(((IDocumentWorkspace)this.Workspace).Selection.XmFilter.SelectDeItem);
            if (item == null || !item.IsDex())
            {
                return;
            }
            this.BandHelper.Band(this.OperatingTreeList, item.DeHs.DePubHsLogs, 0, null, true);
        }
        private void ApplyMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = this.treeList.FocusedNode;
            if (node == null)
            {
                return;
            }
            // Rows whose data is not a DePubHsLog are ignored.
            DePubHsLog log = node.DataAs<DePubHsLog>();
            if (log == null)
            {
                return;
            }
            XmItem item = (XmItem)(((IDocumentWorkspace)this.Workspace).Selection.XmFilter.SelectDeItem);
            if (!item.IsDex())
            {
                return;
            }
            // Steps run in order: apply by Ident, reset the calculated flag, then recalculate.
            item.CalcelHs(log.Ident);
            item.SetCalced(false, true);
            RecalculateAndRefresh((IDocumentWorkspace)this.Workspace);
        }
        private void RecalculateAndRefresh(IDocumentWorkspace workspace)
        {
            // Recalculation runs before both refreshes, so the refreshed nodes and views show the
            // new results.
            workspace.Calcer.CalcActiveCatalog(false);
            workspace.RefreshNodes();
            workspace.RefreshActiveExpansionView(false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Columns bind by FieldName and none allows editing; the single menu item is wired to
        /// ApplyMenuItem_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeList = new RaldaZa.UIControl.cxTreeList();
            this.colSpecialty = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConvCoe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colConvDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemApplyToSection = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            this.treeList.AllowAutoBestFitRows = false;
            this.treeList.AllowCustomDrawColumnHeader = false;
            this.treeList.AllowCustomDrawIndicatorImage = false;
            this.treeList.AllowCustomDrawIndicatorText = false;
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.AppearancePrint.Row.Options.UseTextOptions = true;
            this.treeList.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeList.BandPanelRowHeight = 18;
            this.treeList.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeList.ChangeEditStateOnColHeaderClick = false;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSpecialty,
            this.colConvCoe,
            this.colConvDesc});
            this.treeList.ContextMenuStrip = this.contextMenu;
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.CustomColorDictionary = null;
            this.treeList.CustomCursorOfColumnButton = false;
            this.treeList.CustomCursorOfRowIndicator = false;
            this.treeList.CustomDrawTreeLine = false;
            this.treeList.CustomNodeIndicator = false;
            this.treeList.DataSourcePlus = null;
            this.treeList.DecimalsColumns = null;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.FixedColCaption = "序号";
            this.treeList.FixedNodeCellLine = true;
            this.treeList.HideButtonWhenEmptyItems = false;
            this.treeList.IndicatorWidth = 18;
            this.treeList.KeepAutoControlColumnVisible = false;
            this.treeList.LayoutName = null;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "mHIkx2tii";
            this.treeList.OnCustomDoubleClick = null;
            this.treeList.OnGetNodeValue = null;
            this.treeList.OnSetNodeValue = null;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.treeList.OptionsView.ShowFirstLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowRoot = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memoEdit});
            this.treeList.RowHeight = 30;
            this.treeList.Size = new System.Drawing.Size(800, 450);
            this.treeList.TabIndex = 1;
            this.colSpecialty.AppearanceCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.colSpecialty.AppearanceCell.Options.UseBackColor = true;
            this.colSpecialty.AppearanceCell.Options.UseTextOptions = true;
            this.colSpecialty.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colSpecialty.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colSpecialty.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpecialty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpecialty.Caption = "专业";
            this.colSpecialty.FieldName = "_专业";
            this.colSpecialty.MaxWidth = 900;
            this.colSpecialty.Name = "mKgg3jFCH";
            this.colSpecialty.OptionsColumn.AllowEdit = false;
            this.colSpecialty.OptionsColumn.AllowMove = false;
            this.colSpecialty.OptionsColumn.AllowSort = false;
            this.colSpecialty.OptionsFilter.AllowAutoFilter = false;
            this.colSpecialty.OptionsFilter.AllowFilter = false;
            this.colSpecialty.Visible = true;
            this.colSpecialty.VisibleIndex = 0;
            this.colSpecialty.Width = 250;
            this.colConvCoe.AppearanceCell.Options.UseTextOptions = true;
            this.colConvCoe.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colConvCoe.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colConvCoe.AppearanceHeader.Options.UseTextOptions = true;
            this.colConvCoe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConvCoe.Caption = "系数";
            this.colConvCoe.ColumnEdit = this.memoEdit;
            this.colConvCoe.FieldName = "ConvCoe";
            this.colConvCoe.MaxWidth = 500;
            this.colConvCoe.Name = "dNPoKBGH0";
            this.colConvCoe.OptionsColumn.AllowEdit = false;
            this.colConvCoe.OptionsColumn.AllowMove = false;
            this.colConvCoe.OptionsColumn.AllowSort = false;
            this.colConvCoe.OptionsFilter.AllowAutoFilter = false;
            this.colConvCoe.OptionsFilter.AllowFilter = false;
            this.colConvCoe.Visible = true;
            this.colConvCoe.VisibleIndex = 1;
            this.colConvCoe.Width = 377;
            this.memoEdit.Name = "bfirACo2k";
            this.colConvDesc.AppearanceCell.Options.UseTextOptions = true;
            this.colConvDesc.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colConvDesc.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colConvDesc.AppearanceHeader.Options.UseTextOptions = true;
            this.colConvDesc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConvDesc.Caption = "说明";
            this.colConvDesc.FieldName = "ConvDesc";
            this.colConvDesc.Name = "Re0vQzLJ0";
            this.colConvDesc.OptionsColumn.AllowEdit = false;
            this.colConvDesc.OptionsColumn.AllowMove = false;
            this.colConvDesc.OptionsColumn.AllowSort = false;
            this.colConvDesc.OptionsFilter.AllowAutoFilter = false;
            this.colConvDesc.OptionsFilter.AllowFilter = false;
            this.colConvDesc.Visible = true;
            this.colConvDesc.VisibleIndex = 2;
            this.colConvDesc.Width = 152;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemApplyToSection});
            this.contextMenu.Name = "DbCI3B9ee";
            this.contextMenu.Size = new System.Drawing.Size(181, 48);
            this.menuItemApplyToSection.Name = "otTpqe5X0";
            this.menuItemApplyToSection.Size = new System.Drawing.Size(180, 22);
            this.menuItemApplyToSection.Text = "引用换算数据到节";
            this.menuItemApplyToSection.Click += new System.EventHandler(this.ApplyMenuItem_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.treeList);
            this.Name = "fGHLghIz7";
            this.Text = "换算信息";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
