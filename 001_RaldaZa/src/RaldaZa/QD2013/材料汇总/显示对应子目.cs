/*
 * Shows which work items use one material summary item and how much of the material each uses,
 * grouped by unit project and parent item with rolled-up totals. A side tree lists the unit
 * projects found under the workspace's active catalog, and selecting one rebuilds the right-hand
 * tree list filtered to that unit project. Callers set DocumentWorkspace and SelectItem before
 * calling Init, because Init reads the active catalog and builds the list from SelectItem's
 * records. The form is shared through GetInstance until it closes. Double-clicking a row asks the
 * workspace to focus the matching work item or summary entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// The left panel holds the unit project tree tv and the right panel holds the cxTreeList;
    /// every list row is a Dyzm object appended as the node's tag.
    /// </summary>
    public class 显示对应子目 : Form
    {
        /// <summary>
        /// Init reads ActiveCatalog from it, and double-click navigation goes through it; a null
        /// workspace only disables navigation.
        /// </summary>
        private IDocumentWorkspace _DocumentWorkspace;
        private GcCatalog _HzCatalog;
        /// <summary>
        /// Supplies the material name, unit and HLRecList that the list is built from; when it is
        /// null, the list is cleared and left empty.
        /// </summary>
        private ClHzItem _SelectItem;
        /// <summary>
        /// Holds the single instance handed out by GetInstance.
        /// </summary>
        private static 显示对应子目 s_显示对应子目;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tv;
        public RaldaZa.UIControl.cxTreeList treeListHzclXgde;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dcqid;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bt_num;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dw;
        private DevExpress.XtraTreeList.Columns.TreeListColumn gcl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn fbfx;
        private DevExpress.XtraTreeList.Columns.TreeListColumn value;

        public IDocumentWorkspace DocumentWorkspace
        {
            get { return _DocumentWorkspace; }
            set { _DocumentWorkspace = value; }
        }

        public GcCatalog HzCatalog
        {
            get { return _HzCatalog; }
            set { _HzCatalog = value; }
        }

        public ClHzItem SelectItem
        {
            get { return _SelectItem; }
            set { _SelectItem = value; }
        }

        public 显示对应子目()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // The direct cast needs the active catalog to be a GcCatalog or null; any other type
            // throws InvalidCastException.
            this.BandTree((GcCatalog)this.DocumentWorkspace.ActiveCatalog, tv, true);
            // Selects the first unit project node when one exists.
            // Selecting it raises AfterSelect, which already filters the list; the call below then
            // rebuilds it unfiltered.
            if (tv.Nodes.Count > 0)
                tv.SelectedNode = tv.Nodes[0];
            tv.Focus();
            this.对应子目_Changed("");
        }
        /// <summary>
        /// Clears tv and its tags, then adds one flat node per unit project. A null tv returns
        /// without doing anything, and a null catalog leaves the tree empty.
        /// </summary>
        public void BandTree(GcCatalog catalogData, TreeView tv, bool isLocateNode = true)
        {
            if (tv == null)
            {
                return;
            }
            try
            {
                tv.BeginUpdate();
                tv.ClearNodeAndTags();
                if (catalogData != null)
                {
                    // The delegate is declared first and assigned afterwards so that the lambda
                    // can call itself for nested Dxgc catalogs.
                    Action<GcCatalog> action = null;
                    string path = "";
                    // Recurses through Dxgc catalogs and adds one flat node per Dwgc found; other
                    // catalog types and anything below a Dwgc are not visited.
                    action = ca =>
                    {
                        foreach (GcCatalog child in ca.GetCatalogs())
                        {
                            if (child is Dxgc)
                            {
                                action(child);
                            }
                            else if (child is Dwgc)
                            {
                                // The node text joins the direct parent's name and the unit
                                // project's name, for example parent "A" and unit project "B" give
                                // "A:B"; tv_AfterSelect depends on this format. The Tag keeps the
                                // Dwgc itself.
                                path = ca.Name + ":" + child.Name;
                                TreeNode node = new TreeNode() { Tag = child, Text = path };
                                tv.Nodes.Add(node);
                                path = "";
                            }
                        }
                    };
                    action(catalogData);
                }
            }
            finally
            {
                // Runs even when GetCatalogs throws, so EndUpdate always pairs with BeginUpdate
                // and the tree is not left frozen.
                tv.ExpandAll();
                tv.EndUpdate();
            }
        }

        /// <summary>
        /// One shared window; FormClosed clears the field so the next call creates a fresh form.
        /// </summary>
        public static 显示对应子目 GetInstance()
        {
            if (s_显示对应子目 == null)
            {
                s_显示对应子目 = new 显示对应子目();
            }
            return s_显示对应子目;
        }
        /// <summary>
        /// Rebuilds the whole list from SelectItem on each call. An empty dwName lists every unit
        /// project, and any other value lists only the unit project with that name. It is called
        /// from Init and from tv_AfterSelect.
        /// </summary>
        private void 对应子目_Changed(string dwName = "")
        {
            #region Tag

            // BeginUnboundLoad/EndUnboundLoad wrap the rebuild so the list redraws once; the
            // finally block keeps them paired even on the early return when SelectItem is null.
            treeListHzclXgde.BeginUnboundLoad();
            try
            {
                treeListHzclXgde.ClearNodeTags();
                treeListHzclXgde.ClearNodes();
                if (SelectItem == null)
                {

                    return;
                }


                // Grand total for the material across the shown unit projects, filled in by
                // action2.
                double sl = 0;

                // The material row is appended first, so it is always the top row; its SL starts
                // at 0 and is written back after all blocks are summed.
                var dyzm = new Dyzm()
                   {
                       MC = SelectItem.MC,
                       DW = SelectItem.DW,
                       SL = sl
                   };
                // HzItem lets a double-click on this row jump to the summary entry.
                dyzm.HzItem = SelectItem;
                TreeListNode dyNode = treeListHzclXgde.AppendObject(null, dyzm);

                // xmList keeps the work items in HLRecList order for grouping, and dic maps each
                // item back to its record so that action2 can read its CLYL.
                List<XmItem> xmList = new List<XmItem>();
                Dictionary<XmItem, HLRec> dic = new Dictionary<XmItem, HLRec>();
                foreach (HLRec rec in SelectItem.HLRecList)
                {
                    // GetDyDe must return an XmItem; any other type makes the cast throw.
                    XmItem xm = (XmItem)rec.GetDyDe();
                    xmList.Add(xm);
                    // Dictionary.Add throws if two records of the material resolve to the same
                    // work item, so each item must appear at most once in HLRecList.
                    dic.Add(xm, rec);
                }

                // This instance is only a starting value, because every TryGetValue call below
                // replaces it.
                HLRec hlrec = new HLRec();
                Action<Dwgc, IGrouping<GcCatalog, XmItem>> action2;
                // Builds one unit project block: a top-level row for the unit project, a row per
                // parent item, and a row per work item under it. Totals roll up bottom-up: work
                // item CLYL into the parent row, parent rows into the unit project row, unit
                // project rows into sl. Example: parents with 2.5 and 1.5 give a unit project
                // total of 4.
                action2 = (dwCa, ca) =>
                {
                    var dtoDwHz = new Dyzm
                    {
                        MC = dwCa.Name,
                        SL = 0,
                    };
                    TreeListNode dwNode = treeListHzclXgde.AppendObject(null, dtoDwHz);

                    // The parent item of each work item becomes the key of one middle row, so each
                    // work item needs a non-null ParentXm whose BH, Name, SL, DW and XmTzText are
                    // read.
                    var ggd = ca.ToList().GroupBy(p => p.ParentXm);
                    var dwclyl = 0d;
                    ggd.ToList().ForEach(group =>
                    {

                        double zjyl = 0d;
                        XmItem xm = group.Key;
                        var dto = new Dyzm
                         {
                             BH = xm.BH,
                             MC = xm.Name,
                             GCL = xm.SL,
                             SL = zjyl,
                             DW = xm.DW,
                             Xmtz = xm.XmTzText,
                         };
                        // The parent row is nested under this unit project's row, and its work
                        // item rows are nested under it.
                        TreeListNode smallNode = treeListHzclXgde.AppendObject(dwNode, dto);
                        group.ToList().ForEach(ca2 =>
                        {
                            // hlrec is shared across all groups and is overwritten here; each
                            // XmItem in the group came from SelectItem.HLRecList, so the lookup
                            // finds the record added for it.
                            dic.TryGetValue(ca2, out hlrec);
                            var dto1 = new Dyzm()
                            {
                                BH = ca2.BH,
                                MC = ca2.Name,
                                GCL = ca2.SL,
                                SL = hlrec.CLYL,
                                DW = ca2.DW,
                                XmItem = ca2,
                                Xmtz = ca2.XmTzText
                            };
                            treeListHzclXgde.AppendObject(smallNode, dto1);
                            zjyl += hlrec.CLYL;
                        });

                        // The parent row was appended with SL 0 before its children were known;
                        // its total is written back here once the children are summed.
                        smallNode.DataAs<Dyzm>().SL = zjyl;
                        dwclyl += zjyl;
                    });
                    dwNode.DataAs<Dyzm>().SL = dwclyl;
                    sl += dwclyl;

                };

                // action2 runs once per Fxgc group, so a unit project whose items sit in two Fxgc
                // catalogs gets two separate top-level rows with the same name, and each row
                // carries its own subtotal.
                foreach (var ca in xmList.GroupBy(p => p.GetCatalog()))
                {
                    // Only items whose catalog is Fxgc are listed; items under any other catalog
                    // type are skipped and add nothing to the totals.
                    if (!(ca.Key is Fxgc))
                    {
                        continue;
                    }
                    // The Fxgc's enclosing unit project gives the block's row name and is compared
                    // against the filter name.
                    var dwCa = ca.Key.ParentAs<Dwgc>();
                    // An empty name shows every unit project; otherwise only the one whose name
                    // matches the selected side tree node.
                    if (string.IsNullOrEmpty(dwName))
                    {
                        action2(dwCa, ca);
                    }
                    else
                    {
                        if (dwCa.Name == dwName)
                            action2(dwCa, ca);
                    }
                }

                // The first row holds the material itself, and its SL becomes the sum over the
                // unit projects that passed the filter, so it changes with the side tree
                // selection.
                TreeListExtension.DataAs<Dyzm>(dyNode).SL = sl;

                // Cell values are read through DoGetNodeValue, which pulls each column by its
                // FieldName from the node's tag.
                treeListHzclXgde.OnGetNodeValue = DoGetNodeValue;
            }
            finally
            {
                treeListHzclXgde.EndUnboundLoad();
                treeListHzclXgde.ExpandAll();
            }

            #endregion
        }
        /// <summary>
        /// Leaves e.Val unset when the node, tag or column is missing, or when the tag is not an
        /// Element, so such cells show nothing.
        /// </summary>
        protected void DoGetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Node.Tag == null)
            {
                return;
            }
            if (e.Column == null)
            {
                return;
            }
            var column = e.Column;
            Element row = e.NodeTagAs<Element>();
            if (row == null)
            {
                return;
            }
            // The column's FieldName picks the property to read; for example, the "SL" column
            // reads Dyzm.SL and the "GCL" column reads Dyzm.GCL.
            e.Val = row.GetPropertyValue(column.FieldName);
            // Zero doubles are shown as empty cells, so zero totals and quantities appear blank.
            if (e.Val is double && ((double)e.Val).IsEqZero())
            {
                e.Val = null;
            }
        }

        /// <summary>
        /// Rebuilds the list for the unit project chosen in the side tree; a null node leaves the
        /// list as it is.
        /// </summary>
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectNode = e.Node;
            if (selectNode == null)
            {
                return;
            }
            // Node text is built as "<parent name>:<unit project name>", so index 1 is the unit
            // project name used as the filter; a name that itself contains ':' would be cut at the
            // first colon.
            string text = selectNode.Text.Split(new string[] { ":" })[1];
            对应子目_Changed(text);
        }


        private void 显示对应子目_FormClosed(object sender, FormClosedEventArgs e)
        {
            s_显示对应子目 = null;
        }

        /// <summary>
        /// Only the material row and the work item rows navigate, because unit project rows and
        /// parent item rows set neither XmItem nor HzItem, so double-clicking them does nothing.
        /// </summary>
        private void treeListHzclXgde_DoubleClick(object sender, EventArgs e)
        {
            TreeListNode node = treeListHzclXgde.FocusedNode;
            if (node == null) return;
            var dyzm = node.Tag as Dyzm;
            if (dyzm == null) return;
            if (this.DocumentWorkspace == null) return;
            // A work item row jumps to the item; the material row carries HzItem and jumps to the
            // summary entry.
            if (dyzm.XmItem != null)
                this.DocumentWorkspace.GoTofocus(dyzm.XmItem);
            if (dyzm.HzItem != null)
                this.DocumentWorkspace.GoTofocus(dyzm.HzItem);
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not during finalization;
        /// the base call then releases the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraTreeList.FilterCondition filterCondition1 = new DevExpress.XtraTreeList.FilterCondition();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.treeListHzclXgde = new RaldaZa.UIControl.cxTreeList();
            this.dcqid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bt_num = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.fbfx = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dw = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gcl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.value = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHzclXgde)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeListHzclXgde);
            this.splitContainer1.Size = new System.Drawing.Size(1034, 450);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 0;
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(221, 450);
            this.tv.TabIndex = 2;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // treeListHzclXgde
            // 
            this.treeListHzclXgde.AllowAutoBestFitRows = false;
            this.treeListHzclXgde.AllowCustomDrawColumnHeader = false;
            this.treeListHzclXgde.AllowCustomDrawIndicatorImage = false;
            this.treeListHzclXgde.AllowCustomDrawIndicatorText = true;
            this.treeListHzclXgde.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.treeListHzclXgde.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListHzclXgde.Appearance.FixedLine.Options.UseFont = true;
            this.treeListHzclXgde.Appearance.FixedLine.Options.UseTextOptions = true;
            this.treeListHzclXgde.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.treeListHzclXgde.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeListHzclXgde.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.treeListHzclXgde.Appearance.VertLine.Options.UseBackColor = true;
            this.treeListHzclXgde.BandPanelRowHeight = 18;
            this.treeListHzclXgde.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListHzclXgde.ChangeEditStateOnColHeaderClick = false;
            this.treeListHzclXgde.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.dcqid,
            this.bt_num,
            this.fbfx,
            this.dw,
            this.gcl,
            this.value});
            this.treeListHzclXgde.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListHzclXgde.CustomColorDictionary = null;
            this.treeListHzclXgde.CustomCursorOfColumnButton = false;
            this.treeListHzclXgde.CustomCursorOfRowIndicator = false;
            this.treeListHzclXgde.CustomDrawTreeLine = false;
            this.treeListHzclXgde.CustomNodeIndicator = true;
            this.treeListHzclXgde.DataSourcePlus = null;
            this.treeListHzclXgde.DecimalsColumns = null;
            this.treeListHzclXgde.Dock = System.Windows.Forms.DockStyle.Fill;
            filterCondition1.Condition = DevExpress.XtraTreeList.FilterConditionEnum.NotEqual;
            filterCondition1.Value1 = true;
            this.treeListHzclXgde.FilterConditions.AddRange(new DevExpress.XtraTreeList.FilterCondition[] {
            filterCondition1});
            this.treeListHzclXgde.FixedColCaption = "分部编号";
            this.treeListHzclXgde.FixedNodeCellLine = true;
            this.treeListHzclXgde.HideButtonWhenEmptyItems = false;
            this.treeListHzclXgde.IndicatorWidth = 40;
            this.treeListHzclXgde.KeepAutoControlColumnVisible = false;
            this.treeListHzclXgde.LayoutName = null;
            this.treeListHzclXgde.Location = new System.Drawing.Point(0, 0);
            this.treeListHzclXgde.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.treeListHzclXgde.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListHzclXgde.Name = "treeListHzclXgde";
            this.treeListHzclXgde.OnCustomDoubleClick = null;
            this.treeListHzclXgde.OnGetNodeValue = null;
            this.treeListHzclXgde.OnSetNodeValue = null;
            this.treeListHzclXgde.OptionsBehavior.Editable = false;
            this.treeListHzclXgde.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeListHzclXgde.OptionsCustomization.AllowBandMoving = false;
            this.treeListHzclXgde.OptionsCustomization.AllowColumnMoving = false;
            this.treeListHzclXgde.OptionsMenu.EnableColumnMenu = false;
            this.treeListHzclXgde.OptionsMenu.EnableFooterMenu = false;
            this.treeListHzclXgde.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListHzclXgde.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListHzclXgde.OptionsSelection.UseIndicatorForSelection = true;
            this.treeListHzclXgde.OptionsView.AutoWidth = false;
            this.treeListHzclXgde.OptionsView.EnableAppearanceEvenRow = true;
            this.treeListHzclXgde.OptionsView.ShowFirstLines = false;
            this.treeListHzclXgde.RowHeight = 18;
            this.treeListHzclXgde.Size = new System.Drawing.Size(809, 450);
            this.treeListHzclXgde.TabIndex = 31;
            this.treeListHzclXgde.DoubleClick += new System.EventHandler(this.treeListHzclXgde_DoubleClick);
            // 
            // dcqid
            // 
            this.dcqid.AppearanceCell.Options.UseTextOptions = true;
            this.dcqid.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.dcqid.AppearanceHeader.Options.UseTextOptions = true;
            this.dcqid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dcqid.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.dcqid.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dcqid.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dcqid.Caption = "编码";
            this.dcqid.FieldName = "BH";
            this.dcqid.MinWidth = 30;
            this.dcqid.Name = "dcqid";
            this.dcqid.OptionsColumn.AllowSort = false;
            this.dcqid.OptionsColumn.ReadOnly = true;
            this.dcqid.Visible = true;
            this.dcqid.VisibleIndex = 0;
            this.dcqid.Width = 137;
            // 
            // bt_num
            // 
            this.bt_num.AppearanceCell.Options.UseTextOptions = true;
            this.bt_num.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bt_num.AppearanceHeader.Options.UseTextOptions = true;
            this.bt_num.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bt_num.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bt_num.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bt_num.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bt_num.Caption = "名称";
            this.bt_num.FieldName = "MC";
            this.bt_num.Name = "bt_num";
            this.bt_num.OptionsColumn.AllowSort = false;
            this.bt_num.OptionsColumn.ReadOnly = true;
            this.bt_num.Visible = true;
            this.bt_num.VisibleIndex = 1;
            this.bt_num.Width = 238;
            // 
            // fbfx
            // 
            this.fbfx.AppearanceCell.Options.UseTextOptions = true;
            this.fbfx.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.fbfx.AppearanceHeader.Options.UseTextOptions = true;
            this.fbfx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.fbfx.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.fbfx.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.fbfx.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.fbfx.Caption = "分包范围";
            this.fbfx.FieldName = "Xmtz";
            this.fbfx.Name = "fbfx";
            this.fbfx.OptionsColumn.AllowSort = false;
            this.fbfx.OptionsColumn.ReadOnly = true;
            this.fbfx.Visible = true;
            this.fbfx.VisibleIndex = 2;
            this.fbfx.Width = 155;
            // 
            // dw
            // 
            this.dw.AppearanceCell.Options.UseTextOptions = true;
            this.dw.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dw.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.dw.AppearanceHeader.Options.UseTextOptions = true;
            this.dw.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dw.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.dw.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dw.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dw.Caption = "单位";
            this.dw.FieldName = "DW";
            this.dw.Name = "dw";
            this.dw.OptionsColumn.AllowSort = false;
            this.dw.OptionsColumn.ReadOnly = true;
            this.dw.Visible = true;
            this.dw.VisibleIndex = 3;
            this.dw.Width = 63;
            // 
            // gcl
            // 
            this.gcl.AppearanceCell.Options.UseTextOptions = true;
            this.gcl.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcl.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcl.AppearanceHeader.Options.UseTextOptions = true;
            this.gcl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcl.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcl.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gcl.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcl.Caption = "工程量";
            this.gcl.FieldName = "GCL";
            this.gcl.Name = "gcl";
            this.gcl.OptionsColumn.AllowSort = false;
            this.gcl.OptionsColumn.ReadOnly = true;
            this.gcl.Visible = true;
            this.gcl.VisibleIndex = 4;
            this.gcl.Width = 89;
            // 
            // value
            // 
            this.value.AppearanceCell.Options.UseTextOptions = true;
            this.value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.value.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.value.AppearanceHeader.Options.UseTextOptions = true;
            this.value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.value.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.value.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.value.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.value.Caption = "价值";
            this.value.FieldName = "SL";
            this.value.Name = "value";
            this.value.OptionsColumn.AllowSort = false;
            this.value.OptionsColumn.ReadOnly = true;
            this.value.Visible = true;
            this.value.VisibleIndex = 5;
            this.value.Width = 81;
            // 
            // XsJx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 450);
            this.Controls.Add(this.splitContainer1);
            this.Name = "XsJx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XsJx";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.显示对应子目_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListHzclXgde)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    };
}
