/*
 * Hosts an editable tree list for the active catalog's table returned by `FyTables.Zlj()`, along
 * with a toolbar and a popup for picking system variables. The constructor builds the controls and
 * wires the popup and the row-indicator callbacks. `Init` then applies the fonts and the read-only
 * and editable flags. Each `RefreshData` call rebinds the table's items through a lazily created
 * `ZljDetailBandHelper` and switches band visibility according to global flags. The band helper
 * and the `SysVarsPopForm` are each created once, on first access, and reused, and both receive
 * this form so they can reach the tree list and the workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.Common;
using System.Collections;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using 暂列金额明细表.Actions;
using RaldaZa.QD2013.QDCommon.Configs;

namespace 暂列金额明细表
{
    /// <summary>
    /// 暂列金额明细表编辑窗体
    /// </summary>
    public partial class 暂列金额明细表窗体 : RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, RaldaZa.QD2013.QdViewShare.Common.ISysVarPopup, IBaseFeeFormExpansion
    {
        /// <summary>
        /// Default font size that `Init` passes to `SetFontSize` for both rows and column headers.
        /// </summary>
        private int MainFontsize = 9;
        /// <summary>
        /// Passed as the root id to `BandHelper.Band` on every refresh; the constructor sets it to
        /// 0 and nothing shown changes it.
        /// </summary>
        private long aimId;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton addSameLevelButton;
        private System.Windows.Forms.ToolStripButton addChildButton;
        private System.Windows.Forms.ToolStripButton upButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private TreeListColumn xhItemColumn;
        private TreeListColumn xhIdColumn;
        private TreeListColumn xhColumn;
        private TreeListColumn notesColumn;
        private TreeListColumn nameColumn;
        private TreeListColumn amountColumn;
        private TreeListColumn itemNameColumn;
        /// <summary>
        /// 选人选物的树TreeList控件
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlZljDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupContainerEdit;
        private TreeListColumn propertyColumn;
        private TreeListColumn unitColumn;
        private TreeListColumn qtyColumn;
        private TreeListColumn priceColumn;
        private System.Windows.Forms.ToolStripButton downButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxEdit;
        private TreeListColumn zgjColumn;
        private TreeListColumn totalColumn;
        private TreeListBand xhBand;
        private TreeListBand zgjNameBand;
        private TreeListBand zgjClfBand;
        private TreeListBand clBand;
        private TreeListBand extraBand;
        private TreeListBand priceBand;
        private TreeListBand totalBand;
        private TreeListBand zgjBand;
        private TreeListBand zcQtyBand;
        private TreeListBand zcfBand;
        private TreeListBand sumBand;
        private TreeListBand zgjNameBand2;
        private TreeListBand jrhtjBand;
        private TreeListBand sumZgjInDzBand;
        private TreeListBand zljeBand;

        /// <summary>
        /// 初始化界面
        /// </summary>
        public 暂列金额明细表窗体()
        {
            #region 第一步：初始化工程管理界面上下文
            // Must run before `InitControl`, because that method uses `popupContainerEdit`, which
            // only exists once the designer code has run.
            InitializeComponent();
            #endregion

            #region 第三步：初始化列表呈现

            #region 暂列金额明细表的列表设置

            InitControl();
            #endregion

            aimId = 0;
            // Only the delete button is hidden for this main-form system; the add and move buttons
            // stay visible.
            if (ValueManager.GetMainFormSys() == "室内")
            {
                deleteButton.Visible = false;
            }

            // Both callbacks return empty text or `Color.Empty` for a null node or a node whose
            // `Tag` is not a `FyItem`.
            tlZljDetail.OnGetIndicatorDrawedString = GetIndicatorDrawedStr;
            tlZljDetail.OnGetIndicatorDrawedColor = GetTreeIndicatorColor;
            #endregion

            InitMainFormListColumns();
            // Hides only the down button; `upButton` stays visible whatever this flag is.
            if (TgeFlagConstant.HideMoveFlag)
            {
                downButton.Visible = false;
            }
        }

        /// <summary>
        /// 设置树节点的颜色
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private Color GetTreeIndicatorColor(TreeListNode node)
        {
            // Returned unchanged for a null node, a non-`FyItem` tag, or any type other than
            // `Add`, `Delete` or `Change`, such as `None`.
            Color c = Color.Empty;
            if (node != null)
            {
                FyItem fyItem = node.Tag as FyItem;
                if (fyItem == null)
                {
                    return c;
                }
                //如果是增减变化后的增加项
                if (fyItem.Type == ShType.Add)
                {
                    return ColorConfig.Getcolor(ColorConfig.Colors.jsxmJichufeiBianj);
                }
                //如果是增减变化后的减少项
                else if (fyItem.Type == ShType.Delete)
                {
                    return ColorConfig.Getcolor(ColorConfig.Colors.ks);
                }
                //修改项
                else if (fyItem.Type == ShType.Change)
                {
                    return ColorConfig.Getcolor(ColorConfig.Colors.sqrBianj);
                }
            }
            return c;
        }


        /// <summary>
        /// 设置树级节点的显示字符串
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetIndicatorDrawedStr(TreeListNode node)
        {
            string str = "";
            if (node == null)
            {
                return str;
            }
            FyItem fyItem = node.Tag as FyItem;
            if (fyItem == null)
            {
                return str;
            }
            // The number is the 1-based visible index, so a node at visible index 2 shows "3", or
            // "〔增〕3" if it is an `Add` item.
            str = (tlZljDetail.GetVisibleIndexByNode(node) + 1) + "";
            if (fyItem.Type != ShType.None)
            {
                // Any other non-`None` type falls through to `default` and keeps the bare number.
                switch (fyItem.Type)
                {
                    case ShType.Add: str = "〔增〕" + str;
                        break;
                    case ShType.Delete: str = "〔删〕" + str;
                        break;
                    case ShType.Change: str = "〔改〕" + str;
                        break;
                    default: break;
                }
            }
            return str;
        }

        #region 重写基类===========================
        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="xmWorkspace">当前项目的管理器</param>      
        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            // Base initialisation runs first; the column captions, fonts and edit options below
            // are set after it.
            base.Init(xmWorkspace);
            Qfy.InitCoulmnCaptioForCalcColumn(tlZljDetail);
            SetFontSize(MainFontsize);
            // This only ever turns `IsReadOnly` on; a cleared flag does not switch it back off
            // here.
            if (TgeFlagConstant.IsReadOnlyFlag)
            {
                this.IsReadOnly = true;
            }
            // `LockEditFlag` sets the tree's `Editable` option both ways, separately from
            // `IsReadOnly`.
            if (TgeFlagConstant.LockEditFlag)
            {
                tlZljDetail.OptionsBehavior.Editable = false;
            }
            else
            {
                tlZljDetail.OptionsBehavior.Editable = true;
            }
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        /// <param name="size"></param>
        public override void SetFontSize(int size)
        {
            // Only the row font is replaced here; header fonts are set by the shared helper on the
            // next line.
            tlZljDetail.Appearance.Row.Font = new Font("宋体", size);
            //设置列头字体大小
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont(tlZljDetail, size);
        }

        /// <summary>
        /// 绑定操作事件
        /// </summary>
        public override void BandActions()
        {
            // Binds actions to every item in the main tool strip, including the add, move and
            // delete buttons.
            this.BandControls(mainToolStrip.Items);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // A missing table binds a null data source instead of throwing.
            this.BandHelper.Band(OperatingTreeList, FyTable == null ? null : FyTable.FyItems, aimId, null, true);
            // The helper's own handlers read the cells (the generic binding takes its null as the value).
            GetAndSetBandValues(this.BandHelper, OperatingTreeList);

            //设置列的只读和可编辑
            this.BandHelper.SetColumnsReadWrite(OperatingTreeList);

            // The three modes are exclusive and `IsZgjFlag` is checked first, so it wins over
            // `IsReadOnlyFlag`. Zgj mode shows `zgjClfBand` with the "其中:" caption, read-only mode
            // shows the `jrhtj` and `sumZgjInDz` bands and disables the toolbar, and the default
            // mode shows only `zgjBand` with the plain caption.
            if (TgeFlagConstant.IsZgjFlag)
            {
                zgjBand.Caption = "其中:暂估价(元)";
                mainToolStrip.Enabled = true;
                zgjClfBand.Visible = true;
                zgjBand.Visible = true;
                jrhtjBand.Visible = false;
                sumZgjInDzBand.Visible = false;
            }
            else if (TgeFlagConstant.IsReadOnlyFlag)
            {
                // This branch does not set `zgjBand.Caption`, so it keeps whichever caption an
                // earlier refresh set.
                zgjClfBand.Visible = false;
                zgjBand.Visible = false;
                jrhtjBand.Visible = true;
                sumZgjInDzBand.Visible = true;
                mainToolStrip.Enabled = false;
            }
            else
            {
                zgjBand.Caption = "暂估价(元)";
                mainToolStrip.Enabled = true;
                zgjClfBand.Visible = false;
                zgjBand.Visible = true;
                jrhtjBand.Visible = false;
                sumZgjInDzBand.Visible = false;
            }
        }


        #region IBaseFeeFormExpansion 成员

        /// <summary>
        /// 当前数据源
        /// </summary>
        public FyTable FyTable
        {
            // Re-evaluated on every access; returns null when there is no workspace or no active
            // catalog, otherwise whatever `Zlj()` returns.
            get { return (Workspace == null || Workspace.ActiveCatalog == null) ? null : Workspace.ActiveCatalog.FyTables.Zlj(); }
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        /// <returns></returns>
        public string GetFyTableType()
        {
            return "暂列金额明细表文件";
        }

        public bool ChangeOtherFxgc { get; set; }

        /// <summary>
        /// Null when there is no workspace or when the active object is not an `XmItem`.
        /// </summary>
        public XmItem GetActiveXmItem() => Workspace?.ActiveObject as XmItem;

        /// <summary>当前单位工程各目录的暂列金额表</summary>
        public List<FyTable> GetFyTablesInCurDWGC()
        {
            // The unit's own table is added first, then each `GcCatalog`'s table. Null entries are
            // dropped and repeats removed by `Distinct`, which keeps first-appearance order. With
            // no current unit, the method returns an empty list.
            var list = new List<FyTable>();
            Dwgc dw = Workspace?.CurrentDwgc;
            if (dw == null) return list;
            list.Add(dw.FyTables.Zlj());
            dw.ForEachCatalogs<GcCatalog>(c => list.Add(c.FyTables.Zlj()));
            return list.Where(t => t != null).Distinct().ToList();
        }

        #endregion
        #endregion

        #region ISYsvarPopup======================
        /// <summary>
        /// Popu6 TreeList
        /// </summary>
        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            // The same control as `tlZljDetail`; the band helper and the popup reach the tree
            // through this property.
            get { return tlZljDetail; }
        }

        /// <summary>
        /// 用户Treelist操作助手
        /// </summary>
        public ZljDetailBandHelper BandHelper
        {
            // Built on first access with this form and reused for every later refresh.
            get { return m_BandHelper ?? (m_BandHelper = new ZljDetailBandHelper(this)); }
        }
        private ZljDetailBandHelper m_BandHelper;

        /// <summary>
        /// 暂列金额明细表选择框
        /// </summary>
        public DevExpress.XtraEditors.PopupContainerControl PopControl;

        /// <summary>
        /// 初始化选人选物PopupEdit
        /// </summary>
        private void InitControl()
        {
            // The container is created once here; the popup form is placed into it only when the
            // button is pressed.
            this.PopControl = new DevExpress.XtraEditors.PopupContainerControl { Height = 400, Width = 500 };
            popupContainerEdit.PopupControl = this.PopControl;
            this.popupContainerEdit.ButtonPressed += popupContainerEdit_ButtonPressed;
        }

        /// <summary>
        /// SysVarsPopForm类实例
        /// </summary>
        public SysVarsPopForm MyPop1
        {
            // Created lazily once, so the same instance and its state carry over between popup
            // openings.
            get { return m_MyPop ?? (m_MyPop = new SysVarsPopForm(this)); }
        }

        /// <summary>
        /// 显示PopupEdit右侧的弹出框
        /// </summary>
        private void ShowSelectPop()
        {
            try
            {
                // Runs on each button press, so the popup form is added to the container and
                // docked every time before use.
                PopControl.Controls.Add(MyPop1);
                MyPop1.Dock = DockStyle.Fill;
                if (Workspace != null && Workspace.ActiveCatalog != null && Workspace.ActiveCatalog.CalcedInfo != null)
                {
                    // `CalcedInfo` is copied only while the popup has none, so later presses keep
                    // the first value even if the active catalog changes.
                    if (MyPop1.CalcedInfo == null)
                    {
                        MyPop1.CalcedInfo = Workspace.ActiveCatalog.CalcedInfo;
                    }
                }

                FyItem item;
                // With no focused node, the method returns before `IsAlreadyExchange` and
                // `SetControls` run, leaving the popup in its previous state.
                if (OperatingTreeList.FocusedNode != null)
                {
                    item = OperatingTreeList.FocusedNode.Tag as FyItem;
                }
                else
                {
                    return;
                }

                // A focused node without a `FyItem` tag keeps the previous `Item` and
                // `SelectedText` but still resets the exchange flag and the controls.
                if (item != null)
                {
                    MyPop1.Item = item;
                    MyPop1.SelectedText = item.Name;
                }
                MyPop1.IsAlreadyExchange = false;
                MyPop1.SetControls(new object[] { "CalcedInfo", "ROW", "COLUMN", "VALUE" });
            }
            catch (Exception ex)
            {
                // Rewrapping drops the original exception type, but the new message carries the
                // full `ToString()` text, including its stack trace.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// popcontainer的按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void popupContainerEdit_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowSelectPop();
        }


        SysVarsPopForm m_MyPop;
        #endregion

        #region 其他函数
        /// <summary>
        /// 有活动计算时先计算汇总类别再计算分部分项
        /// </summary>
        /// <param name="forceCalc"></param>
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            // With a workspace, the call goes to the workspace's calculator, so this form does no
            // calculation of its own.
            if (Workspace != null)
            {
                // Does nothing without a workspace; forceCalc is passed through unchanged.
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }
        #endregion
    }



}
