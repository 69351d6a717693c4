/*
 * A workspace view that shows HL entries in the tree list tlMaterial and rebuilds them from the
 * current selection. Init connects the view to the workspace through LogicHelper, builds the
 * columns, applies the row height and sets layout flags from Default. Each time the HLList
 * property is read, it reads the workspace selection filter and gathers entries from one of three
 * sources: a selected QD item, a catalog tree or a single item. The result then goes through
 * FilterHLList. ShowGridLayoutDesigner and SetFontSize later adjust the same tree list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Model.工具类.ClHz;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace 工料机汇总
{
    public partial class GljGatherFrm : BaseGclExpansionView
    {
        /// <summary>
        /// The value is copied into the base view's RowHight during Init, so changing it here
        /// changes the row height of every instance.
        /// </summary>
        private int RowHeight = 9;

        private RaldaZa.QD2013.消耗量.Actions.GljBandHelper _bandHelper;

        /// <summary>
        /// Set to zero in the constructor before InitializeComponent runs.
        /// </summary>
        private long _index;

        /// <summary>
        /// Created when the form is constructed, so each view holds its own helper.
        /// </summary>
        readonly RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper _clHzHelper = new RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper();

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The tree list that the other methods here configure; its GridId also decides whether a
        /// layout message key is looked up.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlMaterial;

        public GljGatherFrm()
        {
            _index = 0;
            InitializeComponent();
        }

        #region 刷新视图

        /// <summary>
        ///     展示视图设计器
        /// </summary>
        public override void ShowGridLayoutDesigner()
        {
            // Stays empty when the grid has no id, so the designer is then opened without a
            // message-text key.
            var key = "";
            if (!string.IsNullOrEmpty(tlMaterial.GridId))
                key = (string)RaldaZa.UIControl.AppInit.Instance.RaldaZa_GetMessageText("GridLayout_Flat", tlMaterial.GridId + "横向展开");

            // The designer runs first and ApplyGridLayout runs after it, so the layout the
            // designer leaves is applied to tlMaterial with the same flat-layout flag.
            LogicHelper.ShowGridLayoutDesigner(tlMaterial, key, RaldaZa.QD2013.Default.IsFlatLayout);
            LogicHelper.ApplyGridLayout(tlMaterial, RaldaZa.QD2013.Default.IsFlatLayout);
        }

        /// <summary>
        ///     初始化视图
        /// </summary>
        /// <param name="xmWorkspace"></param>
        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            LogicHelper.InitView(this, xmWorkspace);
            // Columns are built after InitView and before the row height and the layout flags are
            // set.
            tlMaterial.InitColumns();
            RowHight = RowHeight;
            // Flat layout takes priority over inner view, so when both flags are set only the flat
            // branch runs and IsFlatView becomes true.
            if (RaldaZa.QD2013.Default.IsFlatLayout)
            {
                IsFlatView = true;
                tlMaterial.GridId += "";
            }
            else if (RaldaZa.QD2013.Default.IsInnerView)
            {
                tlMaterial.GridId += "";
            }
        }

        /// <summary>
        ///     设置表格的字体
        /// </summary>
        /// <param name="size"></param>
        public override void SetFontSize(int size)
        {
            // Only the size comes from the argument; the font face always comes from
            // Default.FontName, and the next call updates the column header fonts separately.
            tlMaterial.Appearance.Row.Font = new Font(RaldaZa.QD2013.Default.FontName, size);
            FontSizeSetting.SetColumnHeaderFont(tlMaterial, size);
        }

        #endregion

        public RaldaZa.QD2013.Model.HLList HLList
        {
            get
            {
                // Stays null when there is no workspace, no filter, or the filter has no
                // SelectDistinctItems, and FilterHLList still receives that null.
                RaldaZa.QD2013.Model.HLList result = null;
                if (XmWorkspace != null)
                {
                    var filter = XmWorkspace.Selection?.XmFilter;
                    if (filter != null && filter.SelectDistinctItems != null)
                    {
                        // Sources are checked in order: selected QD item, then catalog, then
                        // single item; only the first non-null one is used.
                        if (filter.SelectQdItem != null)
                        {
                            var list = new RaldaZa.QD2013.Model.HLList();
                            // The quantity Sl and the isDj flag are read once and passed unchanged
                            // to every AddXmItemHL call, together with the shared list.
                            var qdSl = filter.SelectQdItem.Sl;
                            var isDj = filter.SelectQdItem.Dw == "";
                            filter.SelectQdItem.XmItems.ForEach(item => AddXmItemHL(list, item, qdSl, isDj));
                            result = list;
                        }
                        else if (filter.SelectGcCatalog != null)
                        {
                            var list = new RaldaZa.QD2013.Model.HLList();
                            // Walks the catalog tree and adds each visited catalog's entries into
                            // one shared list through AddCatalogHL; the two true arguments go to
                            // ForEachCatalogs as given.
                            filter.SelectGcCatalog.ForEachCatalogs<GcCatalog>(catalog => AddCatalogHL(list, catalog), true, true);
                            result = list;
                        }
                        else if (filter.SelectItem != null)
                        {
                            // No new list is built here; the item's own HLItems collection is
                            // handed to FilterHLList.
                            result = filter.SelectItem.HLItems;
                        }
                    }
                }

                return FilterHLList(result);
            }
        }

        /// <summary>
        /// Designer-declared columns, bands and repository editors used by tlMaterial.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand16;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand17;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand18;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand19;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
    }
}
