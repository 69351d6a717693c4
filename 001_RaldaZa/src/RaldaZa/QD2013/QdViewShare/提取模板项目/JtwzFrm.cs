/*
 * A modal picker dialog that shows the catalog tree under the active catalog's Dwgc ancestor and
 * lets the user choose one item from it. The constructor stores the mode and a preset code,
 * attaches the cell-value handlers and builds the tree with LoadTree. Cells are not bound to data:
 * TlMain_OnGetNodeValue computes each one from the node's tagged object. Ticking a cell or
 * double-clicking a row records the choice in _checked and _checkedNode and clears _jtwzBh.
 * BtnOk_Click turns that choice into SelectedXmItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>
    /// Callers read SelectedXmItem after the dialog closes with OK, because only BtnOk_Click
    /// assigns it.
    /// </summary>
    public class JtwzFrm : Form
    {
        /// <summary>
        /// Supplies the document whose GcInfo.JJLX gates item rows, and the active catalog that
        /// LoadTree climbs from to find the root.
        /// </summary>
        private IDocumentWorkspace _workspace;
        /// <summary>
        /// Mode 1 lists CsItems and mode 2 lists XmItems. Any other value still builds every
        /// catalog row but adds no item rows.
        /// </summary>
        private int _mode;
        /// <summary>
        /// Holds the preset code until the user's first pick sets it to null. After that it is
        /// never restored.
        /// </summary>
        private string _jtwzBh;
        private bool _checked;
        private TreeListNode _checkedNode;
        /// <summary>
        /// Stays null unless OK is pressed while a ticked item node is recorded.
        /// </summary>
        public XmItem SelectedXmItem;
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// cbxTqwzSelectedIndex sets which items are listed (1 for CsItems, 2 for XmItems); jtwzBh
        /// is the code of the item shown as ticked at first.
        /// </summary>
        public JtwzFrm(IDocumentWorkspace workspace, int cbxTqwzSelectedIndex, string jtwzBh)
        {
            // Must run first: it creates tlMain and txtFilter, which LoadTree uses, and it sets
            // tlMain.OnGetNodeValue to null, which would drop handlers attached before it.
            InitializeComponent();

            _workspace = workspace;
            _mode = cbxTqwzSelectedIndex;
            _jtwzBh = jtwzBh;

            // The handlers must be attached before LoadTree so the first build can already read
            // cell values through them.
            tlMain.OnGetNodeValue += TlMain_OnGetNodeValue;
            tlMain.OnSetNodeValue += TlMain_OnSetNodeValue;

            LoadTree();
        }

        /// <summary>
        /// Rebuilds the whole tree from the workspace using the current filter text. The root's own
        /// items are not checked against JJLX, unlike those of leaf catalogs.
        /// </summary>
        private void LoadTree()
        {
            // The delegate is declared as null before it is assigned so that the lambda body can
            // refer to itself for the recursive walk.
            Action<GcCatalog, TreeListNode> action = null;
            // Clearing first lets a search or Show All rebuild the tree without piling new nodes
            // on top of the old ones.
            tlMain.Nodes.Clear();
            action = delegate (GcCatalog catalog, TreeListNode node)
            {
                foreach (GcCatalog child in catalog.GetCatalogs())
                {
                    // In mode 1 only Dwgc catalogs are listed; other child catalogs and their
                    // whole subtrees are skipped.
                    if (_mode == 1 && !(child is Dwgc))
                        continue;
                    // A catalog with children becomes a branch and is walked recursively; items
                    // are hung only under leaf catalogs.
                    if (child.GetCatalogs().Count > 0)
                    {
                        TreeListNode childNode = tlMain.AppendObject(node, child);
                        action(child, childNode);
                        continue;
                    }

                    TreeListNode leafNode = tlMain.AppendObject(node, child);
                    // Leaf catalogs still get a node, but their items are added only when the
                    // document's JJLX matches this value.
                    if (_workspace.Document.GcInfo.JJLX != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229946))
                        continue;

                    if (_mode == 1)
                    {
                        if (child.CsItems != null)
                        {
                            child.CsItems.ForEach(p =>
                            {
                                // An empty filter matches every item, because Contains with an
                                // empty string is always true.
                                if (p.BH.Contains(txtFilter.Text) || p.MC.Contains(txtFilter.Text))
                                    tlMain.AppendObject(leafNode, p);
                            });
                        }
                    }
                    else if (_mode == 2)
                    {
                        // XmItems is used without a null check, unlike CsItems in mode 1.
                        child.XmItems.ForEach(p =>
                        {
                            // Matching is an ordinal, case-sensitive substring test on BH or MC.
                            // For example, filter "02" keeps an item whose BH is "0102", whatever
                            // its MC.
                            if (p.BH.Contains(txtFilter.Text) || p.MC.Contains(txtFilter.Text))
                                tlMain.AppendObject(leafNode, p);
                        });
                    }
                }
            };

            // The tree is rooted at the Dwgc above the active catalog; if there is none, the tree
            // stays empty.
            var gclb = _workspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            if (gclb == null)
                return;

            // The Dwgc itself becomes the single top-level node, since it has no parent node.
            TreeListNode dwgcNode = tlMain.AppendObject(null, gclb);
            action(gclb, dwgcNode);

            // In mode 1 the root's own CsItems are added after its child catalogs, so they appear
            // below them.
            if (_mode == 1 && gclb.CsItems != null)
            {
                gclb.CsItems.ForEach(p =>
                {
                    if (p.BH.Contains(txtFilter.Text) || p.MC.Contains(txtFilter.Text))
                        tlMain.AppendObject(dwgcNode, p);
                });
            }

            // Expanding everything makes filtered matches deep in the tree visible without clicks.
            tlMain.ExpandAll();
        }

        /// <summary>
        /// Reacts only to edits of XmItem rows in the check column. All other cells are ignored.
        /// </summary>
        private void TlMain_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.NodeTagAs<XmItem>() == null)
                return;
            if (e.Column.FieldName != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364240))
                return;
            // An empty value would not parse as a boolean, so it leaves the current choice as it
            // is.
            if (string.IsNullOrEmpty(e.Val.ToString()))
                return;
            // Clearing the preset code hands the check column over to the user's choice, so the
            // preset item no longer shows as ticked.
            _jtwzBh = null;
            _checked = e.Val.ToString().ToBoolean();
            // The edited row is taken to be the focused node, which OnGetNodeValue later compares
            // against.
            _checkedNode = tlMain.FocusedNode;
        }

        /// <summary>
        /// Supplies every displayed cell, because nodes carry model objects rather than bound
        /// fields. Columns are recognised by the FieldName values assigned in InitializeComponent.
        /// </summary>
        private void TlMain_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var column = e.Column;
            if (e.Node == null || e.Node.Tag == null || column == null)
                return;
            if (string.IsNullOrEmpty(column.FieldName))
                return;

            var catalog = e.NodeTagAs<GcCatalog>();
            var p = e.NodeTagAs<XmItem>();
            var fieldName = column.FieldName;

            // The code column shows a catalog's Bm or an item's BH.
            if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598))
            {
                if (catalog != null)
                    e.Val = catalog.Bm;
                else if (p != null)
                    e.Val = p.BH;
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190702))
            {
                // The type column shows one fixed text for catalog rows and another for item rows.
                if (catalog != null)
                    e.Val = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364252);
                else if (p != null)
                    e.Val = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270202);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502))
            {
                // The name column shows a catalog's Name or an item's MC.
                if (catalog != null)
                    e.Val = catalog.Name;
                else if (p != null)
                    e.Val = p.MC;
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364240))
            {
                // The node the user ticked or double-clicked shows its own state; this wins only
                // once _jtwzBh has been cleared by a user action.
                if (p != null && _checkedNode == e.Node && _jtwzBh == null)
                {
                    // Example: preset code "A1" ticks row A1. Once the user ticks row B2, only B2
                    // returns here, and A1 falls through to the null-code return, so at most one
                    // row shows ticked.
                    e.Val = _checked;
                    return;
                }
                // Until the user picks something, the item whose BH equals the code passed in
                // starts out ticked; after a pick, _jtwzBh is null and this match stops.
                if (_jtwzBh == null || p == null)
                    return;
                if (p.BH != _jtwzBh)
                    return;
                e.Val = true;
            }
        }

        /// <summary>
        /// Attached to both trees. It picks the editor for each cell of the check column
        /// separately.
        /// </summary>
        private void TlMain_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364240))
                return;
            var item = e.Node.DataAs<XmItem>();
            // Catalog rows and IsGsxj items get a memo editor in the check column, so no checkbox
            // is offered there.
            if (item == null || item.IsGsxj())
                e.RepositoryItem = memoEdit;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Without a pick SelectedXmItem stays null, yet the dialog still returns OK.
            if (_checked && _checkedNode != null)
                SelectedXmItem = _checkedNode.DataAs<XmItem>();
            // Setting DialogResult closes a dialog shown with ShowDialog and passes the result to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// CloseEditor ends the in-place check edit so its value is posted. Refresh then redraws
        /// the rows through the value handler.
        /// </summary>
        private void ChkSelect1_CheckedChanged(object sender, EventArgs e)
        {
            tlMain.CloseEditor();
            tlMain.Refresh();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Only the rows are rebuilt. _checked, _checkedNode and _jtwzBh keep their values
            // across the rebuild.
            LoadTree();
        }

        private void BtnShowAll_Click(object sender, EventArgs e)
        {
            // A null Text reads back as empty, so the rebuild lists every item.
            txtFilter.Text = null;
            LoadTree();
        }

        private void TlMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a catalog row does nothing; only item rows can be chosen.
            if (tlMain.FocusedNode.DataAs<XmItem>() == null)
                return;
            // A double-click behaves like ticking the row: it ends preset mode and records this
            // row as the checked one.
            _jtwzBh = null;
            _checked = true;
            _checkedNode = tlMain.FocusedNode;
            // Closing the editor and refreshing makes the grid fetch the check values again, so
            // the new pick shows at once.
            tlMain.CloseEditor();
            tlMain.Refresh();
            tlMain.Refresh();
        }

        /// <summary>
        /// Same sequence as ChkSelect1_CheckedChanged, but for the visible tree's checkbox editor.
        /// </summary>
        private void ChkSelect_CheckedChanged(object sender, EventArgs e)
        {
            tlMain.CloseEditor();
            tlMain.Refresh();
        }

        /// <summary>
        /// Standard form disposal. Disposing the form also disposes the child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds two trees with the same four column field names. tlMain sits in pnlTree and is
        /// the one the constructor wires up. tlMain1 is created hidden, at a negative x, with a
        /// radio-group check editor, and shares the CustomNodeCellEdit and DoubleClick handlers.
        /// </summary>
        private void InitializeComponent()
        {
            FilterCondition filterCondition1 = new FilterCondition();
            lblFilter = new Label();
            txtFilter = new TextBox();
            btnSearch = new Button();
            btnShowAll = new Button();
            pnlTree = new Panel();
            tlMain = new cxTreeList();
            colCode = new TreeListColumn();
            colType = new TreeListColumn();
            colName = new TreeListColumn();
            colCheck = new TreeListColumn();
            chkSelect = new RepositoryItemCheckEdit();
            memoEdit = new RepositoryItemMemoEdit();
            tlMain1 = new cxTreeList();
            colCode1 = new TreeListColumn();
            colType1 = new TreeListColumn();
            colName1 = new TreeListColumn();
            colCheck1 = new TreeListColumn();
            chkSelect1 = new RepositoryItemCheckEdit();
            btnOk = new Button();
            btnCancel = new Button();
            pnlTree.SuspendLayout();
            ((ISupportInitialize) tlMain).BeginInit();
            ((ISupportInitialize) chkSelect).BeginInit();
            ((ISupportInitialize) memoEdit).BeginInit();
            ((ISupportInitialize) tlMain1).BeginInit();
            ((ISupportInitialize) chkSelect1).BeginInit();
            SuspendLayout();
            // 
            // lblFilter
            // 
            lblFilter.AutoSize = true;
            lblFilter.Location = new Point(12, 13);
            lblFilter.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139584);
            lblFilter.Size = new Size(53, 12);
            lblFilter.TabIndex = 0;
            lblFilter.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364258);
            // 
            // txtFilter
            // 
            txtFilter.Location = new Point(63, 7);
            txtFilter.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364270);
            txtFilter.Size = new Size(167, 21);
            txtFilter.TabIndex = 1;
            // 
            // btnSearch
            // 
            btnSearch.Location = new Point(248, 5);
            btnSearch.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364286);
            btnSearch.Size = new Size(75, 23);
            btnSearch.TabIndex = 2;
            btnSearch.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364310);
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += BtnSearch_Click;
            // 
            // btnShowAll
            // 
            btnShowAll.Location = new Point(340, 5);
            btnShowAll.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364318);
            btnShowAll.Size = new Size(75, 23);
            btnShowAll.TabIndex = 3;
            btnShowAll.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364354);
            btnShowAll.UseVisualStyleBackColor = true;
            btnShowAll.Click += BtnShowAll_Click;
            // 
            // pnlTree
            // 
            pnlTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlTree.Controls.Add(tlMain);
            pnlTree.Location = new Point(14, 44);
            pnlTree.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
            pnlTree.Size = new Size(594, 275);
            pnlTree.TabIndex = 4;
            // 
            // tlMain
            // 
            tlMain.AllowAutoBestFitRows = true;
            tlMain.AllowCustomDrawColumnHeader = false;
            tlMain.AllowCustomDrawIndicatorImage = false;
            tlMain.AllowCustomDrawIndicatorText = true;
            tlMain.Appearance.BandPanel.Options.UseTextOptions = true;
            tlMain.Appearance.BandPanel.TextOptions.HAlignment = HorzAlignment.Center;
            tlMain.Appearance.BandPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            tlMain.Appearance.EvenRow.BackColor = Color.Linen;
            tlMain.Appearance.EvenRow.Options.UseBackColor = true;
            tlMain.Appearance.FixedLine.Options.UseFont = true;
            tlMain.Appearance.FixedLine.Options.UseTextOptions = true;
            tlMain.Appearance.FocusedRow.BackColor = Color.FromArgb(217, 233, 252);
            tlMain.Appearance.FocusedRow.ForeColor = Color.Black;
            tlMain.Appearance.FocusedRow.Options.UseBackColor = true;
            tlMain.Appearance.FocusedRow.Options.UseForeColor = true;
            tlMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            tlMain.Appearance.HideSelectionRow.BackColor = Color.FromArgb(217, 233, 252);
            tlMain.Appearance.HideSelectionRow.ForeColor = Color.Black;
            tlMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            tlMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            tlMain.Appearance.HorzLine.BackColor = Color.Silver;
            tlMain.Appearance.HorzLine.Options.UseBackColor = true;
            tlMain.Appearance.SelectedRow.BackColor = Color.FromArgb(217, 233, 252);
            tlMain.Appearance.SelectedRow.ForeColor = Color.Black;
            tlMain.Appearance.SelectedRow.Options.UseBackColor = true;
            tlMain.Appearance.SelectedRow.Options.UseForeColor = true;
            tlMain.Appearance.VertLine.BackColor = Color.Silver;
            tlMain.Appearance.VertLine.Options.UseBackColor = true;
            tlMain.BandPanelRowHeight = 30;
            tlMain.CellState = TreeCellState.tcsBrowse;
            tlMain.ChangeEditStateOnColHeaderClick = true;
            tlMain.Columns.AddRange(new TreeListColumn[] {colCode, colType, colName, colCheck});
            tlMain.Cursor = Cursors.Default;
            tlMain.CustomColorDictionary = null;
            tlMain.CustomCursorOfColumnButton = true;
            tlMain.CustomCursorOfRowIndicator = true;
            tlMain.CustomDrawTreeLine = true;
            tlMain.CustomizationFormBounds = new Rectangle(877, 48, 220, 266);
            tlMain.CustomNodeIndicator = true;
            tlMain.DataSourcePlus = null;
            tlMain.DecimalsColumns = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(344752);
            tlMain.Dock = DockStyle.Fill;
            filterCondition1.Condition = FilterConditionEnum.NotEqual;
            filterCondition1.Value1 = true;
            tlMain.FilterConditions.AddRange(new FilterCondition[] {filterCondition1});
            tlMain.FixedColCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026);
            tlMain.FixedNodeCellLine = true;
            tlMain.HideButtonWhenEmptyItems = false;
            tlMain.IndicatorWidth = 43;
            tlMain.KeepAutoControlColumnVisible = false;
            tlMain.LayoutName = "";
            tlMain.Location = new Point(0, 0);
            tlMain.LookAndFeel.SkinName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245206);
            tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            tlMain.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364366);
            tlMain.OnCustomDoubleClick = null;
            tlMain.OnGetNodeValue = null;
            tlMain.OnSetNodeValue = null;
            tlMain.OptionsBehavior.AutoNodeHeight = false;
            tlMain.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            tlMain.OptionsBehavior.PopulateServiceColumns = true;
            tlMain.OptionsBehavior.ResizeNodes = false;
            tlMain.OptionsCustomization.AllowBandMoving = false;
            tlMain.OptionsCustomization.AllowColumnMoving = false;
            tlMain.OptionsMenu.EnableColumnMenu = false;
            tlMain.OptionsMenu.EnableFooterMenu = false;
            tlMain.OptionsMenu.ShowAutoFilterRowItem = false;
            tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlMain.OptionsSelection.UseIndicatorForSelection = true;
            tlMain.OptionsView.AutoWidth = false;
            tlMain.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            tlMain.OptionsView.ShowFirstLines = false;
            tlMain.RepositoryItems.AddRange(new RepositoryItem[] {chkSelect, memoEdit});
            tlMain.RowHeight = 18;
            tlMain.Size = new Size(594, 275);
            tlMain.TabIndex = 33;
            tlMain.TreeLineStyle = LineStyle.Percent50;
            tlMain.CustomNodeCellEdit += TlMain_CustomNodeCellEdit;
            tlMain.DoubleClick += TlMain_DoubleClick;
            // 
            // colCode
            // 
            colCode.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237572);
            colCode.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598);
            colCode.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323550);
            colCode.OptionsColumn.AllowEdit = false;
            colCode.OptionsColumn.AllowSort = false;
            colCode.OptionsFilter.AllowAutoFilter = false;
            colCode.OptionsFilter.AllowFilter = false;
            colCode.Visible = true;
            colCode.VisibleIndex = 0;
            colCode.Width = 170;
            // 
            // colType
            // 
            colType.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295860);
            colType.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190702);
            colType.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323474);
            colType.OptionsColumn.AllowEdit = false;
            colType.OptionsFilter.AllowAutoFilter = false;
            colType.OptionsFilter.AllowFilter = false;
            colType.Visible = true;
            colType.VisibleIndex = 1;
            // 
            // colName
            // 
            colName.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164);
            colName.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502);
            colName.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323370);
            colName.OptionsColumn.AllowEdit = false;
            colName.OptionsColumn.AllowSort = false;
            colName.OptionsFilter.AllowAutoFilter = false;
            colName.OptionsFilter.AllowFilter = false;
            colName.Visible = true;
            colName.VisibleIndex = 2;
            colName.Width = 122;
            // 
            // colCheck
            // 
            colCheck.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364382);
            colCheck.ColumnEdit = chkSelect;
            colCheck.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364240);
            colCheck.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323640);
            colCheck.OptionsColumn.AllowSort = false;
            colCheck.OptionsFilter.AllowAutoFilter = false;
            colCheck.OptionsFilter.AllowFilter = false;
            colCheck.Visible = true;
            colCheck.VisibleIndex = 3;
            colCheck.Width = 85;
            // 
            // chkSelect
            // 
            chkSelect.AutoHeight = false;
            chkSelect.CheckStyle = (CheckStyles)(-1);
            chkSelect.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(345440);
            chkSelect.CheckedChanged += ChkSelect_CheckedChanged;
            // 
            // memoEdit
            // 
            memoEdit.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364394);
            // 
            // tlMain1
            // 
            tlMain1.AllowAutoBestFitRows = true;
            tlMain1.AllowCustomDrawColumnHeader = false;
            tlMain1.AllowCustomDrawIndicatorImage = false;
            tlMain1.AllowCustomDrawIndicatorText = true;
            tlMain1.Appearance.FocusedCell.BackColor = Color.PaleTurquoise;
            tlMain1.Appearance.FocusedCell.Options.UseBackColor = true;
            tlMain1.AppearancePrint.Row.Options.UseTextOptions = true;
            tlMain1.AppearancePrint.Row.TextOptions.WordWrap = WordWrap.NoWrap;
            tlMain1.BandPanelRowHeight = 18;
            tlMain1.CellState = TreeCellState.tcsBrowse;
            tlMain1.ChangeEditStateOnColHeaderClick = false;
            tlMain1.Columns.AddRange(new TreeListColumn[] {colCode1, colType1, colName1, colCheck1});
            tlMain1.Cursor = Cursors.Default;
            tlMain1.CustomColorDictionary = null;
            tlMain1.CustomCursorOfColumnButton = true;
            tlMain1.CustomCursorOfRowIndicator = true;
            tlMain1.CustomDrawTreeLine = true;
            tlMain1.CustomNodeIndicator = true;
            tlMain1.DataSourcePlus = null;
            tlMain1.DecimalsColumns = null;
            tlMain1.FixedColCaption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026);
            tlMain1.FixedNodeCellLine = true;
            tlMain1.HideButtonWhenEmptyItems = false;
            tlMain1.IndicatorWidth = 18;
            tlMain1.KeepAutoControlColumnVisible = false;
            tlMain1.LayoutName = null;
            tlMain1.Location = new Point(-79, 325);
            tlMain1.LookAndFeel.SkinName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245206);
            tlMain1.LookAndFeel.UseDefaultLookAndFeel = false;
            tlMain1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364410);
            tlMain1.OnCustomDoubleClick = null;
            tlMain1.OnGetNodeValue = null;
            tlMain1.OnSetNodeValue = null;
            tlMain1.OptionsBehavior.AllowExpandOnDblClick = false;
            tlMain1.OptionsBehavior.AutoNodeHeight = false;
            tlMain1.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            tlMain1.OptionsBehavior.PopulateServiceColumns = true;
            tlMain1.OptionsBehavior.ResizeNodes = false;
            tlMain1.OptionsBehavior.ShowToolTips = false;
            tlMain1.OptionsCustomization.AllowBandMoving = false;
            tlMain1.OptionsCustomization.AllowColumnMoving = false;
            tlMain1.OptionsMenu.EnableColumnMenu = false;
            tlMain1.OptionsMenu.EnableFooterMenu = false;
            tlMain1.OptionsMenu.ShowAutoFilterRowItem = false;
            tlMain1.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlMain1.OptionsSelection.KeepSelectedOnClick = false;
            tlMain1.OptionsSelection.UseIndicatorForSelection = true;
            tlMain1.OptionsView.AutoWidth = false;
            tlMain1.OptionsView.ShowFirstLines = false;
            tlMain1.OptionsView.ShowIndicator = false;
            tlMain1.RepositoryItems.AddRange(new RepositoryItem[] {chkSelect1});
            tlMain1.RowHeight = 26;
            tlMain1.Size = new Size(510, 189);
            tlMain1.TabIndex = 1;
            tlMain1.TreeLineStyle = LineStyle.Percent50;
            tlMain1.Visible = false;
            tlMain1.CustomNodeCellEdit += TlMain_CustomNodeCellEdit;
            tlMain1.DoubleClick += TlMain_DoubleClick;
            // 
            // colCode1
            // 
            colCode1.AppearanceCell.Options.UseTextOptions = true;
            colCode1.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            colCode1.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            colCode1.AppearanceHeader.Options.UseTextOptions = true;
            colCode1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colCode1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237572);
            colCode1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598);
            colCode1.MaxWidth = 900;
            colCode1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245296);
            colCode1.OptionsColumn.AllowEdit = false;
            colCode1.OptionsColumn.AllowMove = false;
            colCode1.OptionsColumn.AllowSort = false;
            colCode1.OptionsFilter.AllowAutoFilter = false;
            colCode1.OptionsFilter.AllowFilter = false;
            colCode1.Visible = true;
            colCode1.VisibleIndex = 0;
            colCode1.Width = 222;
            // 
            // colType1
            // 
            colType1.AppearanceCell.Options.UseTextOptions = true;
            colType1.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            colType1.AppearanceHeader.Options.UseTextOptions = true;
            colType1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colType1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295860);
            colType1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190702);
            colType1.MaxWidth = 500;
            colType1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245372);
            colType1.OptionsColumn.AllowEdit = false;
            colType1.OptionsColumn.AllowMove = false;
            colType1.OptionsColumn.AllowSort = false;
            colType1.OptionsFilter.AllowAutoFilter = false;
            colType1.OptionsFilter.AllowFilter = false;
            colType1.Visible = true;
            colType1.VisibleIndex = 1;
            colType1.Width = 82;
            // 
            // colName1
            // 
            colName1.AppearanceCell.Options.UseTextOptions = true;
            colName1.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            colName1.AppearanceHeader.Options.UseTextOptions = true;
            colName1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colName1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164);
            colName1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502);
            colName1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245832);
            colName1.OptionsColumn.AllowMove = false;
            colName1.OptionsColumn.AllowSort = false;
            colName1.OptionsFilter.AllowAutoFilter = false;
            colName1.OptionsFilter.AllowFilter = false;
            colName1.Visible = true;
            colName1.VisibleIndex = 2;
            colName1.Width = 125;
            // 
            // colCheck1
            // 
            colCheck1.AppearanceCell.Options.UseTextOptions = true;
            colCheck1.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            colCheck1.AppearanceHeader.Options.UseTextOptions = true;
            colCheck1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colCheck1.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364382);
            colCheck1.FieldName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364240);
            colCheck1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246024);
            colCheck1.OptionsColumn.AllowMove = false;
            colCheck1.OptionsColumn.AllowSort = false;
            colCheck1.OptionsFilter.AllowAutoFilter = false;
            colCheck1.OptionsFilter.AllowFilter = false;
            colCheck1.Visible = true;
            colCheck1.VisibleIndex = 3;
            // 
            // chkSelect1
            // 
            chkSelect1.AutoHeight = false;
            chkSelect1.CheckStyle = (CheckStyles)(-1);
            chkSelect1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364428);
            chkSelect1.RadioGroupIndex = 1;
            chkSelect1.CheckedChanged += ChkSelect1_CheckedChanged;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(437, 336);
            btnOk.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139680);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 5;
            btnOk.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139694);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += BtnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(533, 336);
            btnCancel.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139650);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139672);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // JtwzFrm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 375);
            Controls.Add(tlMain1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(pnlTree);
            Controls.Add(btnShowAll);
            Controls.Add(btnSearch);
            Controls.Add(txtFilter);
            Controls.Add(lblFilter);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364448);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(364466);
            pnlTree.ResumeLayout(false);
            ((ISupportInitialize) tlMain).EndInit();
            ((ISupportInitialize) chkSelect).EndInit();
            ((ISupportInitialize) memoEdit).EndInit();
            ((ISupportInitialize) tlMain1).EndInit();
            ((ISupportInitialize) chkSelect1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblFilter;
        private TextBox txtFilter;
        private Button btnSearch;
        private Button btnShowAll;
        private Panel pnlTree;
        private TreeListColumn colCode1;
        private TreeListColumn colType1;
        private TreeListColumn colName1;
        private TreeListColumn colCheck1;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Public and created hidden. The constructor attaches no value handlers to it.
        /// </summary>
        public cxTreeList tlMain1;
        private RepositoryItemCheckEdit chkSelect1;
        /// <summary>
        /// The visible tree that LoadTree fills and that the value handlers read and write.
        /// </summary>
        public cxTreeList tlMain;
        private RepositoryItemCheckEdit chkSelect;
        private TreeListColumn colCode;
        private TreeListColumn colType;
        private TreeListColumn colName;
        private TreeListColumn colCheck;
        /// <summary>
        /// Given per cell by TlMain_CustomNodeCellEdit in place of chkSelect.
        /// </summary>
        private RepositoryItemMemoEdit memoEdit;
    }
}
