/*
 * Lets the user edit, for the Dwgc found from the active catalog, two coefficients on each row of
 * its LxclTyjxList, and a tag on machine-shift quota items in the catalogs walked from the active
 * catalog. Both grids write edits straight into the live model objects through their
 * OnSetNodeValue handlers. The dialog keeps its own undo data: _Items, a deep copy of the
 * coefficient rows taken when it opens, and _Tags, the tag each retagged item had before its first
 * edit. OK recalculates the active catalog, and Cancel writes that undo data back. The tag choices
 * come from the ZC values in the snapshot.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Serialization;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Helps;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    public class 零星材料_通用机械窗体 : Form
    {
        /// <summary>
        /// Supplies ActiveCatalog, Calcer and RefreshNodes, which every load, OK and Cancel path
        /// goes through.
        /// </summary>
        private readonly IDocumentWorkspace _DocumnetWorkspace;

        /// <summary>
        /// Stays null when there is no Dwgc or no coefficient list, and then Cancel has no rows to
        /// restore.
        /// </summary>
        ElementList<LxclTyjxItem> _Items;
        /// <summary>
        /// Holds only the tag seen before an item's first edit in this dialog. For example, if "A"
        /// is changed to "B" and then to "C", the entry stays "A", so Cancel returns to the opening
        /// value.
        /// </summary>
        private readonly Dictionary<XmItem, string> _Tags = new Dictionary<XmItem, string>();
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button button2;
        private Button button1;
        private cxTreeList cxTreeList1;
        private TreeListColumn colJe;
        private TreeListColumn colJz;
        private TreeListColumn colName;
        private cxTreeList cxTreeList2;
        private TreeListColumn colName2;
        private TreeListColumn colGl;
        private TreeListColumn colTag;
        private TreeListColumn colJzgl;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;

        private void reloadOtherData()
        {
            cxTreeList2.Nodes.Clear();
            // This is a direct cast, so an active catalog of another type throws instead of giving
            // null. A null catalog returns early, which leaves the grid empty and without
            // handlers.
            GcCatalog catalog = (GcCatalog)_DocumnetWorkspace.ActiveCatalog;
            if (catalog == null)
                return;
            catalog.ForEachCatalogs<GcCatalog>(catalog1 =>
            {
                // Both the entity items and the measure items of every catalog are scanned.
                foreach (var items in new IEnumerable<XmItem>[] { catalog1.XmItems, catalog1.CsItems })
                {
                    foreach (var item in items)
                    {
                        // For a list item, only its children whose SpecialtyName is "台班" are
                        // shown. A quota item is shown directly, and any other kind is skipped.
                        if (item.IsQdx())
                        {
                            foreach (var item2 in item.XmItems)
                            {
                                if (item2.SpecialtyName != "台班")
                                    continue;
                                // The null parent makes every shown item a root node, so the grid
                                // is a flat list whether the item came from a list item or stood
                                // alone.
                                cxTreeList2.AppendObject(null, item2);
                            }
                        }
                        else if (item.IsDex())
                        {
                            cxTreeList2.AppendObject(null, item);
                        }
                    }
                }
            }, true, true);
            // The handlers are attached after the nodes are appended.
            cxTreeList2.OnSetNodeValue += DoSetOtherValue;
            // The constructor calls this method once. Each call subscribes the handlers again.
            cxTreeList2.OnGetNodeValue += DoGetOtherValue;
        }

        /// <summary>
        /// The order matters: the coefficient grid is filled first, then zdgtItems takes the
        /// snapshot that Cancel restores, then the machine-shift grid is filled.
        /// </summary>
        public 零星材料_通用机械窗体(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            _DocumnetWorkspace = workspace;

            reloadItems();
            zdgtItems();
            reloadOtherData();
        }

        private void reloadItems()
        {
            cxTreeList1.Nodes.Clear();
            // A null Dwgc leaves the coefficient grid empty with no handlers. The Cancel path
            // looks the Dwgc up again the same way.
            var dwgc = _DocumnetWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            if (dwgc == null)
                return;
            if (dwgc.LxclTyjxList == null)
                return;
            foreach (var item in dwgc.LxclTyjxList.Items)
            {
                // The appended rows are the list's own items, so any cell edit changes the project
                // data at once.
                cxTreeList1.AppendObject(null, item);
            }
            // The value handlers are attached only when the project has a coefficient list.
            // Otherwise the grid stays empty and has no handlers.
            cxTreeList1.OnSetNodeValue += DoSetValue;
            cxTreeList1.OnGetNodeValue += DoGetValue;
        }

        void DoGetOtherValue(object sender, UIControl.GetNodeValueEventArgs e)
        {
            // A node that carries no XmItem leaves e.Val unset, so its cells show nothing.
            XmItem xmItem = e.Node.DataAs<XmItem>();
            if (xmItem == null)
                return;
            string columnName = e.Column.FieldName;
            switch (columnName)
            {
                case nameof(XmItem.SpecialtyName):
                    e.Val = xmItem.SpecialtyName;
                    break;
                // The Kind column shows BH and the Name column shows MC, not the properties those
                // column names refer to.
                case nameof(XmItem.Kind):
                    e.Val = xmItem.BH;
                    break;
                case nameof(XmItem.Name):
                    e.Val = xmItem.MC;
                    break;
                case nameof(XmItem.LxclTyjxTag):
                    e.Val = xmItem.LxclTyjxTag;
                    break;
                default:
                    break;
            }
        }

        void DoSetOtherValue(object sender, UIControl.SetNodeValueEventArgs e)
        {
            if (e == null || e.Column == null)
                return;
            XmItem xmItem = e.Node.DataAs<XmItem>();
            // Only the tag column is writable here. The name columns are read-only in the
            // designer, and the Kind column reaches the default branch.
            string columnName = e.Column.FieldName;
            switch (columnName)
            {
                case nameof(XmItem.LxclTyjxTag):
                    // An empty selection is stored as null, so an item with no tag and an item
                    // whose tag was cleared look the same.
                    if (!_Tags.ContainsKey(xmItem))
                        _Tags[xmItem] = xmItem.LxclTyjxTag;
                    xmItem.LxclTyjxTag = e.Val.ToStr() != "" ? e.Val.ToStr() : null;
                    break;
                default:
                    break;
            }
        }

        protected void DoSetValue(object sender, UIControl.SetNodeValueEventArgs e)
        {
            if (e == null || e.Column == null)
                return;
            var row = e.Node.DataAs<LxclTyjxItem>();
            switch (e.Column.FieldName)
            {
                case nameof(LxclTyjxItem.LXCL):
                    // Typed text is parsed into a double.
                    row.LXCL = e.Val.ToStr().ToParseDouble();
                    break;
                case nameof(LxclTyjxItem.TYJX):
                    row.TYJX = e.Val.ToStr().ToParseDouble();
                    break;
                default:
                    break;
            }
        }

        protected void DoGetValue(object sender, UIControl.GetNodeValueEventArgs e)
        {
            // The designer marks the ZC column as not editable, which is why DoSetValue has no ZC
            // case.
            var row = e.Node.DataAs<LxclTyjxItem>();
            if (row == null)
                return;
            switch (e.Column.FieldName)
            {
                case nameof(LxclTyjxItem.ZC):
                    e.Val = row.ZC;
                    break;
                case nameof(LxclTyjxItem.LXCL):
                    // A zero coefficient is left blank instead of showing 0.
                    if (!row.LXCL.IsEqZero())
                        e.Val = row.LXCL;
                    break;
                case nameof(LxclTyjxItem.TYJX):
                    // TYJX follows the same rule as LXCL, so a zero coefficient in either column
                    // shows as blank.
                    if (!row.TYJX.IsEqZero())
                        e.Val = row.TYJX;
                    break;
                default:
                    break;
            }
        }

        private void loadItems()
        {
            // This is the same lookup as in reloadItems. Because zdgtItems calls this method after
            // reloadItems, the snapshot holds the rows before any edit.
            var dwgc = _DocumnetWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            if (dwgc == null)
                return;
            // A deep copy is needed because the grid edits the live rows in dwgc.LxclTyjxList. A
            // shallow copy would share those rows, and Cancel would then restore the edited
            // values.
            if (dwgc.LxclTyjxList != null)
                _Items = DeepCopyByReflection.Copy<ElementList<LxclTyjxItem>>(dwgc.LxclTyjxList.Items);
        }

        /// <summary>
        /// Every call appends another empty entry and another set of ZC values, so it runs once,
        /// from the constructor.
        /// </summary>
        private void zdgtItems()
        {
            // The leading empty entry lets the user clear a tag. DoSetOtherValue stores an empty
            // choice as null rather than "".
            repositoryItemComboBox1.Items.Add("");
            loadItems();

            // Each coefficient row's ZC becomes a tag option, so the choices match the rows as
            // they were when the dialog opened.
            if (_Items != null)
            {
                foreach (var item in _Items)
                {
                    repositoryItemComboBox1.Items.Add(item.ZC);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Every item is marked uncalculated first, so the recalculation below redoes all of
            // them and picks up the changed coefficients and tags.
            _DocumnetWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true).ForEachXmItems(item => item.SetCalcState(false), true, true);
            // Coefficients and tags are already in the model, so OK copies nothing and only
            // recalculates and refreshes the views.
            _DocumnetWorkspace.Calcer.CalcActiveCatalog(false);
            _DocumnetWorkspace.RefreshNodes();
            // Setting DialogResult on a form shown as a modal dialog closes it, with OK as the
            // result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            //更新数据 

            var row = _DocumnetWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);

            // The grid has already written edits into the live rows. Cancel undoes them by
            // assigning back the snapshot taken in loadItems.
            if (row != null && _Items != null)
                row.LxclTyjxList.Assign(_Items);
            // Every retagged item gets its opening value back, including null. Cancel runs no
            // recalculation, because the values return to the state they had when the dialog
            // opened.
            foreach (var pair in _Tags)
                pair.Key.LxclTyjxTag = pair.Value;

            // Closes the modal dialog with Cancel as the result.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void repositoryItemComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The FieldName of each column has to match the nameof cases in the four value handlers.
        /// colName shows ZC, colJe edits LXCL and colJz edits TYJX. On the second grid, only the
        /// LxclTyjxTag column uses repositoryItemComboBox1, which zdgtItems fills. Renaming a model
        /// property without updating the matching FieldName leaves that column blank.
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cxTreeList1 = new RaldaZa.UIControl.cxTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJz = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cxTreeList2 = new RaldaZa.UIControl.cxTreeList();
            this.colName2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colGl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJzgl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(506, 465);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cxTreeList1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(498, 439);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "材料";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cxTreeList1
            // 
            this.cxTreeList1.AllowAutoBestFitRows = false;
            this.cxTreeList1.AllowCustomDrawColumnHeader = false;
            this.cxTreeList1.AllowCustomDrawIndicatorImage = false;
            this.cxTreeList1.AllowCustomDrawIndicatorText = false;
            this.cxTreeList1.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cxTreeList1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.cxTreeList1.AppearancePrint.Row.Options.UseTextOptions = true;
            this.cxTreeList1.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cxTreeList1.BandPanelRowHeight = 18;
            this.cxTreeList1.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.cxTreeList1.ChangeEditStateOnColHeaderClick = false;
            this.cxTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colJe,
            this.colJz});
            this.cxTreeList1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cxTreeList1.CustomColorDictionary = null;
            this.cxTreeList1.CustomCursorOfColumnButton = false;
            this.cxTreeList1.CustomCursorOfRowIndicator = false;
            this.cxTreeList1.CustomDrawTreeLine = false;
            this.cxTreeList1.CustomNodeIndicator = false;
            this.cxTreeList1.DataSourcePlus = null;
            this.cxTreeList1.DecimalsColumns = null;
            this.cxTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxTreeList1.FixedColCaption = "序号";
            this.cxTreeList1.FixedNodeCellLine = true;
            this.cxTreeList1.HideButtonWhenEmptyItems = false;
            this.cxTreeList1.IndicatorWidth = 18;
            this.cxTreeList1.KeepAutoControlColumnVisible = false;
            this.cxTreeList1.LayoutName = null;
            this.cxTreeList1.Location = new System.Drawing.Point(3, 3);
            this.cxTreeList1.Name = "cxTreeList1";
            this.cxTreeList1.OnCustomDoubleClick = null;
            this.cxTreeList1.OnGetNodeValue = null;
            this.cxTreeList1.OnSetNodeValue = null;
            this.cxTreeList1.OptionsView.AutoWidth = false;
            this.cxTreeList1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.cxTreeList1.OptionsView.ShowFirstLines = false;
            this.cxTreeList1.OptionsView.ShowIndicator = false;
            this.cxTreeList1.OptionsView.ShowRoot = false;
            this.cxTreeList1.RowHeight = 30;
            this.cxTreeList1.Size = new System.Drawing.Size(492, 433);
            this.cxTreeList1.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.AppearanceCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.colName.AppearanceCell.Options.UseBackColor = true;
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "名称";
            this.colName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colName.FieldName = "ZC";
            this.colName.MaxWidth = 900;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.OptionsFilter.AllowAutoFilter = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 216;
            // 
            // colJe
            // 
            this.colJe.AppearanceCell.Options.UseTextOptions = true;
            this.colJe.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJe.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colJe.AppearanceHeader.Options.UseTextOptions = true;
            this.colJe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJe.Caption = "系数";
            this.colJe.FieldName = "LXCL";
            this.colJe.MaxWidth = 500;
            this.colJe.Name = "colJe";
            this.colJe.OptionsColumn.AllowMove = false;
            this.colJe.OptionsColumn.AllowSort = false;
            this.colJe.OptionsFilter.AllowAutoFilter = false;
            this.colJe.OptionsFilter.AllowFilter = false;
            this.colJe.Visible = true;
            this.colJe.VisibleIndex = 1;
            this.colJe.Width = 131;
            // 
            // colJz
            // 
            this.colJz.AppearanceCell.Options.UseTextOptions = true;
            this.colJz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colJz.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colJz.AppearanceHeader.Options.UseTextOptions = true;
            this.colJz.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJz.Caption = "系数";
            this.colJz.FieldName = "TYJX";
            this.colJz.Name = "colJz";
            this.colJz.Visible = true;
            this.colJz.VisibleIndex = 2;
            this.colJz.Width = 124;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cxTreeList2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(484, 439);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "其他";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cxTreeList2
            // 
            this.cxTreeList2.AllowAutoBestFitRows = false;
            this.cxTreeList2.AllowCustomDrawColumnHeader = false;
            this.cxTreeList2.AllowCustomDrawIndicatorImage = false;
            this.cxTreeList2.AllowCustomDrawIndicatorText = false;
            this.cxTreeList2.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cxTreeList2.Appearance.FocusedCell.Options.UseBackColor = true;
            this.cxTreeList2.AppearancePrint.Row.Options.UseTextOptions = true;
            this.cxTreeList2.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cxTreeList2.BandPanelRowHeight = 18;
            this.cxTreeList2.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.cxTreeList2.ChangeEditStateOnColHeaderClick = false;
            this.cxTreeList2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName2,
            this.colTag,
            this.colGl,
            this.colJzgl});
            this.cxTreeList2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cxTreeList2.CustomColorDictionary = null;
            this.cxTreeList2.CustomCursorOfColumnButton = false;
            this.cxTreeList2.CustomCursorOfRowIndicator = false;
            this.cxTreeList2.CustomDrawTreeLine = false;
            this.cxTreeList2.CustomNodeIndicator = false;
            this.cxTreeList2.DataSourcePlus = null;
            this.cxTreeList2.DecimalsColumns = null;
            this.cxTreeList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxTreeList2.FixedColCaption = "序号";
            this.cxTreeList2.FixedNodeCellLine = true;
            this.cxTreeList2.HideButtonWhenEmptyItems = false;
            this.cxTreeList2.IndicatorWidth = 18;
            this.cxTreeList2.KeepAutoControlColumnVisible = false;
            this.cxTreeList2.LayoutName = null;
            this.cxTreeList2.Location = new System.Drawing.Point(3, 3);
            this.cxTreeList2.Name = "cxTreeList2";
            this.cxTreeList2.OnCustomDoubleClick = null;
            this.cxTreeList2.OnGetNodeValue = null;
            this.cxTreeList2.OnSetNodeValue = null;
            this.cxTreeList2.OptionsView.AutoWidth = false;
            this.cxTreeList2.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.cxTreeList2.OptionsView.ShowFirstLines = false;
            this.cxTreeList2.OptionsView.ShowIndicator = false;
            this.cxTreeList2.OptionsView.ShowRoot = false;
            this.cxTreeList2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.cxTreeList2.RowHeight = 30;
            this.cxTreeList2.Size = new System.Drawing.Size(478, 433);
            this.cxTreeList2.TabIndex = 2;
            // 
            // colName2
            // 
            this.colName2.AppearanceCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.colName2.AppearanceCell.Options.UseBackColor = true;
            this.colName2.AppearanceCell.Options.UseTextOptions = true;
            this.colName2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colName2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colName2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colName2.AppearanceHeader.Options.UseTextOptions = true;
            this.colName2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName2.Caption = "编号\\名称";
            this.colName2.FieldName = "SpecialtyName";
            this.colName2.MaxWidth = 900;
            this.colName2.Name = "colName2";
            this.colName2.OptionsColumn.AllowEdit = false;
            this.colName2.OptionsColumn.AllowMove = false;
            this.colName2.OptionsColumn.AllowSort = false;
            this.colName2.OptionsFilter.AllowAutoFilter = false;
            this.colName2.OptionsFilter.AllowFilter = false;
            this.colName2.Visible = true;
            this.colName2.VisibleIndex = 0;
            this.colName2.Width = 79;
            // 
            // colTag
            // 
            this.colTag.AppearanceCell.Options.UseTextOptions = true;
            this.colTag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTag.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colTag.AppearanceHeader.Options.UseTextOptions = true;
            this.colTag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTag.Caption = "类型";
            this.colTag.FieldName = "Kind";
            this.colTag.MaxWidth = 500;
            this.colTag.Name = "colTag";
            this.colTag.OptionsColumn.AllowMove = false;
            this.colTag.OptionsColumn.AllowSort = false;
            this.colTag.OptionsFilter.AllowAutoFilter = false;
            this.colTag.OptionsFilter.AllowFilter = false;
            this.colTag.Visible = true;
            this.colTag.VisibleIndex = 1;
            this.colTag.Width = 81;
            // 
            // colGl
            // 
            this.colGl.AppearanceCell.Options.UseTextOptions = true;
            this.colGl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colGl.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colGl.AppearanceHeader.Options.UseTextOptions = true;
            this.colGl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGl.Caption = "名称";
            this.colGl.FieldName = "Name";
            this.colGl.Name = "colGl";
            this.colGl.Visible = true;
            this.colGl.VisibleIndex = 2;
            this.colGl.Width = 171;
            // 
            // colJzgl
            // 
            this.colJzgl.AppearanceCell.Options.UseTextOptions = true;
            this.colJzgl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colJzgl.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colJzgl.AppearanceHeader.Options.UseTextOptions = true;
            this.colJzgl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJzgl.Caption = "台班取费标识";
            this.colJzgl.ColumnEdit = this.repositoryItemComboBox1;
            this.colJzgl.FieldName = "LxclTyjxTag";
            this.colJzgl.Name = "colJzgl";
            this.colJzgl.Visible = true;
            this.colJzgl.VisibleIndex = 3;
            this.colJzgl.Width = 141;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBox1_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(323, 498);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(425, 498);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // 零星材料_通用机械窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 533);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.Name = "零星材料_通用机械窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "零星_通用机械取费";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
