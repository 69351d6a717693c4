/*
 * Responds to field edits in the bill-quantity form's element tree by recalculating catalog totals
 * and refreshing the active expansion views. It also supplies navigation managers that are created
 * on first use and a helper that moves the tree focus to a visible row. The edit hooks compare the
 * edited field name against fixed sets of names returned by
 * HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90. For the matching fields they route into
 * CalcCatalogAndRefresh, which chains CalcCatalog, CanCalcCatalog, the view refreshes and
 * UpdateSummary.
 */
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
        private IDocumentWorkspace m_DocWorkspace;

        public NewFbfxBandHelper(BillQuantityForm view) : base(view)
        {
        }

        private RationNavigationManager m_RationNavigationManager;
        /// <summary>
        /// The manager is built once, from whatever View.RationName holds at the first read, and
        /// later reads return that same instance even if View.RationName changes.
        /// </summary>
        public RationNavigationManager RationNavigationManager
        {
            get
            {
                return m_RationNavigationManager ?? (m_RationNavigationManager = new RationNavigationManager(View.RationName));
            }
        }

        private ListingNavigationManager m_ListingNavigationManager;
        /// <summary>
        /// Like RationNavigationManager, this is created on first access from
        /// View.Document.GcInfo.Listing and then cached, so it keeps pointing at the listing that
        /// was current at that moment.
        /// </summary>
        public ListingNavigationManager ListingNavigationManager
        {
            get
            {
                return m_ListingNavigationManager ?? (m_ListingNavigationManager = new ListingNavigationManager(View.Document.GcInfo.Listing));
            }
        }


        /// <summary>
        /// 新增工程项目调用的方法
        /// </summary>
        /// <param name="xmItem"></param>
        public void AfterNewDe(XmItem xmItem)
        {
        }

        /// <summary>
        /// 计算分部分项的子目合计值
        /// </summary>
        void CalcCatalogAndRefresh()
        {
            // CalcCatalog runs before the CanCalcCatalog check, so it is called on both paths.
            // When the check fails, only the catalog view is redrawn, and the expansion views and
            // summary are left as they are.
            CalcCatalog();
            if (!CanCalcCatalog())
            {
                RefreshCatalogView();
                return;
            }
            // A cell still in edit mode is switched to browse before the two expansion-view
            // refreshes (true, then false) and the summary update.
            if (View.tlItems.CellState == RaldaZa.UIControl.TreeCellState.tcsEdit)
            {
                View.tlItems.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            }
            View.RefreshActiveExpansionView(true);
            View.RefreshActiveExpansionView(false);
            UpdateSummary(false);
        }

        /// <summary>
        /// Three independent checks run in sequence, so one edit can trigger several actions. For
        /// example, the field from code 254560 is in the first and second sets, so it gets
        /// CalcCatalogAndRefresh and then one more RefreshActiveExpansionView(false).
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {

            if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254560)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556502)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181454)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193078)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340510)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340544)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(377088)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(377102)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556516)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556530)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(447666)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(422052)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340698)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340876)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340924)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532460)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180734)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532876)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532916)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532930)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532958)
             )
            {
                CalcCatalogAndRefresh();
            }
            // This set holds 12 names. The name from code 167502 is in it but not in the first
            // set, so on its own it only refreshes the expansion view.
            if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254560)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556502)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340510)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340544)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193078)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532876)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532916)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532930)
                || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532958)
             )
            {
                View.RefreshActiveExpansionView(false);
            }
            // The name from code 167502 also recalculates the catalog, but only when the element
            // is an XmItem whose IsListing is true. Other elements just get the refresh above.
            if (element is XmItem && ((XmItem)element).IsListing && fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502))
            {
                CalcCatalogAndRefresh();
            }
        }

        /// <summary>
        /// The name set here is the same 12 as DoAfterSeValue's second set, but every match
        /// recalculates. Unlike DoAfterSeValue, this includes the code 167502 name for any element
        /// type.
        /// </summary>
        public override void DoAfterSeValue2(string fieldname, Element element)
        {

            if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254560)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556502)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340510)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340544)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193078)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532876)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532916)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532930)
                        || fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(532958)
           )
            {
                CalcCatalogAndRefresh();
            }
        }
        public override void DoAfterLoadData()
        {
        }

        /// <summary>
        /// 把光标移动到制定的行号
        /// </summary>
        /// <param name="rowNo"></param>
        public void FocuseNodeByRowNo(int rowNo)
        {
            // rowNo is a visible index, so it counts only rows currently shown in the tree. A row
            // under a collapsed parent, or an index past the end, yields null, and the method then
            // does nothing.
            TreeListNode node = (TreeListNode)View.tlItems.GetNodeByVisibleIndex(rowNo);
            if (node == null)
                return;
            // The change of FocusedNode is placed between TreeListOperator.Focus(false) and
            // Focus(true).
            View.TreeListOperator.Focus(false);
            View.tlItems.FocusedNode = node;
            View.TreeListOperator.Focus(true);
            // After the focus change, the node's Tag is passed to SetActiveXmItem, so the active
            // item follows the newly focused row.
            SetActiveXmItem(View, node.Tag);
        }

    }
}
