/*
 * Shows the review records of the active unit or project as rows of an editable tree list and
 * writes cell edits back into those records. Cell values are never stored in the grid: the get and
 * set handlers read and write the record behind each node, choosing the field by the column's
 * FieldName. The add, insert and delete menu items change only the model and then rebuild every
 * node through RefreshData. Those menu items do nothing until RefreshData has found a review
 * table, because the model reference stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

namespace RaldaZa.QD2013.工程概况
{
    /// <summary>
    /// Lists the review records of the active project or unit in an editable grid.
    /// </summary>
    public class ShGcFrm : BaseDocumentExpansionView
    {
        /// <summary>
        /// May be null; RefreshData then falls back to the Workspace the page sits in.
        /// </summary>
        private readonly IDocumentWorkspace _workspace;
        /// <summary>
        /// Set by each RefreshData call to the active catalog's review table, or null when the
        /// catalog is neither a unit nor a project; every menu handler returns early while it is
        /// null.
        /// </summary>
        private ShGcTable _model;

        private IContainer components;
        private cxTreeList ucShGcTre;
        private RepositoryItemMemoEdit repoMemoEdit;
        private TreeListColumn colSh;
        private TreeListColumn colNr;
        private TreeListColumn colId;
        private TreeListColumn colBz;
        private RepositoryItemPopupContainerEdit repoPopupEdit1;
        private RepositoryItemTextEdit repoTextEdit;
        private RepositoryItemPopupContainerEdit repoPopupEdit2;
        private ContextMenuStrip cmsShGc;
        private ToolStripMenuItem insertMenuItem;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;

        public ShGcFrm(IDocumentWorkspace workspace)
        {
            this._workspace = workspace;
            // Must run before the two subscriptions below, because it sets OnGetNodeValue and
            // OnSetNodeValue to null and would drop any handler added earlier.
            InitializeComponent();

            // The grid holds no copy of record values. Reads and writes go through these two
            // handlers, keyed by column FieldName.
            ucShGcTre.OnSetNodeValue += new EventHandler<SetNodeValueEventArgs>(ucShGcTre_OnSetNodeValue);

            ucShGcTre.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(ucShGcTre_OnGetNodeValue);
        }

        /// <summary>
        /// Leaves e.Val unset when the node has no record attached, the column has no FieldName, or
        /// the FieldName matches none of the four keys.
        /// </summary>
        void ucShGcTre_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null)
                return;

            if (e.Node.Tag == null)
                return;

            TreeListColumn colEx = e.Column as TreeListColumn;
            if (colEx == null)
                return;

            if (string.IsNullOrEmpty(colEx.FieldName))
                return;

            ShGcItem row = e.NodeTagAs<ShGcItem>();
            if (row == null)
                return;

            string colName = colEx.FieldName as string;
            // FieldNames "Sh", "Nr", "Id" and "Bz" map to ShSj, ShNr, ShR and ShBz. This mapping
            // must match the one in ucShGcTre_OnSetNodeValue and the column FieldNames.
            if (colName == "Sh")
                e.Val = row.ShSj;
            else if (colName == "Nr")
                e.Val = row.ShNr;
            else if (colName == "Id")
                e.Val = row.ShR;
            else if (colName == "Bz")
                e.Val = row.ShBz;
        }

        public override void RefreshData()
        {
            // Nodes are rebuilt from the model on every refresh, so the add, insert and delete
            // handlers change only the model and then call this method.
            ucShGcTre.Nodes.Clear();

            // A unit (Dwgc) and a whole project (Document) each carry their own review table. Any
            // other active catalog leaves the grid empty.
            // The page made by its plug-in gets no workspace at construction: it reads the one it is placed in.
            GcCatalog catalog = (_workspace ?? Workspace).ActiveCatalog;
            // A null catalog matches neither test, so the model becomes null and the grid stays
            // empty.
            if (catalog is Dwgc)
                _model = (catalog as Dwgc).ShGcTable;
            else if (catalog is Document)
                _model = (catalog as Document).ShGcTable;
            else
                _model = null;

            if (_model == null)
                return;

            if (_model.Count == 0)
            {
                // An empty table gets one blank record, so the grid always has a row to edit or
                // right-click; deleting the last record therefore leaves a fresh blank one.
                _model.Add();
            }

            foreach (ShGcItem row in _model)
            {
                // The null first argument and the record passed here produce the nodes whose
                // record NodeTagAs returns in both value handlers.
                ucShGcTre.AppendObject(null, row);
            }

            ucShGcTre.Refresh();
        }

        void ucShGcTre_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            ShGcItem row = e.NodeTagAs<ShGcItem>();
            if (row == null)
                return;

            // Unlike the get handler, this does not check the column or its FieldName before
            // reading them.
            string colName = e.Column.FieldName as string;
            // Every value is stored as a string, dates included.
            if (colName == "Sh")
                row.ShSj = e.Val.ToStr();
            else if (colName == "Nr")
                row.ShNr = e.Val.ToStr();
            else if (colName == "Id")
                row.ShR = e.Val.ToStr();
            else if (colName == "Bz")
                row.ShBz = e.Val.ToStr();
        }

        /// <summary>
        /// Runs for each cell the grid asks about. An "Sh" cell gets a new date editor on every
        /// call, and other cells are left untouched.
        /// </summary>
        private void tlSHGC_GetCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            string colName = e.Column.FieldName as string;

            if (colName == "Sh")
            {
                // The date editor is built per cell, only for the "Sh" column; other columns keep
                // the default editor.
                RepositoryItemDateEdit repo = new RepositoryItemDateEdit();
                repo.Mask.UseMaskAsDisplayFormat = true;
                repo.ShowToday = true;
                // Single-letter M and d give months and days without leading zeros; the chosen
                // date reaches the set handler and is stored as text.
                repo.EditMask = "yyyy-M-d";
                e.RepositoryItem = repo;
            }
        }

        /// <summary>
        /// Wired to the second context menu item. The blank record is added at the end of the
        /// table, so after the rebuild it appears as the last row.
        /// </summary>
        private void NewWrkSheetBarItem_ItemClick(object sender, System.EventArgs e)
        {
            if (_model == null)
                return;
            _model.Add();
            RefreshData();
        }

        private void RemoveRowBarItem_ItemClick(object sender, System.EventArgs e)
        {
            // The new record goes in at the focused node's index. The insert and delete handlers
            // both rely on node order matching model order, which holds because each node is
            // appended in model order.
            if (_model == null)
                return;
            // The index is where the focused row stands, so the new blank record appears directly
            // above it and pushes that row down by one.
            _model.InsertItem(new ShGcItem(), ucShGcTre.GetNodeIndex(ucShGcTre.FocusedNode), true);
            RefreshData();
        }
        /// <summary>
        /// 删除当前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteCurrentBarItem_ItemClick(object sender, EventArgs e)
        {
            // This removes the model record at the focused node's index. The tree is then rebuilt
            // instead of having the node removed directly.
            if (_model == null)
                return;
            // For example, with three rows and the second focused, index 1 is removed and the
            // remaining two rows are rebuilt.
            _model.RemoveAt(ucShGcTre.GetNodeIndex(ucShGcTre.FocusedNode));
            RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context menu is created with this container, so disposing it also releases
                // the menu.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The FieldNames "Sh", "Nr", "Id" and "Bz" set here are the keys both value handlers
        /// compare against. The first, second and third menu items call the insert, add and delete
        /// handlers, and the same menu is attached to both the tree and the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ucShGcTre = new cxTreeList();
            this.colSh = new TreeListColumn();
            this.colNr = new TreeListColumn();
            this.colId = new TreeListColumn();
            this.colBz = new TreeListColumn();
            this.cmsShGc = new ContextMenuStrip(this.components);
            this.insertMenuItem = new ToolStripMenuItem();
            this.addMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.repoPopupEdit1 = new RepositoryItemPopupContainerEdit();
            this.repoTextEdit = new RepositoryItemTextEdit();
            this.repoPopupEdit2 = new RepositoryItemPopupContainerEdit();
            this.repoMemoEdit = new RepositoryItemMemoEdit();
            ((ISupportInitialize)(this.ucShGcTre)).BeginInit();
            this.cmsShGc.SuspendLayout();
            ((ISupportInitialize)(this.repoPopupEdit1)).BeginInit();
            ((ISupportInitialize)(this.repoTextEdit)).BeginInit();
            ((ISupportInitialize)(this.repoPopupEdit2)).BeginInit();
            ((ISupportInitialize)(this.repoMemoEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ucShGcTre
            // 
            this.ucShGcTre.AllowAutoBestFitRows = false;
            this.ucShGcTre.AllowCustomDrawColumnHeader = false;
            this.ucShGcTre.AllowCustomDrawIndicatorImage = false;
            this.ucShGcTre.AllowCustomDrawIndicatorText = false;
            this.ucShGcTre.Appearance.BandPanel.BackColor = Color.Gainsboro;
            this.ucShGcTre.Appearance.BandPanel.Options.UseBackColor = true;
            this.ucShGcTre.Appearance.FocusedCell.ForeColor = Color.Black;
            this.ucShGcTre.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ucShGcTre.Appearance.FocusedRow.BackColor = Color.Lavender;
            this.ucShGcTre.Appearance.FocusedRow.ForeColor = Color.Black;
            this.ucShGcTre.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ucShGcTre.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ucShGcTre.Appearance.SelectedRow.BackColor = Color.Lavender;
            this.ucShGcTre.Appearance.SelectedRow.ForeColor = Color.Black;
            this.ucShGcTre.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ucShGcTre.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ucShGcTre.BandPanelRowHeight = 18;
            this.ucShGcTre.BorderStyle = BorderStyles.Flat;
            this.ucShGcTre.CellState = TreeCellState.tcsBrowse;
            this.ucShGcTre.ChangeEditStateOnColHeaderClick = false;
            this.ucShGcTre.Columns.AddRange(new TreeListColumn[] {
            this.colSh,
            this.colNr,
            this.colId,
            this.colBz});
            this.ucShGcTre.ContextMenuStrip = this.cmsShGc;
            this.ucShGcTre.Cursor = Cursors.Default;
            this.ucShGcTre.CustomColorDictionary = null;
            this.ucShGcTre.CustomCursorOfColumnButton = false;
            this.ucShGcTre.CustomCursorOfRowIndicator = false;
            this.ucShGcTre.CustomDrawTreeLine = true;
            this.ucShGcTre.CustomNodeIndicator = false;
            this.ucShGcTre.DataSourcePlus = null;
            this.ucShGcTre.DecimalsColumns = null;
            this.ucShGcTre.Dock = DockStyle.Fill;
            this.ucShGcTre.FixedColCaption = "";
            this.ucShGcTre.FixedNodeCellLine = true;
            this.ucShGcTre.HideButtonWhenEmptyItems = false;
            this.ucShGcTre.IndicatorWidth = 30;
            this.ucShGcTre.KeepAutoControlColumnVisible = false;
            this.ucShGcTre.LayoutName = null;
            this.ucShGcTre.Location = new Point(0, 0);
            this.ucShGcTre.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ucShGcTre.Name = "ucShGcTre";
            this.ucShGcTre.OnCustomDoubleClick = null;
            this.ucShGcTre.OnGetNodeValue = null;
            this.ucShGcTre.OnSetNodeValue = null;
            this.ucShGcTre.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            this.ucShGcTre.OptionsCustomization.AllowBandMoving = false;
            this.ucShGcTre.OptionsCustomization.AllowColumnMoving = false;
            this.ucShGcTre.OptionsMenu.EnableColumnMenu = false;
            this.ucShGcTre.OptionsMenu.EnableFooterMenu = false;
            this.ucShGcTre.OptionsMenu.ShowAutoFilterRowItem = false;
            this.ucShGcTre.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ucShGcTre.OptionsSelection.KeepSelectedOnClick = false;
            this.ucShGcTre.OptionsSelection.UseIndicatorForSelection = true;
            this.ucShGcTre.OptionsView.AutoWidth = false;
            this.ucShGcTre.OptionsView.ShowRoot = false;
            this.ucShGcTre.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repoPopupEdit1,
            this.repoTextEdit,
            this.repoPopupEdit2,
            this.repoMemoEdit});
            this.ucShGcTre.RowHeight = 18;
            this.ucShGcTre.Size = new Size(800, 450);
            this.ucShGcTre.TabIndex = 3;
            this.ucShGcTre.TreeLevelWidth = 12;
            this.ucShGcTre.TreeLineStyle = LineStyle.Percent50;
            this.ucShGcTre.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.tlSHGC_GetCustomNodeCellEdit);
            // 
            // colSh
            // 
            this.colSh.AppearanceCell.Options.UseTextOptions = true;
            this.colSh.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSh.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colSh.AppearanceHeader.Options.UseTextOptions = true;
            this.colSh.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSh.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colSh.Caption = "ShSj";
            this.colSh.FieldName = "Sh";
            this.colSh.Name = "colSh";
            this.colSh.Visible = true;
            this.colSh.VisibleIndex = 0;
            this.colSh.Width = 157;
            // 
            // colNr
            // 
            this.colNr.AppearanceCell.Options.UseTextOptions = true;
            this.colNr.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNr.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colNr.AppearanceHeader.Options.UseTextOptions = true;
            this.colNr.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colNr.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colNr.Caption = "ShNr";
            this.colNr.FieldName = "Nr";
            this.colNr.Name = "colNr";
            this.colNr.Visible = true;
            this.colNr.VisibleIndex = 1;
            this.colNr.Width = 165;
            // 
            // colId
            // 
            this.colId.AppearanceCell.Options.UseTextOptions = true;
            this.colId.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colId.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colId.AppearanceHeader.Options.UseTextOptions = true;
            this.colId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colId.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colId.Caption = "ShR";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 2;
            this.colId.Width = 145;
            // 
            // colBz
            // 
            this.colBz.AppearanceCell.Options.UseTextOptions = true;
            this.colBz.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colBz.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colBz.AppearanceHeader.Options.UseTextOptions = true;
            this.colBz.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colBz.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colBz.Caption = "ShBz";
            this.colBz.FieldName = "Bz";
            this.colBz.Name = "colBz";
            this.colBz.Visible = true;
            this.colBz.VisibleIndex = 3;
            this.colBz.Width = 105;
            // 
            // cmsShGc
            // 
            this.cmsShGc.Items.AddRange(new ToolStripItem[] {
            this.insertMenuItem,
            this.addMenuItem,
            this.deleteMenuItem});
            this.cmsShGc.Name = "cmsShGc";
            this.cmsShGc.Size = new Size(101, 70);
            // 
            // insertMenuItem
            // 
            this.insertMenuItem.Name = "insertMenuItem";
            this.insertMenuItem.Size = new Size(100, 22);
            this.insertMenuItem.Text = "插入行";
            this.insertMenuItem.Click += new EventHandler(this.RemoveRowBarItem_ItemClick);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Name = "addMenuItem";
            this.addMenuItem.Size = new Size(100, 22);
            this.addMenuItem.Text = "添加行";
            this.addMenuItem.Click += new EventHandler(this.NewWrkSheetBarItem_ItemClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new Size(100, 22);
            this.deleteMenuItem.Text = "删除行";
            this.deleteMenuItem.Click += new EventHandler(this.deleteCurrentBarItem_ItemClick);
            // 
            // repoPopupEdit1
            // 
            this.repoPopupEdit1.AutoHeight = false;
            this.repoPopupEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repoPopupEdit1.Name = "repoPopupEdit1";
            // 
            // repoTextEdit
            // 
            this.repoTextEdit.AutoHeight = false;
            this.repoTextEdit.Mask.EditMask = "";
            this.repoTextEdit.Mask.MaskType = MaskType.Regular;
            this.repoTextEdit.Name = "repoTextEdit";
            // 
            // repoPopupEdit2
            // 
            this.repoPopupEdit2.AutoHeight = false;
            this.repoPopupEdit2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repoPopupEdit2.Name = "repoPopupEdit2";
            // 
            // repoMemoEdit
            // 
            this.repoMemoEdit.Name = "repoMemoEdit";
            // 
            // ShGcFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.ContextMenuStrip = this.cmsShGc;
            this.Controls.Add(this.ucShGcTre);
            this.Name = "ShGcFrm";
            this.Text = "ShGcFrm";
            ((ISupportInitialize)(this.ucShGcTre)).EndInit();
            this.cmsShGc.ResumeLayout(false);
            ((ISupportInitialize)(this.repoPopupEdit1)).EndInit();
            ((ISupportInitialize)(this.repoTextEdit)).EndInit();
            ((ISupportInitialize)(this.repoPopupEdit2)).EndInit();
            ((ISupportInitialize)(this.repoMemoEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
