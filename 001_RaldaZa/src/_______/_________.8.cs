/*
 * Shows the active catalog's specialised-works provisional-sum items in a banded tree list and
 * recalculates and repaints them on request. `Init` restores the tree's layout and picks which
 * bands show for the project's mode. `RefreshData` binds the table's items through a lazily
 * created `ZyzgjBandHelper` and adjusts columns per mode. Each row's indicator colour and number
 * come from the item's `ShType`. Pressing Enter cycles focus across the visible columns, wrapping
 * from the last back to the first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

using Newtonsoft.Json.Linq;
using RaldaZa.UIControl;

using 专业工程暂估价;
using 专业工程暂估价.Actions;

namespace 专业工程暂估价
{
    public partial class 专业工程暂估价窗体 :
        RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, IBaseZyzgjFormExpansion
    {
        /// <summary>
        /// Passed to `SetFontSize` in `Init`, where it becomes the point size of the row and header
        /// fonts.
        /// </summary>
        int columnCount = 9;

        ZyzgjBandHelper bandHelper;

        /// <summary>
        /// Sent to every `Band` call from `RefreshData`; nothing shown here changes it from 0.
        /// </summary>
        long eshareIndex = 0;
        public cxTreeList OperatingTreeList { get { return tlzyzgjDetail; } }

        /// <summary>
        /// Builds the helper on first access, tied to this form, and returns that same instance
        /// afterwards.
        /// </summary>
        public ZyzgjBandHelper BandHelper
        {
            get
            {
                if (bandHelper == null)
                {
                    bandHelper = new ZyzgjBandHelper(this);
                }

                return bandHelper;
            }
        }


        /// <summary>
        /// Set once `ApplyXmFflSet(true)` has run, so repeated `RefreshData` calls in simple mode
        /// apply it only once per form instance.
        /// </summary>
        bool xmFflSetChanged = false;

        public 专业工程暂估价窗体()
        {
            InitializeComponent();

            // `Delete`, `Change` and `Add` get their own colours; any other `ShType`, a null node
            // or a non-`FyItem` tag returns `default(Color)`.
            tlzyzgjDetail.OnGetIndicatorDrawedColor = (node) =>
            {
                Color color = default(Color);
                if (node != null)
                {
                    var item = node.Tag as FyItem;
                    if (item != null)
                    {
                        var shType = item.GetShType();
                        switch (shType)
                        {
                            case ShType.Delete:
                                color = Color.DarkRed;
                                break;
                            case ShType.Change:
                                color = Color.Blue;
                                break;
                            case ShType.Add:
                                color = Color.DarkOrange;
                                break;
                            default:
                                break;
                        }
                    }
                }
                return  color;
            };

            //序号
            tlzyzgjDetail.OnGetIndicatorDrawedString = (node) => {
                string str = "";

                if (node != null)
                {
                    var item = node.Tag as FyItem;
                    if (item != null)
                    {
                        // The visible index is zero-based, so the third visible row is numbered
                        // "3".
                        str = (tlzyzgjDetail.GetVisibleIndexByNode(node) + 1).ToString();

                        var shType = item.GetShType();
                        // `Add` and `Delete` wrap the number in their format strings; `Change`
                        // keeps the plain number.
                        if (shType != ShType.None)
                        {
                            if (shType == ShType.Add)
                            {
                                str = String.Format(RaldaZa.QD2013.QdViewShare.RdrcStr.YH_WDMBCZ, str);
                            }
                            else if (shType == ShType.Delete)
                            {
                                str = String.Format(RaldaZa.QD2013.QdViewShare.RdrcStr.YH_YDMBCZ, str);
                            }
                        }
                    }
                }

                return str;
            };
        }


        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            base.Init(xmWorkspace);

            // The tree is named after its table type, as the other provisional sum page names its
            // tree, and its saved layout is restored and the font size applied, as that page does.
            // Editable is decided afterwards, for the whole tree, from the project's read-only state.
            SetLayoutName(tlzyzgjDetail, RaldaZa.QD2013.Model.FyTableType.FyZyzgj.ToString());
            CxTreeListUtils.RestoreLayout(tlzyzgjDetail);
            SetFontSize(columnCount);
            tlzyzgjDetail.OptionsBehavior.Editable = !IsReadOnlyProject();

            // Simple mode hides the quantity and choice columns and two bands; CIM projects hide
            // the extra and choice bands; otherwise the extra band gets a caption and three bands
            // are hidden.
            if (IsSimpleMode())
            {
                this.colNum.Visible = false;
                this.colChoice.Visible = false;
                this.bandBianMa.Visible = false;
                this.bandExtra2.Visible = false;
            }
            else if (IsCimProject())
            {
                this.bandExtra.Visible = false;
                this.bandChoice.Visible = false;
            }
            else
            {
                this.bandExtra.Caption = "保证较好条件实现绿色施工所需费用";
                this.bandBianMa.Visible = false;
                this.bandExtra2.Visible = false;
                this.bandChoice.Visible = false;
            }
        }

        private void OnTreeListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter acts only with a focused node and column and at least one visible column,
                // because `MoveToNextColumn` reads `FocusedColumn.VisibleIndex`.
                if (tlzyzgjDetail.FocusedNode != null && tlzyzgjDetail.FocusedColumn != null)
                {
                    if (tlzyzgjDetail.VisibleColumns.Count > 0)
                    {
                        MoveToNextColumn(tlzyzgjDetail);
                    }
                }
            }
        }

        private void MoveToNextColumn(RaldaZa.UIControl.cxTreeList tree)
        {
            // The editor is closed before focus moves so that the cell being edited is finished
            // first.
            tree.CloseEditor();
            // Wraps around: with 9 visible columns (indexes 0 to 8), focus on index 8 moves to
            // index 0.
            if (tree.FocusedColumn.VisibleIndex < tree.VisibleColumns.Count - 1)
            {
                tree.FocusedColumn = tree.Columns.ColumnByVisibleIndex(OperatingTreeList.FocusedColumn.VisibleIndex + 1);
            }
            else
            {
                tree.FocusedColumn = tree.Columns.ColumnByVisibleIndex(0);
            }

            if (tree.FocusedColumn != null)
            {
                tree.ShowEditor();
            }
        }

        public override void SetFontSize(int size)
        {
            // `size` is used directly as the point size of a Tahoma font for rows; headers are set
            // by the shared font helper.
            tlzyzgjDetail.Appearance.Row.Font = new Font("Tahoma", size);
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont(tlzyzgjDetail, size);
        }

        public override void BandActions()
        {
            BandControls(this.toolStripBottom.Items);
        }

        public override void RefreshData() {
            // Binding has to come before `GetAndSetVal`, which works on the freshly bound tree.
            BandHelper.Band(this.OperatingTreeList, this.FyTable.FyItems, eshareIndex, null, true);
            BandHelper.GetAndSetVal(this.OperatingTreeList);

            // GBQD mode shows the amount column; simple mode shows the code column and hides the
            // bottom toolbar; otherwise the choice column gets its caption.
            if (IsGbqdMode())
            {
                colChoice.Caption = "";
                colAmount.Visible = true;
                colBianMa.Visible = false;
            }
            else if (IsSimpleMode())
            {
                colChoice.Caption = "";
                colAmount.Visible = false;
                colBianMa.Visible = true;
                this.toolStripBottom.Visible = false;
            }
            else
            {
                colChoice.Caption = "保证较好条件实现绿色施工所需费用";
                colAmount.Visible = false;
                colBianMa.Visible = false;
            }

            if (IsSimpleMode() && !xmFflSetChanged)
            {
                ApplyXmFflSet(true);
                xmFflSetChanged = true;
            }
        }

        #region IFyTableForm 接口
        public void FocuseThisNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (OperatingTreeList != null)
            {
                OperatingTreeList.FocusedNode = node;
            }
        }


        /// <summary>
        /// 工程建设其它费用分表
        /// </summary>
        public FyTable FyTable
        {
            get
            {
                // Null when there is no workspace or active catalog, so callers must check it, as
                // `ReFrRefreshTreeList` does.
                return (Workspace == null || Workspace.ActiveCatalog == null) ? null : Workspace.ActiveCatalog.FyTables.Zygczgj();
            }
        }

        public string GetFyTableType()
        {
            return "";
        }

        /// <summary>
        /// 计算活动窗口的当前分表一级目录
        /// </summary>
        /// <param name="forceCalc"></param>
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            // Does nothing when no workspace is attached.
            if (Workspace != null)
            {
                Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        #endregion


        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // A full refresh goes through `ReFrRefreshTreeList`, which ends with
            // `RefreshView(true)`; that call takes the repaint-only branch, so it doesn't loop.
            if (!isOnlyRepaint)
            {
                ReFrRefreshTreeList();
            }
            else
            {
                tlzyzgjDetail.Refresh();
            }
        }

        /// <summary>
        /// 刷新TreeList的主要区别是不改变当前选择的实线框
        /// </summary>
        public void ReFrRefreshTreeList()
        {
            // Without a workspace or table the recalculation is skipped, but the tree is still
            // repainted.
            if (Workspace != null && FyTable != null)
            {
                // The table is marked for recalculation before the active catalog is recalculated,
                // and the repaint comes last.
                FyTable.SetCalced(false, true);
                Workspace.Calcer.CalcActiveCatalog(false);
            }
            RefreshView(true);
        }
    }
}
