/*
 * Reacts to edits in a bill-quantity form's item tree. After a field is set, it checks the field
 * name against resource-string lists to decide whether to recalculate the catalog, refresh the
 * tree or revert the edit, and whether to refresh the expansion view. It also builds ration and
 * listing navigation managers on first use from the view's project path. It can focus a tree node
 * by its visible row index. All steps act through the View from the base helper, which holds the
 * tree, the current data row and the cell state.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.BillQuantity.Node;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.DataProcess.Model;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Drawing;
using System.Linq.Expressions;
using RaldaZa.QD2013.DataProcess.Dal;
using RaldaZa.QD2013.PrintPreview;
using RaldaZa.AMShare;
using System.Data.OleDb;
namespace RaldaZa.QD2013.工程量.Actions
{
    /// <summary>
    /// 定额项目表里的功能操作
    /// </summary>
    public partial class FbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
        #region 变量表
        IDocumentWorkspace documentWorkspace;
        RaldaZa.QD2013.DataProcess.RationNavigationManager rationNavigation;
        /// <summary>
        /// Built on first read from View.GetXmPathCode() and cached in rationNavigation, so later
        /// reads return the same instance. It is not rebuilt if the view's path changes afterwards.
        /// </summary>
        public RaldaZa.QD2013.DataProcess.RationNavigationManager RationNavigationManager
        {
            get
            {
                if (rationNavigation == null)
                {
                    rationNavigation = new RaldaZa.QD2013.DataProcess.RationNavigationManager(View.GetXmPathCode());
                }
                return (RaldaZa.QD2013.DataProcess.RationNavigationManager)rationNavigation;
            }

        }
        RaldaZa.QD2013.DataProcess.ListingNavigationManager listingNavigation;
        /// <summary>
        /// Same lazy pattern as the ration manager, keyed on GetJcType() of View.GetXmPath(). The
        /// view must be available at the first read.
        /// </summary>
        public RaldaZa.QD2013.DataProcess.ListingNavigationManager ListingNavigationManager
        {
            get
            {
                if (listingNavigation == null)
                {
                    listingNavigation = new RaldaZa.QD2013.DataProcess.ListingNavigationManager(View.GetXmPath().GetJcType());
                }
                return (RaldaZa.QD2013.DataProcess.ListingNavigationManager)listingNavigation;
            }

        }
        #endregion
        #region 事件表
        #region 核心事件  除原来的ACTION方法外

        
        /// <summary>
        /// 新增工程加载的相应方法
        /// </summary>
        /// <param name="xmItem"></param>
        /// <returns></returns>
        public void AfterNewDe(XmItem xmItem)
        {

        }
        /// <summary>
        /// 设置值后
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public override void DoAfterSeValue(string fieldname)
        {
            // Field names are looked up by resource id at each call and compared with fieldname. A
            // match in this first list triggers CalcCatalog and then either a full refresh or a
            // revert.
            if (new string[]
                {
                    ResourceStrings.ResourceStrings.GetString(250238),
                    ResourceStrings.ResourceStrings.GetString(233166),
                    ResourceStrings.ResourceStrings.GetString(527952),
                    ResourceStrings.ResourceStrings.GetString(177426),
                    ResourceStrings.ResourceStrings.GetString(189018),
                    ResourceStrings.ResourceStrings.GetString(325948),
                    ResourceStrings.ResourceStrings.GetString(326024),
                    ResourceStrings.ResourceStrings.GetString(357060),
                    ResourceStrings.ResourceStrings.GetString(357074),
                    ResourceStrings.ResourceStrings.GetString(510398),
                    ResourceStrings.ResourceStrings.GetString(510412),
                    ResourceStrings.ResourceStrings.GetString(421958),
                    ResourceStrings.ResourceStrings.GetString(396274),
                    ResourceStrings.ResourceStrings.GetString(527966),
                    ResourceStrings.ResourceStrings.GetString(179644),
                    ResourceStrings.ResourceStrings.GetString(326356),
                    ResourceStrings.ResourceStrings.GetString(326534),
                    ResourceStrings.ResourceStrings.GetString(326582)
                }.Contains(fieldname))
            {
                CalcCatalog();
                // The refresh runs only if ContainsCellChange reports a change. Otherwise the
                // pending cell change is rolled back.
                if (this.ContainsCellChange())
                {
                    //刷新树
                    if (View.State == TreeCellState.tcsEdit)
                    {
                        // The tree is put back into browse state first, so the rebuild does not
                        // run while a cell is still in edit mode.
                        View.SetTreeCellState(TreeCellState.tcsBrowse);
                    }
                    // Order matters here: the tree is refreshed first, then the expansion view,
                    // then the focused node is restored against the rebuilt tree.
                    View.RefreshTree(true);
                    View.RefreshActiveExpansionView(false);
                    RefreshFocusedNode(false);
                }
                else
                {
                    // No change was reported, so the catalog recalculation leaves the cell
                    // reverted rather than refreshing the tree.
                    RevertCellChange();
                }
            }
            // This second list overlaps the first. A field in both lists gets the expansion view
            // refreshed twice. A field only in this list refreshes just the expansion view, with
            // no catalog recalculation.
            if (new string[]
                {
                    ResourceStrings.ResourceStrings.GetString(250238),
                    ResourceStrings.ResourceStrings.GetString(233166),
                    ResourceStrings.ResourceStrings.GetString(527952),
                    ResourceStrings.ResourceStrings.GetString(325948),
                    ResourceStrings.ResourceStrings.GetString(326024),
                    ResourceStrings.ResourceStrings.GetString(189018),
                    ResourceStrings.ResourceStrings.GetString(166950),
                    ResourceStrings.ResourceStrings.GetString(527966)
                }.Contains(fieldname))
            {
                View.RefreshActiveExpansionView(false);
            }
        }
        /// <summary>
        /// 加载数据后
        /// </summary>
        /// <returns></returns>
        public override void DoAfterLoadData()
        {
        }
        /// <summary>
        /// 根据行号设置光标位置
        /// </summary>
        /// <param name="rowNo"></param>
        /// <returns></returns>
        public void FocuseNodeByRowNo(int rowNo)
        {
            //把光标置于新记录行
            TreeListNode focusNode = View.mTreeList.GetNodeByVisibleIndex(rowNo);
            // FocusedNode is assigned even when no node exists at rowNo, so an out-of-range index
            // leaves nothing focused. The current row and selection are then left unchanged.
            View.mTreeList.FocusedNode = focusNode;
            if (focusNode != null)
            {
                // The view's current data row follows the node's record, read as an XmItem.
                View.SetCurrentDataRow(focusNode.GetDataRecord<XmItem>());
                // Clearing first makes the newly focused node the only selected one.
                View.mTreeList.ClearSelection();
                focusNode.Selected = true;
            }
        }
        #endregion 除原来的ACTION方法外
        #endregion

    }
}
