/*
 * Spreads an item's unit-price results over its child items and builds the aggregated sub-item
 * lines for a set of HLItem records. CalcHLItems pushes a frame on the CalcInfoStack and sorts the
 * records: fixed-unit lump items go to DealJc, and the rest are calculated through CalcMode. For
 * Anhui, it also collects certain sub-items, and DealLockDl adds their quantities into summary
 * lines that DealRl then calculates. CalcZhdjInfo and AttGzLjCalc both use the item's quantity and
 * its parent's quantity, rounded the same way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 按工程量占上级工程量的比例生成综合单价信息
        /// </summary>
        /// <param name="xm"></param>
        /// <param name="info"></param>
        private void CalcZhdjInfo(XmItem xm, CalcInfoStack info)
        {
            if (xm == null)
                return;
            if (info == null)
                return;
            if (xm.IsLock)
                return;

            // Quantities are rounded to the quantity precision unless IgnoreRound is set, so the
            // ratio below uses the same figures that are displayed.
            double sl = AppSetting.IgnoreRound ? xm.SL : NewMath.Round(xm.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(xm, "工程量", GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            double parentSl = 0D;
            // With no parent, or a parent quantity of zero, rate stays 0 and every copied value
            // below becomes 0.
            XmItem parent = xm.ReversalParent<XmItem>(false);
            if (parent != null)
            {
                parentSl = AppSetting.IgnoreRound ? parent.SL : NewMath.Round(parent.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(parent, "工程量", GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            }
            double rate = 0D;
            if (parentSl != 0D)
            {
                rate = sl / parentSl;
            }

            List<InfoItem> newItems = new List<InfoItem>();
            // Each entry of the current frame is copied under a prefixed name, so the results go
            // to separate entries rather than the originals. Example: sl 2 and parent 8 give a
            // rate of 0.25, so a value of 120.00 becomes 30.00.
            if (info.CurInfo != null && info.CurInfo.Items != null)
            {
                foreach (InfoItem item in info.CurInfo.Items)
                {
                    InfoItem newItem = new InfoItem();
                    newItem.Name = "UNKNOWN_PREFIX" + item.Name;
                    newItem.Exp = item.Exp;
                    double value = item.Value;
                    // The value is rounded once before it is scaled and again after, so without
                    // IgnoreRound the scaled result comes from the rounded unit price.
                    if (!AppSetting.IgnoreRound)
                    {
                        value = NewMath.Round(value, GetZhdjDigits());
                    }
                    value = AppSetting.IgnoreRound ? value * rate : NewMath.Round(value * rate, GetZhdjDigits());
                    newItem.Value = value;
                    newItem.IsFixed = true;
                    newItems.Add(newItem);
                }
            }

            foreach (InfoItem newItem in newItems)
            {
                // Only prefixed entries that already exist in the stack get the values; names with
                // no match are dropped.
                InfoItem target = info.GetInfoItem(newItem.Name);
                if (target == null)
                    continue;
                target.Exp = newItem.Exp;
                target.Value = newItem.Value;
                // The unit-price origin flag is added to any flags the entry already has.
                target.OriginType = target.OriginType | InfoItemOriginType.综合单价;
                target.IsFixed = true;
            }
        }

        /// <summary>
        /// Returns the unit-price digit count: the configured accuracy in the new-precision mode,
        /// with the default as a fallback, otherwise the project rule.
        /// </summary>
        private int GetZhdjDigits()
        {
            return AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetAccuracy("UNKNOWN_CATEGORY", "UNKNOWN_ELEMENT", "", GcDefaultSetting.DefWsRule.WsZhdj) : m_prjRule.WS_ZHDJ;
        }

        /// <summary>
        /// 计算集合
        /// </summary>
        /// <param name="hls"></param>
        /// <param name="info"></param>
        /// <param name="evalLockedItem"></param>
        private void CalcHLItems(IEnumerable<HLItem> hls, CalcInfoStack info, bool evalLockedItem = true)
        {
            try
            {
                // An empty or null collection pushes no frame, so nothing is popped for it.
                if (hls != null && hls.Any())
                {
                    info.PushInfo();
                    try
                    {
                        List<HLItem> jcHls = null;
                        List<HLItem> rlHls = null;
                        List<HLItem> yqYbHls = null;
                        List<HLItem> jxtbHls = null;

                        // The three extra lists exist only for Anhui; elsewhere they stay null and
                        // the add calls below that check for null skip them.
                        if (AppSetting.CurProvince == "安徽")
                        {
                            rlHls = new List<HLItem>();
                            jxtbHls = new List<HLItem>();
                            yqYbHls = new List<HLItem>();
                        }

                        foreach (var hl in hls)
                        {
                            // Every record in the collection is treated as a top-level row for
                            // this calculation.
                            hl.ItemDepth = 1;

                            // Records that fail IsStdFee are skipped entirely: they are not
                            // calculated or collected.
                            if (IsStdFee(hl))
                            {
                                // Items whose unit is "项" are set aside for DealJc and are not
                                // calculated here, except for the listed codes.
                                if (hl.DW == "项" && hl.BH != "200025" && hl.BH != "200043" && hl.YBH != "200036" && hl.YBH != "200902")
                                {
                                    if (jcHls == null)
                                    {
                                        jcHls = new List<HLItem>();
                                    }
                                    jcHls.Add(hl);
                                    continue;
                                }
                                // Summary-type items are marked as not aggregated and are not
                                // passed to CalcMode in this loop. In Anhui they are calculated
                                // later through DealRl, after their quantities have been summed.
                                if (hl.IsRlDl())
                                {
                                    hl.JcSlExp = "不汇总";
                                    if (rlHls != null) rlHls.Add(hl);
                                    continue;
                                }
                                else
                                {
                                    // An item can land in both Anhui lists only if IsYqYb is false
                                    // for the first and true for the second, so each item goes
                                    // into at most one of them.
                                    if (!hl.IsYqYb() && hl.IsJxtb() && jxtbHls != null)
                                    {
                                        jxtbHls.Add(hl);
                                    }
                                    if (hl.IsYqYb() && yqYbHls != null)
                                    {
                                        yqYbHls.Add(hl);
                                    }

                                    CalcMode(hl, info, evalLockedItem);

                                    if (hl.ShTypeCalced == false && JjCommon.IsShModel)
                                    {
                                        MultiDocumentHelper.SetItemChangeType(hl);
                                    }
                                }
                            }
                        }
                        if (jcHls != null) DealJc(jcHls, info);

                        // DealLockDl must run before DealRl so that the summed quantities are in
                        // place when the summary items are calculated.
                        if (AppSetting.CurProvince == "安徽")
                        {
                            DealLockDl(jxtbHls, rlHls);
                            DealLockDl(yqYbHls, rlHls);
                            DealRl(rlHls, info);
                        }
                    }
                    finally
                    {
                        // The finally block pops the frame pushed above, even when a step throws.
                        info.PopInfo(1D, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets no exception and any partial
                // results stay in place.
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// 汇总子项中需单列的项
        /// </summary>
        /// <param name="hls"></param>
        /// <param name="dlItems"></param>
        private void DealLockDl(List<HLItem> hls, List<HLItem> dlItems)
        {
            if (hls == null)
                return;
            if (dlItems == null)
                return;
            foreach (HLItem jchl in hls)
            {
                var subHls = jchl.BcpItems;
                if (subHls.Count <= 0) continue;
                foreach (HLItem subHl in subHls)
                {
                    // Only the summary-type sub-items are aggregated; their quantity is scaled by
                    // the parent's quantity. Example: parent SL 3 and sub SL 0.5 add 1.5.
                    if (subHl.IsRlDl() == false) continue;

                    double currSl = subHl.SL;
                    double parentCount = jchl.SL;
                    double resultAmount = currSl * parentCount;
                    // Matching is by code alone, so sub-items with the same BH from different
                    // parents build up on one line.
                    var existHl = dlItems.Find((t) => t.BH == subHl.BH);
                    if (existHl == null)
                    {
                            var itemX = jchl.ReversalParent<XmItem>(false);
                            if (itemX != null)
                            {
                                // A missing line is created under the parent's owning XmItem and
                                // added to dlItems, so later matches add to it. If no XmItem owner
                                // exists, that amount is lost.
                                existHl = itemX.HLItems.Add();
                                existHl.BH = subHl.BH;
                                existHl.MC = subHl.MC;
                                existHl.GG = subHl.GG;
                                existHl.LB = subHl.LB;

                                existHl.SQJJ = subHl.SQJJ;
                                existHl.JJ = subHl.JJ;
                                existHl.SHJJ = subHl.SHJJ;

                                existHl.SQDJ = subHl.SQDJ;
                                existHl.DJ = subHl.DJ;
                                existHl.SHDJ = subHl.SHDJ;

                                existHl.ItemDepth = 1;
                                existHl.IsJj = true;
                                dlItems.Add(existHl);
                            }
                      
                    }

                    // The amount is added to whatever SL the line already held, so calling this
                    // again adds the amount again.
                    if (existHl != null)
                        existHl.SL += resultAmount;

                }
            }

            // The quantity text is rewritten for every line in dlItems, which replaces the "不汇总"
            // marker set in CalcHLItems.
            foreach (var jjlHl in dlItems)
            {
                if (jjlHl != null)
                {
                    jjlHl.JcSlExp = AppSetting.IgnoreRound ? jjlHl.SL.ToString() : RoundValue(jjlHl.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(jjlHl, "工程量", GcDefaultSetting.DefWsRule.WsHlSl) : m_prjRule.WS_HLSL).ToString();
                }
            }
        }

        /// <summary>
        /// 处理调差费人材机项
        /// </summary>
        /// <param name="hls"></param>
        /// <param name="dlfItems"></param>
        private void DealJc(List<HLItem> hls, List<HLItem> dlfItems)
        {
            if (hls == null)
                return;
            if (dlfItems == null)
                return;
            HLItem dlfHlItem = null;

            foreach (var hl in hls)
            {
                // Records flagged as temporarily deleted or deleted are skipped.
                if (hl.TempDel || hl.ShDel)
                    continue;
                var subHls = hl.BcpItems;
                if (subHls.Count <= 0) continue;
                foreach (var subHl in subHls)
                {
                    if (subHl.IsDlf() == false) continue;
                    double currSl = subHl.SL;
                    double parentCount = hl.SL;

                    double resultAmount = currSl * parentCount;

                    // All matching sub-items build up on the one line with this code and name, and
                    // it is looked up again for each sub-item.
                    dlfHlItem = dlfItems.Find(i => i.BH == "800701" && Object.Equals(i.MC, "建筑垃圾运输费"));
                    if (dlfHlItem == null)
                    {
                        var itemX = hl.ReversalParent<XmItem>(false);
                        if (itemX != null)
                        {
                            // The line is created under the lump item's owning XmItem, with a
                            // fixed unit and the same price in every price field.
                            dlfHlItem = itemX.HLItems.Add();
                            dlfHlItem.BH = "800701";
                            dlfHlItem.MC = "建筑垃圾运输费";
                            dlfHlItem.LB = "100000";
                            dlfHlItem.DW = "元";
                            dlfHlItem.DJ = 0.75;
                            dlfHlItem.SQJJ = 0.75;
                            dlfHlItem.JJ = 0.75;
                            dlfHlItem.SHJJ = 0.75;
                            dlfHlItem.SQDJ = 0.75;
                            dlfHlItem.SHDJ = 0.75;
                            dlfHlItem.ItemDepth = 1;
                            dlfHlItem.IsJj = true;
                            dlfItems.Add(dlfHlItem);
                        }
                    }
                    if (dlfHlItem != null)
                        dlfHlItem.SL += resultAmount;
                }
            }
            foreach (var dlfHl in dlfItems)
            {
                if (dlfHl != null)
                {
                    // The quantity text is the rounded total unless IgnoreRound is set, and it
                    // uses the item-quantity precision.
                    dlfHl.JcSlExp = AppSetting.IgnoreRound ? dlfHl.SL.ToString() : RoundValue(dlfHl.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(dlfHl, "工程量", GcDefaultSetting.DefWsRule.WsHlSl) : m_prjRule.WS_HLSL).ToString();
                }
            }
        }

        /// <summary>
        /// 处理汇总的费用
        /// </summary>
        /// <param name="hls"></param>
        /// <param name="info"></param>
        private void DealRl(List<HLItem> hls, CalcInfoStack info)
        {
            // Runs CalcMode on each summary item, with locked items included in the evaluation.
            if (hls == null || hls.Count <= 0) return;

            foreach (var rlhl in hls)
            {
                CalcMode(rlhl, info, true);
            }
        }

        /// <summary>
        /// 设置计算保留位数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="evalLockItem"></param>
        private void ExecGzLj(CalcInfoStack info, bool evalLockItem)
        {
            if (AppSetting.IgnoreRound)
                return;

            // Sets the stack's digit count: the total digits when locked items are evaluated,
            // otherwise the unit-price digits. With IgnoreRound, the value is left unchanged.
            int ws = evalLockItem ? m_prjRule.WS_HJ : m_prjRule.WS_DJ;

            info.AmountValue = ws;
        }

        /// <summary>
        /// 定额的关联工作内容计算
        /// </summary>
        /// <param name="fytable"></param>
        /// <param name="xm"></param>
        private void AttGzLjCalc(FyTable fytable, XmItem xm)
        {
            if (fytable == null) return;
            if (xm == null) return;
            double qdsl = 0D;
            // Same quantity rounding as in CalcZhdjInfo. qdsl stays 0 when there is no parent
            // XmItem.
            double sl = AppSetting.IgnoreRound ? xm.SL : NewMath.Round(xm.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(xm, "工程量", GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            XmItem parent = xm.ReversalParent<XmItem>(false);
            if (parent != null)
            {
                qdsl = AppSetting.IgnoreRound ? parent.SL : NewMath.Round(parent.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(parent, "工程量", GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
            }
            // Every FyItem in the table is passed to CalcGzLjFy with the item quantity and the
            // parent quantity.
            fytable.FyItems.ForEachElements<FyItem>(fy => CalcGzLjFy(fy, sl, qdsl), true);
        }
    }
}
