/*
 * Shows the items of the active catalog's ZXJSCSZGJ fee table in a tree list and marks their
 * review state with colours, strikeout and indicator prefixes. Init restores the saved column
 * layout and applies the font size. RefreshData rebinds the items through ZXJSCSZGJBandHelper and
 * switches the unit and quantity columns by review mode. RefreshView either repaints the existing
 * nodes or rebinds them. ReFrRefreshTreeList recalculates the project and then only repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Nodes;
using rRichTextBox;

namespace 专项技术措施暂估价
{
    public partial class 专项技术措施暂估价窗体 : BaseQtFyExpansionView, IBaseZXJSCSZGJFormExpansion
    {
        /// <summary>
        /// The two category columns are made visible only when AppSetting.CurProvince equals this
        /// code, since the designer code never sets them visible.
        /// </summary>
        private const string CategoryColumnsProvince = "PROVINCE_CODE";
        /// <summary>
        /// Passed to SetFontSize from Init, so rows start in 9-point Tahoma.
        /// </summary>
        private int toolBarStyle = 9;
        private ZXJSCSZGJBandHelper bandHelper;
        /// <summary>
        /// Root passed to Band. It is set to 0 in the constructor and nothing here changes it, so
        /// binding starts at the top level.
        /// </summary>
        private long parentId;

        public 专项技术措施暂估价窗体()
        {
            InitializeComponent();
            parentId = 0L;
            if (AppSetting.CurProvince == CategoryColumnsProvince)
            {
                colCategory1.Visible = true;
                colCategory2.Visible = true;
            }
            // These callbacks give each node its indicator text and colour. They are wired here in
            // code, beside the designer's event hookups.
            tlzyzgjDetail.OnGetIndicatorDrawedString = new Func<TreeListNode, string>(treeList1_OnGetIndicatorDrawedString);
            tlzyzgjDetail.OnGetIndicatorDrawedColor = new Func<TreeListNode, Color>(treeList1_OnGetIndicatorDrawedColor);
        }

        public cxTreeList OperatingTreeList { get { return tlzyzgjDetail; } }

        /// <summary>
        /// Created on first access, with this form passed to the helper, and reused afterwards.
        /// </summary>
        public ZXJSCSZGJBandHelper BandHelper { get { return bandHelper ?? (bandHelper = new ZXJSCSZGJBandHelper(this)); } }

        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            base.Init(xmWorkspace);
            // Restores the saved column layout of the tree, whose LayoutName is "ZXJSCSZGJ",
            // before applying the font.
            CxTreeListUtils.RestoreLayout(OperatingTreeList);
            SetFontSize(toolBarStyle);
        }

        public override void SetFontSize(int size)
        {
            tlzyzgjDetail.Appearance.Row.Font = new Font("tahoma", size);
            FontSizeSetting.SetColumnHeaderFont(tlzyzgjDetail, size);
        }

        public override void BandActions()
        {
            // Hands toolStrip1's items (add, delete, insert, separator and the hidden set-unit
            // button) to the base class for binding.
            base.BandControls(toolStrip1.Items);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Unlike the FyTable property, this line does not check Workspace or ActiveCatalog for
            // null before reading the table.
            BandHelper.Band(OperatingTreeList, Workspace.ActiveCatalog.FyTables.ZXJSCSZGJ().FyItems, parentId, null, true);
            BandHelper.GetAndSetVal(OperatingTreeList);
            // Runs on every refresh, so a change of review mode shows up at the next refresh. In
            // review mode the unit column reads "计量单位" and quantity is shown; otherwise the column
            // reads "工作内容" and quantity is hidden.
            if (JjCommon.IsShModel)
            {
                colUnitName.Caption = "计量单位";
                colQuantity.Visible = true;
            }
            else
            {
                colUnitName.Caption = "工作内容";
                colQuantity.Visible = false;
            }
        }

        /// <summary>
        /// 刷新表体
        /// </summary>
        public void ReFrRefreshTreeList()
        {
            if (Workspace != null && Workspace.ActiveCatalog != null)
            {
                // Marks the active catalog as not calculated and recalculates the whole project,
                // then repaints only, without rebinding nodes.
                Workspace.ActiveCatalog.SetCalced(false, true);
                Workspace.Calcer.CalcProject(false);
            }
            RefreshView(true);
        }


        #region 界面操作

        public void FocuseThisNode(TreeListNode node)
        {
            if (OperatingTreeList != null)
                OperatingTreeList.LocateNode(node);
        }
        #endregion

        /// <summary>
        /// 当前费用表
        /// </summary>
        public RaldaZa.QD2013.Model.FyTable FyTable
        {
            get
            {
                // Returns null when there is no workspace or active catalog.
                if (Workspace == null || Workspace.ActiveCatalog == null)
                {
                    return null;
                }
                return Workspace.ActiveCatalog.FyTables.ZXJSCSZGJ();
            }
        }

        /// <summary>
        /// 得到方案类型
        /// </summary>
        public string GetFyTableType()
        {
            return "ZXJSCSZGJ";
        }
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            if (Workspace != null)
            {
                Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        #region 自动计算结果区域刷新

        /// <summary>
        /// 刷新功能
        /// </summary>
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // With true only the existing nodes are redrawn; with false RefreshData rebinds them
            // and resets the column settings.
            if (isOnlyRepaint)
            {
                tlzyzgjDetail.Refresh();
            }
            else
            {
                RefreshData();
            }
        }

        /// <summary>
        /// 当前界面tree列表里面选中按键的操作
        /// </summary>
        private void treeList1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on a focused cell moves editing to the next visible column, as long as the
            // tree has nodes.
            if (e.KeyCode == Keys.Return && OperatingTreeList.FocusedNode != null && OperatingTreeList.FocusedColumn != null)
            {
                if (OperatingTreeList.Nodes.Count > 0)
                {
                    RightRowEvent(OperatingTreeList);
                }
            }
        }

        private void RightRowEvent(cxTreeList item)
        {
            item.Focus();
            // The move wraps around: with five visible columns, index 2 goes to 3, and index 4
            // goes back to 0. The editor is then opened on the new column.
            if (item.FocusedColumn.VisibleIndex < (item.VisibleColumns.Count) - 1)
            {
                item.FocusedColumn = item.VisibleColumns[item.FocusedColumn.VisibleIndex + 1];
            }
            else
            {
                item.FocusedColumn = item.VisibleColumns[0];
            }
            if (item.FocusedColumn != null)
            {
                item.ShowEditor();
            }
        }

        #endregion

        private void treeList1_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Nodes whose Tag is not an FyItem keep the default drawing.
            FyItem fyMode = e.Node.Tag as FyItem;
            if (fyMode == null)
                return;
            //审核删除的项加删除线
            if (fyMode.ShDel)
            {
                // The strikeout font is built from the row font, so it keeps the size set by
                // SetFontSize.
                e.Appearance.Font = new Font(OperatingTreeList.Appearance.Row.Font, FontStyle.Strikeout);
            }

            // Cell colours apply only in review mode, while indicator colours apply in any mode.
            if (JjCommon.IsShModel)
            {
                switch (fyMode.Type)
                {
                    case ShType.Add:
                        e.Appearance.ForeColor = Color.Blue;
                        break;
                    case ShType.Delete:
                        e.Appearance.ForeColor = Color.DarkGray;
                        break;
                    case ShType.Change:
                        e.Appearance.ForeColor = Color.DarkRed;
                        break;
                }
            }
        }

        #region 资源组价
        /// <summary>
        /// 行指示器显示的文字：序号，审核增加、删除、变更的项加上前缀
        /// </summary>
        private string treeList1_OnGetIndicatorDrawedString(TreeListNode node)
        {
            string str = "";
            if (node != null)
            {
                FyItem fyMode = node.Tag as FyItem;
                if (fyMode != null)
                {
                    // The number is the node's 1-based visible index. For the third visible node,
                    // Add gives "C3", Delete "S3" and Change "B3", and other types stay "3". A
                    // null node or a non-FyItem node gives an empty string.
                    str = (OperatingTreeList.GetVisibleIndexByNode(node) + 1).ToStr();
                    switch (fyMode.Type)
                    {
                        case ShType.Add:
                            str = "C" + str;
                            break;
                        case ShType.Delete:
                            str = "S" + str;
                            break;
                        case ShType.Change:
                            str = "B" + str;
                            break;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// 行指示器文字的颜色，按审核状态区分
        /// </summary>
        private Color treeList1_OnGetIndicatorDrawedColor(TreeListNode node)
        {
            // Black is used for a null node, a non-FyItem node and any type other than Delete, Add
            // or Change. The other colours match those in the cell drawing.
            Color setColor = Color.Black;
            if (node != null)
            {
                FyItem fyMode = node.Tag as FyItem;
                if (fyMode != null)
                {
                    switch (fyMode.Type)
                    {
                        case ShType.Delete:
                            setColor = Color.DarkGray;
                            break;
                        case ShType.Add:
                            setColor = Color.Blue;
                            break;
                        case ShType.Change:
                            setColor = Color.DarkRed;
                            break;
                        default:
                            setColor = Color.Black;
                            break;
                    }
                }

            }
            return setColor;
        }
        #endregion

    }


}
