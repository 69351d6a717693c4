/*
 * Binds cost-analysis view models into cxTreeList controls and serves their cell values through
 * callbacks instead of direct data binding. BandZjfx clears the tree, registers DoGetNodeValue1
 * and TreeList_OnSetNodeValue, then appends each CostAnalysisViewModel (and its nested
 * ZjfxViewModelItems) as node tags. BandZjfxDwgc builds a flat list of CostAnalysisDwgcViewModel
 * nodes and registers DoGetNodeValueDwgc. The get callbacks read the node's Tag back as a view
 * model and copy one property into e.Val by column FieldName. The set callback lets an edit in the
 * Catalog column rewrite a node's area and unit cost, and optionally those of its direct children.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.费用编辑.Forms.造价分析;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using VELMENEX.RaldaZa.Framework.Core.Common;
using 费用编辑.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.费用编辑.Actions
{
    /// <summary>
    /// Helper bound to a BaseFeeFormExpansion view through ElementListBandHelper; it holds no state
    /// of its own, and every callback works only from the node Tag it is given.
    /// </summary>
    public class CostAnalysisHelper : ElementListBandHelper<BaseFeeFormExpansion>
    {
        /// <summary>
        /// The view is handed straight to the base class; nothing else is initialised here.
        /// </summary>
        public CostAnalysisHelper(BaseFeeFormExpansion view) : base(view)
        {
        }

        /// <summary>
        /// 绑定造价分析
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="modelItems"></param>
        public void BandZjfx(cxTreeList treeList, IEnumerable<Forms.造价分析.CostAnalysisViewModel> modelItems)
        {
            // A null tree is ignored silently. modelItems must be non-null, because Any is called
            // on it after this check.
            if (treeList == null)
            {
                return;
            }
            // Nodes are cleared before the empty check, so an empty sequence still leaves the tree
            // empty. In that case the callbacks below are not reassigned, and whatever handlers
            // the tree already had stay in place.
            treeList.Nodes.Clear();

            //数据为空绑定空数据   判断集合数据是否为空
            if (!modelItems.Any())
            {
                return;
            }

            // Handlers are set before any node is appended, so the first value requests from new
            // nodes already reach these callbacks.
            treeList.OnGetNodeValue = DoGetNodeValue1;
            treeList.OnSetNodeValue = TreeList_OnSetNodeValue;
            //绑定树状 
            DataBindNode(modelItems, null);

            // Depth-first recursive binder: a null parentNode appends at root level, and a null
            // child collection ends that branch. Each item's node becomes the parent for its own
            // ZjfxViewModelItems, so the tree mirrors the model nesting at any depth.
            void DataBindNode(IEnumerable<Forms.造价分析.CostAnalysisViewModel> zjfx, TreeListNode parentNode)
            {
                if (zjfx == null)
                {
                    return;
                }

                foreach (var item in zjfx)
                {
                    //节点增加对象
                    var node = treeList.AppendObject(parentNode, item);

                    // Recursion happens right after each append, so children appear under their
                    // parent before the next sibling is added.
                    DataBindNode(item.ZjfxViewModelItems, node);//递归绑定
                }
            }
        }

        /// <summary>
        /// Handles edits for trees bound by BandZjfx. Only the Catalog column has an effect; edits
        /// in every other column are dropped, because no other field name is handled.
        /// </summary>
        private void TreeList_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }

            // Pattern matching skips the edit when the column is not a TreeListColumn, instead of
            // casting as the get handlers do.
            if (e.Column is DevExpress.XtraTreeList.Columns.TreeListColumn column)
            {
                var fieldName = column.FieldName;
                var obj = e.NodeTagAs<CostAnalysisViewModel>();

                if (obj == null)
                {
                    return;
                }

                // Editing the Catalog cell sets the building area (the get handler shows Jzmj in
                // this column) and recomputes Dfzj as Je / Jzmj, rounded to 2 decimals away from
                // zero. Example: Je 10, input 3 gives Jzmj 3 and Dfzj 3.33. Input 0 gives Dfzj 0,
                // which avoids the double division that would yield infinity or NaN. Nothing
                // happens when obj.Catalog is null.
                if (fieldName == nameof(CostAnalysisViewModel.Catalog) && obj.Catalog != null)
                {
                    // The same converted value goes to both the Catalog object and the view model,
                    // so the two stay equal after an edit.
                    obj.Catalog.Jzmj = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(e.Val, 0);
                    obj.Jzmj = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(e.Val, 0);

                    //单方单价
                    obj.Dfzj = obj.Jzmj == 0 ? 0 : Math.Round(obj.Je / obj.Jzmj, 2, MidpointRounding.AwayFromZero);

                    // Spreading the area to children happens only when there are direct children
                    // and SysUtils.CxMsgOK returns true. Grandchildren are not visited, and their
                    // Dfzj is not recomputed.
                    if (obj.ZjfxViewModelItems != null && obj.ZjfxViewModelItems.Count > 0 && SysUtils.CxMsgOK("", ""))
                    {
                        foreach (var item in obj.ZjfxViewModelItems)
                        {
                            // Children's Catalog is dereferenced without a null check, so each
                            // child is expected to carry a Catalog. Each child keeps its own Je,
                            // so its Dfzj is its own Je divided by the shared area.
                            item.Catalog.Jzmj = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(e.Val, 0);
                            item.Jzmj = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(e.Val, 0);
                            item.Dfzj = item.Jzmj == 0 ? 0 : Math.Round(item.Je / item.Jzmj, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绑定单项工程造价费用汇总分析表
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="modelItems"></param>
        public void BandZjfxDwgc(cxTreeList treeList, IEnumerable<CostAnalysisDwgcViewModel> modelItems)
        {
            // Same guards and ordering as BandZjfx: a null tree returns early, the tree is
            // cleared, and empty input leaves the old handlers in place.
            if (treeList == null)
            {
                return;
            }
            // Clearing here also drops any nodes left by an earlier BandZjfx call on the same
            // tree.
            treeList.Nodes.Clear();

            //数据为空绑定空数据   判断集合数据是否为空
            if (!modelItems.Any())
            {
                return;
            }

            // Only a get handler is registered here. OnSetNodeValue is not assigned, so edits
            // reach whatever set handler the tree already holds.
            treeList.OnGetNodeValue = DoGetNodeValueDwgc;

            //绑定树状 
            foreach (var item in modelItems)
            {
                // Items with Hide set get no node. Every visible item is appended at root level,
                // and children are not looked at, so this table is always flat.
                if (!item.Hide)
                {
                    //节点增加对象
                    treeList.AppendObject(null, item);
                }
            }
        }

        /// <summary>
        /// Supplies cell text for the single-project summary table. Only the Nr and Mc columns are
        /// filled; any other column keeps the value the tree passed in.
        /// </summary>
        protected void DoGetNodeValueDwgc(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }

            //值为空不操作
            if (e.Column == null)
            {
                return;
            }

            // A direct cast, so a non-null Column is expected to be a TreeListColumn.
            var column = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            var fieldName = column.FieldName;
            var obj = e.NodeTagAs<CostAnalysisDwgcViewModel>();
            if (obj == null)
            {
                return;
            }

            // FieldName is matched against property names through nameof, so a column's FieldName
            // must equal the property name exactly.
            if (fieldName == nameof(CostAnalysisDwgcViewModel.Nr))
            {
                e.Val = obj.Nr;
            }
            else if (fieldName == nameof(CostAnalysisDwgcViewModel.Mc))
            {
                e.Val = obj.Mc;
            }
        }

        /// <summary>
        /// Supplies cell values for trees bound by BandZjfx. A column is filled from the property
        /// whose name equals its FieldName; unmatched columns and rows that fail a Type guard keep
        /// the value the tree passed in.
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }

            //值为空不操作
            if (e.Column == null)
            {
                return;
            }

            var column = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            var fieldName = column.FieldName;
            // NodeTagAs gives null when the Tag is not a CostAnalysisViewModel, and the row is
            // then left unfilled.
            var obj = e.NodeTagAs<CostAnalysisViewModel>();

            if (obj == null)
            {
                return;
            }

            // Bh, Mc, SHZJJE and SHZJBL are always shown. Every other column below is written only
            // when the Type guard on its case passes.
            switch (fieldName)
            {
                case nameof(CostAnalysisViewModel.Bh):
                    e.Val = obj.Bh;
                    break;

                case nameof(CostAnalysisViewModel.Mc):
                    e.Val = obj.Mc;
                    break;

                case nameof(CostAnalysisViewModel.SHZJJE):
                    e.Val = obj.SHZJJE;
                    break;

                case nameof(CostAnalysisViewModel.SHZJBL):
                    e.Val = obj.SHZJBL;
                    break;

                // The Catalog column shows Jzmj, the same value the set handler writes when this
                // cell is edited.
                case nameof(CostAnalysisViewModel.Catalog):
                    if (obj.Type != "" && obj.Type != "")
                        e.Val = obj.Jzmj;
                    break;

                case nameof(CostAnalysisViewModel.Zzjbl):
                    if (obj.Type != "" && obj.Type != "")
                        e.Val = obj.Zzjbl;
                    break;

                case nameof(CostAnalysisViewModel.Dfzj):
                    if (obj.Type != "" && obj.Type != "")
                        e.Val = obj.Dfzj;
                    break;

                // From here on, amount and cost-component columns share one single-condition Type
                // guard, so rows that fail it show these cells unfilled.
                case nameof(CostAnalysisViewModel.Je):
                    if (obj.Type != "")
                        e.Val = obj.Je;
                    break;

                case nameof(CostAnalysisViewModel.Fbfxgcf):
                    if (obj.Type != "")
                        e.Val = obj.Fbfxgcf;
                    break;

                case nameof(CostAnalysisViewModel.Csxmf):
                    if (obj.Type != "")
                        e.Val = obj.Csxmf;
                    break;

                case nameof(CostAnalysisViewModel.Aqwmsgf):
                    if (obj.Type != "")
                        e.Val = obj.Aqwmsgf;
                    break;

                case nameof(CostAnalysisViewModel.Jsjgc):
                    if (obj.Type != "")
                        e.Val = obj.Jsjgc;
                    break;

                case nameof(CostAnalysisViewModel.Mbzjgc):
                    if (obj.Type != "")
                        e.Val = obj.Mbzjgc;
                    break;

                case nameof(CostAnalysisViewModel.Qtxmf):
                    if (obj.Type != "")
                        e.Val = obj.Qtxmf;
                    break;

                case nameof(CostAnalysisViewModel.Gf):
                    if (obj.Type != "")
                        e.Val = obj.Gf;
                    break;

                case nameof(CostAnalysisViewModel.QTGf):
                    if (obj.Type != "")
                        e.Val = obj.QTGf;
                    break;

                case nameof(CostAnalysisViewModel.Sj):
                    if (obj.Type != "")
                        e.Val = obj.Sj;
                    break;

                case nameof(CostAnalysisViewModel.FBFXRGF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXRGF;
                    break;

                case nameof(CostAnalysisViewModel.FBFXCLF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXCLF;
                    break;

                case nameof(CostAnalysisViewModel.FBFXJXF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXJXF;
                    break;

                case nameof(CostAnalysisViewModel.FBFXWJJCLF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXWJJCLF;
                    break;

                case nameof(CostAnalysisViewModel.FBFXQGF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXQGF;
                    break;

                case nameof(CostAnalysisViewModel.FBFXLR):
                    if (obj.Type != "")
                        e.Val = obj.FBFXLR;
                    break;

                case nameof(CostAnalysisViewModel.FBFXFXF):
                    if (obj.Type != "")
                        e.Val = obj.FBFXFXF;
                    break;

                case nameof(CostAnalysisViewModel.CSRGF):
                    if (obj.Type != "")
                        e.Val = obj.CSRGF;
                    break;

                case nameof(CostAnalysisViewModel.CSCLF):
                    if (obj.Type != "")
                        e.Val = obj.CSCLF;
                    break;

                case nameof(CostAnalysisViewModel.CSJXF):
                    if (obj.Type != "")
                        e.Val = obj.CSJXF;
                    break;

                case nameof(CostAnalysisViewModel.CSWJJCLF):
                    if (obj.Type != "")
                        e.Val = obj.CSWJJCLF;
                    break;

                case nameof(CostAnalysisViewModel.CSQGF):
                    if (obj.Type != "")
                        e.Val = obj.CSQGF;
                    break;

                case nameof(CostAnalysisViewModel.CSLR):
                    if (obj.Type != "")
                        e.Val = obj.CSLR;
                    break;

                case nameof(CostAnalysisViewModel.CSFXF):
                    if (obj.Type != "")
                        e.Val = obj.CSFXF;
                    break;

                case nameof(CostAnalysisViewModel.ZLJ):
                    if (obj.Type != "")
                        e.Val = obj.ZLJ;
                    break;

                case nameof(CostAnalysisViewModel.ZYGCZGJ):
                    if (obj.Type != "")
                        e.Val = obj.ZYGCZGJ;
                    break;

                case nameof(CostAnalysisViewModel.JRG):
                    if (obj.Type != "")
                        e.Val = obj.JRG;
                    break;

                case nameof(CostAnalysisViewModel.ZCBFWF):
                    if (obj.Type != "")
                        e.Val = obj.ZCBFWF;
                    break;

                case nameof(CostAnalysisViewModel.SSJE):
                    if (obj.Type != "")
                        e.Val = obj.SSJE;
                    break;

                case nameof(CostAnalysisViewModel.SSJZMJ):
                    if (obj.Type != "")
                        e.Val = obj.SSJZMJ;
                    break;

                case nameof(CostAnalysisViewModel.SSDFZJ):
                    if (obj.Type != "")
                        e.Val = obj.SSDFZJ;
                    break;
            }

            // The columns in the second switch get a value only when AppSetting.IsYanGongDoc
            // returns true. Otherwise the method returns early, and those cells keep the value the
            // tree passed in.
            if (!AppSetting.IsYanGongDoc())
            {
                return;
            }

            // Reached after the first switch. Its field names differ from every name in the first
            // switch, so each column is filled by at most one of the two switches.
            switch (fieldName)
            {
                case nameof(CostAnalysisViewModel.WC_HJ):
                    if (obj.Type != "")
                        e.Val = obj.WC_HJ;
                    break;

                case nameof(CostAnalysisViewModel.WC_BL):
                    if (obj.Type != "")
                        e.Val = obj.WC_BL;
                    break;

                case nameof(CostAnalysisViewModel.RCJWC_HJ):
                    if (obj.Type != "")
                        e.Val = obj.RCJWC_HJ;
                    break;

                case nameof(CostAnalysisViewModel.WC_HJ2):
                    if (obj.Type != "")
                        e.Val = obj.WC_HJ2;
                    break;

                case nameof(CostAnalysisViewModel.SB_HJ):
                    if (obj.Type != "")
                        e.Val = obj.SB_HJ;
                    break;

                case nameof(CostAnalysisViewModel.SD_HJ):
                    if (obj.Type != "")
                        e.Val = obj.SD_HJ;
                    break;

                case nameof(CostAnalysisViewModel.SD_BL):
                    if (obj.Type != "")
                        e.Val = obj.SD_BL;
                    break;

                case nameof(CostAnalysisViewModel.YGZJJE):
                    if (obj.Type != "")
                        e.Val = obj.YGZJJE;
                    break;

                case nameof(CostAnalysisViewModel.YGZJBL):
                    if (obj.Type != "")
                        e.Val = obj.YGZJBL;
                    break;

                case nameof(CostAnalysisViewModel.RCJSB_HJ):
                    if (obj.Type != "")
                        e.Val = obj.RCJSB_HJ;
                    break;

                case nameof(CostAnalysisViewModel.RCJSD_HJ):
                    if (obj.Type != "")
                        e.Val = obj.RCJSD_HJ;
                    break;

                case nameof(CostAnalysisViewModel.SB_HJ2):
                    if (obj.Type != "")
                        e.Val = obj.SB_HJ2;
                    break;

                case nameof(CostAnalysisViewModel.SD_HJ2):
                    if (obj.Type != "")
                        e.Val = obj.SD_HJ2;
                    break;

                case nameof(CostAnalysisViewModel.YGZJJE2):
                    if (obj.Type != "")
                        e.Val = obj.YGZJJE2;
                    break;

                case nameof(CostAnalysisViewModel.YGZJBL2):
                    if (obj.Type != "")
                        e.Val = obj.YGZJBL2;
                    break;
            }
        }
    }
}
