/*
 * Builds price and fee figures for a project item from the item's own quantity and its parent's
 * quantity, and writes the results into a CalcInfoStack. The two unit-price methods take the ratio
 * of the item's quantity (GCL) to its parent's and scale price values by it. They then copy the
 * scaled values onto entries that already exist in the stack. CalcGljByInfo computes the item's
 * HLItems inside a pushed stack frame. It sorts them into machine-shift items handled as one
 * batch, fuel and power items, and all others. For the province "重庆市" only, DoRldl first adds fuel
 * and power quantities from semi-finished sub-items onto the fuel and power list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        #region 计算项目下的综合单价的汇总
        /// <summary>
        /// 对项目进行综合单价汇总
        /// </summary>
        private void CalcXmAllZhdj(FyTable curFyTable, XmItem curProject, CalcInfoStack infoStack)
        {
            // A null table or stack, or an item whose IsFb() is true, ends the call without
            // touching the stack.
            if (curFyTable == null) return;
            if (infoStack == null) return;
            if (curProject.IsFb()) return;

            // The quantity is used raw when IgnoreRound is set. Otherwise it is rounded, to the
            // digits from the accuracy helper under the new precision setting or to the default
            // WsGcl.
            double p_cur_xm_tz = AppSetting.IgnoreRound ? curProject.GCL : CoreDecimal.SDecimal(curProject.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(curProject, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            double p_parent_tz = 0;
            XmItem p_parent = curProject.ReversalParent<XmItem>(false);
            if (p_parent != null)
            {
                p_parent_tz = AppSetting.IgnoreRound ? p_parent.GCL : CoreDecimal.SDecimal(p_parent.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(p_parent, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            }
            // The ratio stays 0 when there is no parent XmItem or the parent quantity rounds to 0.
            // In that case every scaled value becomes zero. For example, a quantity of 2.5 under a
            // parent of 10 gives 0.25.
            double p_bl = 0;
            if (p_parent_tz != 0)
            {
                p_bl = p_cur_xm_tz / p_parent_tz;
            }
            List<InfoItem> p_newInfoItems = new List<InfoItem>();
            // CalcFyItemZhdj receives the ratio and fills p_newInfoItems with one entry per fee
            // item it handles.
            curFyTable.ForEachElements<FyItem>(fyItem => CalcFyItemZhdj(fyItem, p_bl, p_newInfoItems), false, true, true);

            foreach (InfoItem p_info in p_newInfoItems)
            {
                // Matching is by name. Entries with no counterpart in the stack are skipped, so
                // this merge never adds new names to the stack.
                InfoItem p_infoitem = infoStack.FindInfo(p_info.Name);
                if (p_infoitem == null)
                {
                    continue;
                }
                p_infoitem.Exp = p_info.Exp;
                p_infoitem.SetSL(p_info.GetSL());
                // The OR keeps any origin flags the entry already carries and adds the unit-price
                // flag.
                p_infoitem.OriginType |= InfoItemOriginType.综合单价;
                p_infoitem.SetUseCalc(true);
            }
            p_newInfoItems = null;
        }
        /// <summary>
        /// 开始计费
        /// </summary>
        private void CalcFyFromFyTable(XmItem curProject, CalcInfoStack infoStack)
        {
            // Same guards and ratio as CalcXmAllZhdj, but the values come from the stack's current
            // frame instead of a fee table.
            if (curProject == null) return;
            if (infoStack == null) return;
            if (curProject.IsFb()) return;

            double p_cur_xm_tz = AppSetting.IgnoreRound ? curProject.GCL : CoreDecimal.SDecimal(curProject.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(curProject, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            double p_parent_tz = 0;
            XmItem p_parent = curProject.ReversalParent<XmItem>(false);
            if (p_parent != null)
            {
                p_parent_tz = AppSetting.IgnoreRound ? p_parent.GCL : CoreDecimal.SDecimal(p_parent.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(curProject, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            }
            double p_bl = 0;
            if (p_parent_tz != 0)
            {
                p_bl = p_cur_xm_tz / p_parent_tz;
            }
            List<InfoItem> p_newitems = new List<InfoItem>();
            if (infoStack.CurInfo != null && infoStack.CurInfo.InfoItems != null)
            {
                foreach (InfoItem p_item in infoStack.CurInfo.InfoItems)
                {
                    InfoItem p_newitem = new InfoItem();
                    // The prefix makes each copy match the stack entries kept under the prefixed
                    // name, not the source entry itself.
                    p_newitem.Name = Ccxm.ZHDJPREFIX + p_item.Name;
                    p_newitem.Exp = p_item.Exp;
                    double p_sl = p_item.GetSL();
                    if (!AppSetting.IgnoreRound)
                    {
                        int p_ws = AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetAccuracy(Ccxm.QDXM, Ccxm.ZHDJ, "", GcDefaultSetting.DefWsRule.WsZhdj) : gDFrBGLOWmF.WS_ZHDJ;
                        // The value is rounded both before and after scaling. With 2 digits,
                        // 12.346 becomes 12.35, times 0.5 gives 6.175, and that is rounded again
                        // to 2 digits.
                        p_sl = QDCommonFormula.RoundEx(QDCommonFormula.RoundEx(p_sl, p_ws) * p_bl, p_ws);
                    }
                    else
                    {
                        p_sl = p_sl * p_bl;
                    }
                    p_newitem.SetSL(p_sl);
                    p_newitem.SetUseCalc(true);
                    p_newitems.Add(p_newitem);
                }
            }
            // As in CalcXmAllZhdj, only names already in the stack are overwritten, and their
            // existing origin flags are kept.
            foreach (InfoItem p_newitem in p_newitems)
            {
                InfoItem p_olditem = infoStack.FindInfo(p_newitem.Name);
                if (p_olditem == null)
                {
                    continue;
                }
                p_olditem.Exp = p_newitem.Exp;
                p_olditem.SetSL(p_newitem.GetSL());
                p_olditem.OriginType |= InfoItemOriginType.综合单价;
                p_olditem.SetUseCalc(true);
            }
            p_newitems = null;
        }
        #endregion

        #region 劳保、工机具、专项进行分摊处理。
        /// <summary>
        /// 对项目的劳保、工机具、专项分摊
        /// </summary>
        private void CalcFyFromLbGjj(FyTable curFyTable, XmItem curProject)
        {
            if (curFyTable == null) return;
            if (curProject == null) return;
            // The parent quantity stays 0 when there is no parent XmItem. Both quantities go to
            // CalcFyItemLbGjj, which works out the apportioned share itself.
            double p_parent_sl = 0;
            double p_cur_sl = AppSetting.IgnoreRound ? curProject.GCL : CoreDecimal.SDecimal(curProject.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(curProject, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            XmItem p_parent = curProject.ReversalParent<XmItem>(false);
            if (p_parent != null)
            {
                p_parent_sl = AppSetting.IgnoreRound ? p_parent.GCL : CoreDecimal.SDecimal(p_parent.GCL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(curProject, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            }
            curFyTable.FyItems.ForEachElements<FyItem>(item => CalcFyItemLbGjj(item, p_cur_sl, p_parent_sl), true);

        }
        #endregion
        /// <summary>
        /// 按计算规则设置计算信息的保留位数
        /// </summary>
        private void CalcCsxmByInfo(CalcInfoStack infoStack, bool isSetInfoType)
        {
            // Rounding is skipped entirely under IgnoreRound. Otherwise isSetInfoType picks the
            // total digits WS_HJ instead of the unit-price digits WS_DJ.
            if (!AppSetting.IgnoreRound)
            {
                infoStack.FormatWs(isSetInfoType ? gDFrBGLOWmF.WS_HJ : gDFrBGLOWmF.WS_DJ);
            }
        }
        /// <summary>
        /// 对工料机进行计算，包括，量，自定义量、基价
        /// </summary>
        private void CalcGljByInfo(IEnumerable<RaldaZa.QD2013.Model.HLItem> hlItems, CalcInfoStack infoStack, bool isCalcAll = true)
        {
            // Any exception is logged and swallowed, so the caller carries on with whatever values
            // were set before the failure.
            try
            {
                if (hlItems != null && hlItems.Any<HLItem>())
                {
                    // PushInfo is paired with PopInfo in the finally block, so the stack stays
                    // balanced even when an item throws.
                    infoStack.PushInfo();
                    try
                    {
                        List<HLItem> jxcshs = null;
                        List<HLItem> rldl = null;
                        List<HLItem> gsc = null, yqyb = null;
                        // The three extra lists exist only for this province. Elsewhere they stay
                        // null, and the null checks below skip adding to them.
                        if (AppSetting.CurProvince == "重庆市")
                        {
                            rldl = new List<HLItem>();
                            gsc = new List<HLItem>();
                            yqyb = new List<HLItem>();
                        }
                        foreach (HLItem hlItem in hlItems)
                        {
                            // Each item is reset to depth 1 before the IsCalcItem filter runs, so
                            // skipped items are reset too.
                            hlItem.ItemDepth = 1;
                            if (!IsCalcItem(hlItem))
                            {
                                continue;
                            }
                            // Items with unit "台班", apart from the listed BH and YBH codes, are
                            // only collected here. They are computed together by CalcJxsh after
                            // the loop.
                            if (hlItem.DW == "台班" && hlItem.BH != "600104036" && hlItem.BH != "600101569" && hlItem.YBH != "999999990" && hlItem.YBH != "999999991")
                            {
                                if (jxcshs == null)
                                {
                                    jxcshs = new List<HLItem>();
                                }
                                jxcshs.Add(hlItem);
                            }
                            else if (hlItem.IsRlDl())
                            {
                                // Fuel and power items get a base quantity of "0" and are not
                                // computed one by one. In this province DoRldl later replaces that
                                // with the summed quantity.
                                hlItem.JcSlExp = "0";
                                if (rldl != null)
                                {
                                    rldl.Add(hlItem);
                                }
                            }
                            else
                            {
                                // An item that is IsJxtb but not IsYqYb goes to gsc, and an IsYqYb
                                // item goes to yqyb. Either way it is still computed normally
                                // below.
                                if (!hlItem.IsYqYb() && hlItem.IsJxtb())
                                {
                                    if (gsc != null)
                                    {
                                        gsc.Add(hlItem);
                                    }
                                }
                                if (hlItem.IsYqYb())
                                {
                                    if (yqyb != null)
                                    {
                                        yqyb.Add(hlItem);
                                    }
                                }
                                CalcNoJxCshAndRldl(hlItem, infoStack, isCalcAll);
                                // In the IsShModel mode, an item whose ShTypeCalced is false has
                                // its change type set after its calculation.
                                if (!hlItem.ShTypeCalced && JjCommon.IsShModel)
                                {
                                    MultiDocumentHelper.SetItemChangeType(hlItem, null);
                                }
                            }
                        }
                        if (jxcshs != null)
                        {
                            CalcJxsh(jxcshs, infoStack);
                        }
                        // Both DoRldl passes must run before CalcRldlHlForCq so that the fuel and
                        // power list holds the summed quantities when it is computed.
                        if (AppSetting.CurProvince == "重庆市")
                        {
                            DoRldl(gsc, rldl);
                            DoRldl(yqyb, rldl);
                            CalcRldlHlForCq(rldl, infoStack);
                        }
                    }
                    finally
                    {
                        infoStack.PopInfo(1d, true);
                    }
                }
            }
            catch (Exception p_ex)
            {
                LogHelper.LogError(p_ex.Message);
                Trace.TraceError(p_ex.Message);
            }
        }

        /// <summary>
        /// 将半成品中的燃料动力按用量汇总到燃料动力列表。
        /// </summary>
        private void DoRldl(List<HLItem> gsc, List<HLItem> rldl)
        {
            // Both lists are null outside the province branch, so the call then does nothing.
            if (gsc == null) return;
            if (rldl == null) return;
            HLItem p_finditem = null;
            foreach (HLItem p_gsc in gsc)
            {
                if (p_gsc.BcpItems.Count > 0)
                {
                    foreach (HLItem p_item in p_gsc.BcpItems)
                    {
                        if (p_item.IsRlDl())
                        {
                            // The contribution is the sub-item's quantity times its parent's
                            // quantity. For example, 0.3 per unit across 20 units adds 6.
                            double p_fcb = p_item.SL;
                            double p_gsl = p_gsc.SL;
                            double p_value = p_fcb * p_gsl;
                            // Find returns the first entry with the same BH, so repeated codes
                            // from different sub-items build up in one entry.
                            p_finditem = rldl.Find(aItem => aItem.BH == p_item.BH);
                            // A code not yet listed gets a new HLItem under the owning XmItem,
                            // with prices copied from the sub-item. It is also appended to rldl so
                            // later matches find it.
                            if (p_finditem == null)
                            {
                                // With no owning XmItem, no item is created and this contribution
                                // is dropped.
                                XmItem p_xm = p_gsc.ReversalParent<XmItem>(false);
                                if (p_xm != null)
                                {
                                    p_finditem = p_xm.HLItems.Add();
                                    p_finditem.BH = p_item.BH;
                                    p_finditem.MC = p_item.MC;
                                    p_finditem.GG = p_item.GG;
                                    p_finditem.LB = p_item.LB;
                                    p_finditem.SQJJ = p_item.SQJJ;
                                    p_finditem.JJ = p_item.JJ;
                                    p_finditem.SHJJ = p_item.SHJJ;
                                    p_finditem.SQDJ = p_item.SQDJ;
                                    p_finditem.DJ = p_item.DJ;
                                    p_finditem.SHDJ = p_item.SHDJ;
                                    p_finditem.ItemDepth = 1;
                                    p_finditem.IsJj = true;
                                    rldl.Add(p_finditem);
                                }
                            }
                            if (p_finditem != null)
                            {
                                // The contribution is added on top of the item's current quantity,
                                // not assigned.
                                p_finditem.SL += p_value;
                            }
                        }
                    }
                }
            }
            // After all sums are in, each entry's base quantity expression becomes its total as
            // text. It is rounded unless IgnoreRound is set, and this replaces the "0" set in
            // CalcGljByInfo.
            foreach (HLItem p_rl in rldl)
            {
                if (p_rl != null)
                {
                    p_rl.JcSlExp = AppSetting.IgnoreRound ? p_rl.SL.ToString() : RoundValue(p_rl.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(p_rl, Ccxm.ZBGLJ, GcDefaultSetting.DefWsRule.WsHlSl) : gDFrBGLOWmF.WS_HLSL).ToString();
                }
            }
        }
    }
}
