/*
 * Shows, in a tree window, which items a selected material summary record draws on and how much
 * material each one consumes. Init1 clears the tree, adds a root row for SelectItem, groups the
 * items behind its HLRecList first by catalog and then by item or parent item, and adds leaf rows
 * whose SL is each record's CLYL. Subtotals are summed bottom-up and written back into the parent
 * rows. Callers set SelectItem and DocumentWorkspace before calling Init. GetInstance hands out
 * one shared form that is dropped on close, double-clicking a row focuses its item in the
 * workspace, and DoGetNodeValue supplies the cell values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    public class 对应子目明细 : System.Windows.Forms.Form
    {
        IDocumentWorkspace _documentWorkspace;
        public RaldaZa.UIControl.cxTreeList treeListHzclXgde;
        public RaldaZa.QD2013.Model.GcCatalog HzCatalog { get; set; }
        public RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem SelectItem { get; set; }
        /// <summary>
        /// Shared instance handed out by GetInstance; DoActiveDocumentCancel clears it when the
        /// form closes.
        /// </summary>
        static 对应子目明细 _instance;
        System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.Columns.TreeListColumn OrderNum;
        private DevExpress.XtraTreeList.Columns.TreeListColumn JSWJ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ItemName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Quantities;
        private DevExpress.XtraTreeList.Columns.TreeListColumn QDFL;
        private DevExpress.XtraTreeList.Columns.TreeListColumn JEWJDL;
        /// <summary>
        /// 当前客户端工作空间。
        /// </summary>
        public IDocumentWorkspace DocumentWorkspace
        {
            get { return _documentWorkspace; }
            set { _documentWorkspace = value; }
        }
        public 对应子目明细()
        {
            InitializeComponent();

        }
        public void Init()
        {
            Init1();
        }
        public static 对应子目明细 GetInstance()
        {
            // Creates the form on the first call, or after the previous one closed, because
            // closing resets _instance to null.
            if (_instance == null) _instance = new 对应子目明细();
            return _instance;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init1()
        {
            // BeginUnboundLoad is paired with EndUnboundLoad in the finally block, which also runs
            // on the early return below.
            treeListHzclXgde.BeginUnboundLoad();
            try
            {
                #region 准备数据
                TreeListToolV3.ClearNodeTags(treeListHzclXgde);//清除所有节点的附加数据对象
                treeListHzclXgde.ClearNodes();//删除所有节点
                // With no selected item the tree stays empty, and this return also skips hooking
                // OnGetNodeValue at the end of the method.
                if (SelectItem == null) return;
                // Running total of all catalog subtotals. It is still 0 when the root row is added
                // and is written into that row only after every group is built.
                double hzCompletedSum = 0;
                Dyzm dyz = new Dyzm()
                {
                    MC = SelectItem.MC,
                    DW = SelectItem.DW,
                    SL = hzCompletedSum,
                    HzItem = SelectItem
                };
                var dic = new Dictionary<RaldaZa.QD2013.Model.XmItem, RaldaZa.QD2013.Model.工具类.ClHz.HLRec>();
                var root = (DevExpress.XtraTreeList.Nodes.TreeListNode)treeListHzclXgde.AppendObject(null, dyz);
                var tmp = new List<RaldaZa.QD2013.Model.XmItem>();
                foreach (var item in SelectItem.HLRecList)
                {
                    var dyDe = (RaldaZa.QD2013.Model.XmItem)item.GetDyDe();
                    tmp.Add(dyDe);
                    // Maps each item back to its record for the leaf lookup; Dictionary.Add throws
                    // if two records return the same item.
                    dic.Add(dyDe, item);
                }

                // First level of grouping is by catalog. For example, items A and B in catalog C1
                // and item D in C2 give two groups.
                var groups2 = tmp.GroupBy(i => (RaldaZa.QD2013.Model.GcCatalog)i.GetCatalog());
                var hlrec = new RaldaZa.QD2013.Model.工具类.ClHz.HLRec();


                #endregion
                #region 树图呈现
                RaldaZa.QD2013.Model.Dwgc catalog = null;
                RaldaZa.QD2013.Model.XmItem itemX = null;
                string testName = "";
                foreach (var group in groups2)
                {
                    testName = "";
                    catalog = new RaldaZa.QD2013.Model.Dwgc();
                    // A Dwgc key is used directly. Any other catalog is resolved to a Dwgc through
                    // ReversalParent, and its own name is appended after a bracket in the row
                    // caption.
                    if (group.Key is RaldaZa.QD2013.Model.Dwgc)
                    {
                        catalog = group.Key as RaldaZa.QD2013.Model.Dwgc;
                    }
                    else
                    {
                        catalog = group.Key.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(false);
                        testName = (string)group.Key.Name;
                    }
                    // A group with no Dwgc gets no row, and its CLYL amounts are left out of the
                    // root total.
                    if (catalog == null) continue;

                    var dwDateCatalog = new Dyzm()
                    {
                        MC = "" == testName ? catalog.Name : catalog.Name + "[" + testName
                    };
                    dwDateCatalog.SL = hzCompletedSum;
                    var dwNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)treeListHzclXgde.AppendObject(null, dwDateCatalog);
                    List<IGrouping<RaldaZa.QD2013.Model.XmItem, RaldaZa.QD2013.Model.XmItem>> groups3 = null;
                    // With this pricing type each item forms its own group, so the middle row and
                    // its single leaf describe the same item; otherwise items are grouped under
                    // their ParentXm.
                    if (DocumentWorkspace.Document.GcInfo.JJLX == "计价类型")
                    {
                        groups3 = group.ToList().GroupBy(itema => itema).ToList();
                    }
                    else
                    {
                        groups3 = group.ToList().GroupBy(itema => itema.ParentXm).ToList();
                    }

                    double dwclyl = 0;
                    groups3.ForEach(group1 =>
                    {
                        double completedSum = 0;
                        itemX = group1.Key;
                        var data = new Dyzm
                        {
                            BH = itemX.BH,
                            MC = itemX.Name,
                            GCL = itemX.SL,
                            SL = completedSum,
                            DW = itemX.DW,
                            Xmtz = itemX.XmTzText
                        };
                        var g2 = (DevExpress.XtraTreeList.Nodes.TreeListNode)treeListHzclXgde.AppendObject(dwNode, data);
                        var val = group1.ToList();
                        foreach (RaldaZa.QD2013.Model.XmItem item in val)
                        {
                            // Every item in these groups came from tmp, so the dictionary lookup
                            // finds its record.
                            dic.TryGetValue(item, out hlrec);
                            var clData = new Dyzm
                            {
                                BH = item.BH,
                                MC = item.Name,
                                GCL = item.SL,
                                SL = hlrec.CLYL,
                                DW = item.DW,
                                XmItem = item,
                                Xmtz = item.XmTzText
                            };
                            treeListHzclXgde.AppendObject(g2, clData);
                            completedSum += hlrec.CLYL;
                        }
                        ((Dyzm)g2.DataAs<Dyzm>()).SL = completedSum;
                        dwclyl += completedSum;
                    });
                    ((Dyzm)dwNode.DataAs<Dyzm>()).SL = dwclyl;
                    hzCompletedSum += dwclyl;

                }
                ((Dyzm)root.DataAs<Dyzm>()).SL = hzCompletedSum;
                #endregion
            }
            finally
            {
                // ExpandAll runs after loading ends, so every level of the tree opens at once.
                treeListHzclXgde.EndUnboundLoad();//必须调用EndUnboundLoad                
                treeListHzclXgde.ExpandAll();
            }
            // This is assigned only after a load that got past the SelectItem check; from then on,
            // cells are filled by DoGetNodeValue.
            treeListHzclXgde.OnGetNodeValue = DoGetNodeValue;
        }
        /// <summary>
        /// 取消活动锚窗口的事件处理。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        void DoActiveDocumentCancel(object sender, FormClosedEventArgs e)
        {
            // Dropping the shared reference makes GetInstance build a new form on its next call.
            _instance = null;
        }
        /// <summary>
        /// 鼠标双击节点。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">指向<see cref="System.Windows.Forms.MouseEventArgs"/>实例的指针，该实例包含事件数据。</param>
        void DoTreeListHzCatalogMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListHzclXgde.FocusedNode;
            if (node == null) return;
            // In the rows Init1 builds, only leaf rows carry XmItem and only the root row carries
            // HzItem, so double-clicking a catalog or group row does nothing.
            var dd = node.Tag as Dyzm;

            if (dd == null || node == null ||
                this.DocumentWorkspace == null) return;
            if (dd.XmItem != null)
                this.DocumentWorkspace.GoTofocus(dd.XmItem);
            if (dd.HzItem == null) return;
            this.DocumentWorkspace.GoTofocus(dd.HzItem);
        }
      
        /// <summary>
        /// 释放所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {

            // Child components are released only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 初始化窗体。
        /// </summary>
        void InitializeComponent()
        {
            DevExpress.XtraTreeList.FilterCondition filterCondition1 = new DevExpress.XtraTreeList.FilterCondition();
            this.treeListHzclXgde = new RaldaZa.UIControl.cxTreeList();
            this.OrderNum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.JSWJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.JEWJDL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Quantities = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.QDFL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHzclXgde)).BeginInit();
            this.SuspendLayout();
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
            this.OrderNum,
            this.ItemName,
            this.JSWJ,
            this.JEWJDL,
            this.Quantities,
            this.QDFL});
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
            this.treeListHzclXgde.FixedColCaption = null;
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
            this.treeListHzclXgde.Size = new System.Drawing.Size(837, 450);
            this.treeListHzclXgde.TabIndex = 32;
            this.treeListHzclXgde.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DoTreeListHzCatalogMouseDoubleClick);
            // 
            // OrderNum
            // 
            this.OrderNum.AppearanceCell.Options.UseTextOptions = true;
            this.OrderNum.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.OrderNum.AppearanceHeader.Options.UseTextOptions = true;
            this.OrderNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.OrderNum.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.OrderNum.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.OrderNum.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.OrderNum.Caption = "值匹配";
            this.OrderNum.FieldName = "OrderNum";
            this.OrderNum.MinWidth = 30;
            this.OrderNum.Name = "OrderNum";
            this.OrderNum.OptionsColumn.AllowSort = false;
            this.OrderNum.OptionsColumn.ReadOnly = true;
            this.OrderNum.Visible = true;
            this.OrderNum.VisibleIndex = 0;
            this.OrderNum.Width = 137;
            // 
            // ItemName
            // 
            this.ItemName.AppearanceCell.Options.UseTextOptions = true;
            this.ItemName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ItemName.AppearanceHeader.Options.UseTextOptions = true;
            this.ItemName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemName.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ItemName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ItemName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ItemName.Caption = "ItemName";
            this.ItemName.FieldName = "ItemName";
            this.ItemName.Name = "ItemName";
            this.ItemName.OptionsColumn.AllowSort = false;
            this.ItemName.OptionsColumn.ReadOnly = true;
            this.ItemName.Visible = true;
            this.ItemName.VisibleIndex = 1;
            this.ItemName.Width = 257;
            // 
            // JSWJ
            // 
            this.JSWJ.AppearanceCell.Options.UseTextOptions = true;
            this.JSWJ.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JSWJ.AppearanceHeader.Options.UseTextOptions = true;
            this.JSWJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JSWJ.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JSWJ.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.JSWJ.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.JSWJ.Caption = "材料预算价";
            this.JSWJ.FieldName = "Xmtz";
            this.JSWJ.Name = "JSWJ";
            this.JSWJ.OptionsColumn.AllowSort = false;
            this.JSWJ.OptionsColumn.ReadOnly = true;
            this.JSWJ.Visible = true;
            this.JSWJ.VisibleIndex = 2;
            this.JSWJ.Width = 155;
            // 
            // Quantities
            // 
            this.Quantities.AppearanceCell.Options.UseTextOptions = true;
            this.Quantities.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Quantities.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Quantities.AppearanceHeader.Options.UseTextOptions = true;
            this.Quantities.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Quantities.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Quantities.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Quantities.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.Quantities.Caption = "工程量";
            this.Quantities.FieldName = "GCL";
            this.Quantities.Name = "Quantities";
            this.Quantities.OptionsColumn.AllowSort = false;
            this.Quantities.OptionsColumn.ReadOnly = true;
            this.Quantities.Visible = true;
            this.Quantities.VisibleIndex = 4;
            this.Quantities.Width = 89;
            // 
            // QDFL
            // 
            this.QDFL.AppearanceCell.Options.UseTextOptions = true;
            this.QDFL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.QDFL.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.QDFL.AppearanceHeader.Options.UseTextOptions = true;
            this.QDFL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.QDFL.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.QDFL.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.QDFL.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.QDFL.Caption = "定额含量";
            this.QDFL.FieldName = "SL1";
            this.QDFL.Name = "QDFL";
            this.QDFL.OptionsColumn.AllowSort = false;
            this.QDFL.OptionsColumn.ReadOnly = true;
            this.QDFL.Visible = true;
            this.QDFL.VisibleIndex = 5;
            this.QDFL.Width = 81;
            // 
            // JEWJDL
            // 
            this.JEWJDL.AppearanceCell.Options.UseTextOptions = true;
            this.JEWJDL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JEWJDL.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JEWJDL.AppearanceHeader.Options.UseTextOptions = true;
            this.JEWJDL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JEWJDL.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JEWJDL.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.JEWJDL.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.JEWJDL.Caption = "消耗量";
            this.JEWJDL.FieldName = "SL";
            this.JEWJDL.Name = "JEWJDL";
            this.JEWJDL.OptionsColumn.AllowSort = false;
            this.JEWJDL.OptionsColumn.ReadOnly = true;
            this.JEWJDL.Visible = true;
            this.JEWJDL.VisibleIndex = 3;
            this.JEWJDL.Width = 63;
            // 
            // 对应子目明细
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 450);
            this.Controls.Add(this.treeListHzclXgde);
            this.Name = "对应子目明细";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "对应子目明细";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DoActiveDocumentCancel);
            this.treeListHzclXgde.OnGetNodeValue = null;
            this.treeListHzclXgde.OnSetNodeValue = null;
            ((System.ComponentModel.ISupportInitialize)(this.treeListHzclXgde)).EndInit();
            this.ResumeLayout(false);

        }

        protected void DoGetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn column = null;
            RaldaZa.QD2013.Model.Element obj;
            if (e.Node != null)
            {
                if (((DevExpress.XtraTreeList.Nodes.TreeListNode)e.Node).Tag == null)
                {
                    return;
                }
                if (e.Column != null)
                {
                    column = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;

                    obj = e.NodeTagAs<RaldaZa.QD2013.Model.Element>();
                    if (obj == null) { return; }

                    // Reads the property named by the column's FieldName, for example GCL for the
                    // 工程量 column and SL for the 消耗量 column.
                    e.Val = obj.GetPropertyValue(column.FieldName);
                    // Zero doubles are shown as blank cells instead of 0, so a row with no
                    // consumption shows no number.
                    if (e.Val is double && ((double)e.Val).IsEqZero())
                    {
                        e.Val = null;
                    }
                }
            }
        }
        #endregion
    }
}
