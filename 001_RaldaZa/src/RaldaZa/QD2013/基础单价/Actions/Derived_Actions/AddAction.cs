/*
 * Adds material rows, picked in a material search dialog, to the consumption list of the current
 * selection. PerformAction finds the selected node and list, then handles each picked material in
 * turn. For each one it creates a row, applies province-specific flags and child changes, records
 * history operations and mementos, appends a tree node, and refreshes prices and calculation
 * flags. The mementos from all rows are returned as one history group. GetRationBh and the
 * recursive CopyItems/CopyChildItems rebuild a row's child rows from standard rate data, and
 * AddMaterials fills new rows directly from material data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Consumption;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Consumption.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.消耗量.Actions;
namespace RaldaZa.QD2013.基础单价.Actions.Derived_Actions
{
    /// <summary>
    /// 封装增加（添加element）的类
    /// </summary>
    [Cmd("消耗量.增加")]
    public class AddAction : XhlViewAction
    {
        public AddAction(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Tracks the last appended tree node so the finally block can focus it.
            TreeListNode node1 = null;
            CheckTreeList();

            HLList li;
            TreeListNode tn;
            HLItem el;
            // Suspends tree updates while nodes are appended in the loop, so the tree is not
            // redrawn once per row.
            OperatingTreeList.BeginUnboundLoad();//开始非绑定加载
            try
            {
                #region 选择物料
                // Resolves the selected tree node, the list that receives the rows, and the
                // selected row. When this fails, nothing is added and the method returns null.
                if (GetSelectObj(out tn, out li, out el))
                {
                    // A null result skips the loop, but an empty history group is still returned
                    // below.
                    List<IMaterialData> list = MaterialSearchFrm.SelectXXJMaterialList("修改-设置材料", null);
                    // Collects the mementos of every added row and its history entries, so one
                    // group can describe the whole batch.
                    using (GenAndSetMementoMonitor addHisMen = new GenAndSetMementoMonitor())
                    {
                        if (list != null)
                        {
                            HsOprHelper hs;
                            foreach (IMaterialData data in list)
                            {
                                // Each material gets its own operation helper, which is disposed
                                // when that row is finished.
                                using (hs = new HsOprHelper())
                                {
                                    // The new row is added to the list right away; every row
                                    // then gets its undo memento, tree node and price update.
                                    HLItem itemx = li.Add();

                                    itemx.AssignMaterial(data, false, false);

                                    itemx.IsJj = true;

                                    // For Yunnan 13 projects, a row whose category comes in as
                                    // 基础单价 is relabelled as 预算单价.
                                    if (itemx.LB == "基础单价" && RaldaZa.QD2013.QDCommon.AppSetting.IsYunNanSheng13Project())
                                    {
                                        itemx.LB = "预算单价";
                                    }

                                    RaldaZa.QD2013.Model.Utils.JxzlbHelper.SetClZlb(itemx);

                                    if (itemx.HasChild())
                                    {
                                        foreach (var xItem in itemx.BcpItems)
                                        {
                                            xItem.IsJj = true;
                                            // Outside Guizhou, every child row keeps IsJj = true
                                            // and the loop moves on.
                                            if (AppSetting.CurProvince != "贵州")
                                            {
                                                continue;
                                            }
                                            // In Guizhou, fuel/power and electricity-fee child
                                            // rows are hidden and not marked with IsJj.
                                            if (xItem.IsRlDl() || xItem.IsDlf())
                                            {
                                                xItem.IsJj = false;
                                                xItem.IsInvisible = true;
                                            }
                                        }
                                    }

                                    if (AppSetting.CurProvince == "贵州" && itemx.IsJxtb())
                                    {
                                        itemx.AutoAllocateForMachine(JjCommon.CurrentPayTaxMode);
                                    }

                                    // Rule that applies only to Yunnan 20 projects.
                                    if (AppSetting.CurProvince == "云南" && AppSetting.IsYunNanSheng20Project())
                                    {
                                        if (itemx.IsDiMo())
                                        {
                                            // The row is rebuilt from the first standard rate
                                            // found for its source number. If there is no number,
                                            // no match, or no rate data, only the rebuild is
                                            // skipped; the row is still recorded and shown below.
                                            var clLB = GetRationBh(itemx.GetYBh());
                                            List<RationData> ldata = string.IsNullOrEmpty(clLB) ? null : new RationNavigationManager().GetRationData(clLB, true, "", false, false);
                                            if (ldata != null && ldata.Count > 0)
                                            {
                                                var tmpXm = new XmItem();
                                                DataConvertUtils.Data2DeItem(ldata[0], tmpXm);
                                                // Child rows are ordered by ShDel (false first) and
                                                // then by material type order. OrderBy is stable, so
                                                // rows with equal keys keep their source order
                                                // before being copied under the new row.
                                                var tmpHLists = tmpXm.HLItems.OrderBy(o => o.ShDel).ThenBy(o => RaldaZa.WELRILIN.Model.CLLBHelper.GetMatTypeOrder(o.LB)).ToList();
                                                CopyItems(itemx.BcpItems, tmpHLists);
                                            }
                                        }
                                        else
                                        {
                                            // For rows that are not IsDiMo but are IsZhJx, two
                                            // levels of children are marked with IsJj.
                                            if (itemx.IsZhJx())
                                            {
                                                foreach (var item in itemx.BcpItems)
                                                {
                                                    item.IsJj = true;
                                                    foreach (var e in item.BcpItems)
                                                    {
                                                        e.IsJj = true;
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    #region 解决在消耗量界面材机明细增加材料时,指标编号和指标名称没有及时更新
                                    // Gyfs is copied from the picked material before the row is
                                    // serialized for the history record below.
                                    itemx.Gyfs = data.Gyfs;

                                    // Records the add operation with the row's serialized text,
                                    // its ident and the ident of the list owner.
                                    hs.AddAddHlOpr(itemx.WriteToString(true), itemx.Ident, li.GetOwner().Ident);
                                    addHisMen.Add(itemx.GenerateMemento(MementoKind.Add));
                                    // Finds the nearest XmItem ancestor that satisfies IsDex. When
                                    // there is one, a history entry naming the row's BH and MC is
                                    // added to it, and that entry's memento joins the group.
                                    var parentxm = itemx.ReversalParent<Element, XmItem>(true, x => x.IsDex());
                                    if (parentxm != null)
                                    {
                                        var hs1 = parentxm.AddHs(HsType.AddHl, string.Format(GlobalNotify.HsAddHl, itemx.BH, itemx.MC), hs.ToString(), "");
                                        addHisMen.Add(hs1.GenerateMemento(MementoKind.Add));
                                    }

                                    #endregion

                                    // The node's parent is the selected node's parent, so the row
                                    // appears as a sibling of the selection. It is null when no
                                    // node is selected.
                                    node1 = OperatingTreeList.AppendObject(tn == null ? null : tn.ParentNode, itemx);

                                    // Extra child nodes are added only when the list belongs
                                    // directly to an XmItem.
                                    if (itemx.GetParent() is XmItem)
                                    {
                                        AddXHLZCNode(node1, itemx, data);

                                    }
                                    // Price refresh, price adjustment and the calc flags come
                                    // after the row is fully built and placed in the tree.
                                    itemx.GetDocument().GetHelpers().CljgHelper.UpdateHlItemXxj(itemx, null, false, false, 0.0);
                                    WjtzHelper.PerformWjtzForCl(itemx, new string[] { "物价基期" });
                                    itemx.SetCalced(false, true);


                                    if (JjCommon.IsShModel == true)
                                    {
                                        // Receives the mementos collected so far, including those
                                        // of earlier rows in the batch.
                                        QDBusiness.MultiDocumentHelper.SetItemAddType(itemx, (List<IMemento>)addHisMen);
                                    }


                                    itemx.SetShTypeCalced(false, true);
                                    // If the top-level item is IsQdx and uses ZjFs, it is switched
                                    // to HjFs once a row is added.
                                    var x1 = (XmItem)itemx.GetTopXm();
                                    if (x1 != null && x1.IsQdx() && x1.ZJFS == XmZjfs.ZjFs)
                                        x1.ZJFS = XmZjfs.HjFs;
                                }
                            }
                        }

                        // Built inside the using block, before the monitor is disposed.
                        return new ElementHistoryMementoGroup(CmdDesp.AddHlCmd, addHisMen);
                    }
                }
                #endregion
                return null;
            }
            finally
            {
                // Runs on every exit path, including the early returns,
                // so recalculation, EndUnboundLoad and the view refresh always follow the
                // BeginUnboundLoad above.
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.EndUnboundLoad();//结束非绑定加载
                // node1 holds the last appended node. It stays null if nothing was added.
                this.FocuseThisNode(node1);
                FocuseThisList();
                workspace.RefreshActiveExpansionView(true);
            }
        }

        /// <summary>
        /// Maps the display text of a source number to a rate-code prefix. Null, empty or unknown
        /// text gives an empty string, and PerformAction then skips the rate lookup.
        /// </summary>
        private string GetRationBh(string ybh)
        {
            if (string.IsNullOrEmpty(ybh))
                return string.Empty;
            if (ybh == "电费单价")
                return "DFJ";
            if (ybh == "基础预算单价")
                return ToolsMenuTsbNh.XXJPREFIX;
            if (ybh == "市场价")
                return "JHCLF.";
            if (ybh == "预算定额")
                return "JHCLFHJ.";
            if (ybh == "人材机汇总")
                return "RC分部分项汇总";
            return string.Empty;
        }

        /// <summary>
        /// 根据属性值，添加具体物料
        /// </summary>
        /// <param name="el"></param>
        /// <param name="li"></param>
        /// <param name="materials"></param>
        private void AddMaterials(HLItem el, HLList li, IList<IMaterialData> materials)
        {
            // A null list or null material list adds nothing and raises no error.
            if (li == null)
                return;
            if (materials == null)
                return;
            // Creates one row per material. The quantity feeds SL, YSSL and, as text, the base
            // quantity expression JcSlExp. UpdateJe then recomputes the amount from the copied
            // prices.
            foreach (IMaterialData matData in materials)
            {
                RaldaZa.QD2013.Model.HLItem itemx = li.NewItem();
                itemx.BH = matData.BH;
                itemx.YBH = matData.BH;
                itemx.MC = matData.MC;
                itemx.DW = matData.DW;
                itemx.GG = matData.GG;
                itemx.PP = matData.PP;
                itemx.IsJj = true;
                itemx.IsZg = false;
                itemx.XTZZSL = matData.ZZSL;
                itemx.ZZSL = matData.ZZSL;
                itemx.SQJJ = matData.SQJJ;
                itemx.JJ = matData.JJ;
                itemx.SHJJ = matData.SHJJ;
                itemx.SQDJ = matData.SQDJ;
                itemx.DJ = matData.DJ;
                itemx.SHDJ = matData.SHDJ;
                itemx.LB = matData.LB;
                itemx.JcSlExp = matData.SL.ToString();
                itemx.YSSL = matData.SL;
                itemx.SL = matData.SL;
                itemx.CLINFOBH = matData.CLINFOBH;
                itemx.Jjkmc = matData.Jjkmc;
                itemx.UpdateJe();
            }
        }

        /// <summary>
        /// 根据属性值，添加具体物料
        /// </summary>
        /// <param name="target"></param>
        /// <param name="sources"></param>
        private void CopyItems(HLList target, List<HLItem> sources)
        {
            // Either argument being null leaves the target unchanged.
            if (target == null)
                return;
            if (sources == null)
                return;
            foreach (RaldaZa.QD2013.Model.HLItem matData in sources)
            {
                // Copies identity, price and quantity fields. IsJj is set to true and IsZg to
                // false whatever the source values are.
                RaldaZa.QD2013.Model.HLItem itemx = target.NewItem();
                itemx.BH = matData.BH;
                itemx.YBH = matData.YBH;
                itemx.MC = matData.MC;
                itemx.DW = matData.DW;
                itemx.GG = matData.GG;
                itemx.PP = matData.PP;
                itemx.IsJj = true;
                itemx.IsZg = false;
                itemx.XTZZSL = matData.XTZZSL;
                itemx.ZZSL = matData.ZZSL;
                itemx.SQJJ = matData.SQJJ;
                itemx.JJ = matData.JJ;
                itemx.SHJJ = matData.SHJJ;
                itemx.SQDJ = matData.SQDJ;
                itemx.DJ = matData.DJ;
                itemx.SHDJ = matData.SHDJ;
                itemx.LB = matData.LB;
                itemx.JcSlExp = matData.JcSlExp;
                itemx.YSSL = matData.YSSL;
                itemx.SL = matData.SL;
                // This assignment replaces the expression copied above with the text of the source
                // quantity divided by 100. YSSL is then reset to the undivided SL.
                itemx.JcSlExp = (matData.SL/100).ToString();
                itemx.YSSL = itemx.SL;
                itemx.CLINFOBH = matData.CLINFOBH;
                itemx.Jjkmc = matData.Jjkmc;
                itemx.UpdateJe();
                // Nested child rows are copied recursively, one level per BcpItems depth of the
                // source.
                CopyChildItems(itemx.BcpItems, matData.BcpItems);

            }
        }

        /// <summary>
        /// Copies every source row into the destination list and then recurses into its BcpItems.
        /// Unlike CopyItems, it keeps the source JcSlExp and YSSL as they are. Null lists stop the
        /// recursion.
        /// </summary>
        private void CopyChildItems(HLList dstTmp, HLList sourceTmp)
        {
            if (dstTmp == null)
                return;
            if (sourceTmp == null)
                return;
            foreach (RaldaZa.QD2013.Model.HLItem data in sourceTmp)
            {
                RaldaZa.QD2013.Model.HLItem itemx = dstTmp.NewItem();
                #region 拷贝信息
                itemx.BH = data.BH;
                itemx.YBH = data.YBH;
                itemx.MC = data.MC;
                itemx.DW = data.DW;
                itemx.GG = data.GG;
                itemx.PP = data.PP;
                itemx.IsJj = true;
                itemx.IsZg = false;
                itemx.XTZZSL = data.XTZZSL;
                itemx.ZZSL = data.ZZSL;
                itemx.SQJJ = data.SQJJ;
                itemx.JJ = data.JJ;
                itemx.SHJJ = data.SHJJ;
                itemx.SQDJ = data.SQDJ;
                itemx.DJ = data.DJ;
                itemx.SHDJ = data.SHDJ;
                itemx.LB = data.LB;
                itemx.JcSlExp = data.JcSlExp;
                itemx.YSSL = data.YSSL;
                itemx.SL = data.SL;
                itemx.CLINFOBH = data.CLINFOBH;
                itemx.Jjkmc = data.Jjkmc;
                // The amount is recomputed from the copied prices before the children are copied.
                itemx.UpdateJe();
                #endregion
                CopyChildItems(itemx.BcpItems, data.BcpItems);

            }
        }
    }
}
