/*
 * Works out a bill item's unit price (DJ) and total (HJ) for the current pricing pass, and keeps
 * the main calculation stack and the two per-period stack lists (sb and sd) in step with it.
 * CalcXmItem pushes a frame on every stack, computes child items first through CalcXmList, picks a
 * pricing rule from item.ZJFS, writes the results back to the item, and pops every frame in a
 * finally block with a scale tied to that rule. When AppSetting.IsYunNanSheng() holds with major
 * version tag "10", Fbfx and Cs items instead take their price from the fee table through
 * CalcZhdjCx, and CalcPeriodZhdj repeats that per period. ClearJss and RestoreJss bracket each
 * such call, and PushShortGclbInfo publishes totals under the item's short code.
 */
namespace RaldaZa.QD2013.PrjCalc
{
    using RaldaZa.Framework.Core;
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.验工.项目;
    using RaldaZa.QD2013.QDBusiness;
    using RaldaZa.QD2013.QDCommon;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region PrjCalc部分

        /// <summary>
        /// Computes one item and its children, then records the result on calcStack and on every
        /// period stack. Any exception from the body is logged and traced, not rethrown, so fields
        /// written before the failure keep their new values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcXmItem(XmItem item, XmListType listType, CalcInfoStack calcStack, List<CalcInfoStack> sbCalcStacks, List<CalcInfoStack> sdCalcStacks)
        {
            XmZjfs zjfs;
            double hj;
            double sl;
            double dj;
            try
            {
                // Read before the inner try because the finally block also needs it to choose the
                // pop scale.
                zjfs = item.ZJFS;
                // Every push here is matched by a pop in the finally block, so the main stack and
                // each period stack return to their starting depth even when the body throws.
                calcStack.PushInfo();
                foreach (CalcInfoStack stack in sbCalcStacks)
                {
                    stack.PushInfo();
                }
                foreach (CalcInfoStack stack2 in sdCalcStacks)
                {
                    stack2.PushInfo();
                }
                try
                {
                    hj = 0.0;
                    // Quantity precision is either the per-element accuracy (when the
                    // new-precision setting is on) or the project rule WS_GCL. With IgnoreRound
                    // the raw value is used. The same three-way choice repeats for every rounding
                    // below.
                    sl = AppSetting.IgnoreRound ? item.SL : GcMath.Round(item.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.工程量, GcDefaultSetting.DefWsRule.WsGcl) : m_prjRule.WS_GCL);
                    // Runs CurPeriodCount times but touches only periods the item has. For
                    // example, with CurPeriodCount 3 and two periods, indices 0 and 1 are rounded
                    // and 2 is skipped.
                    for (int i = 0; i < AppSetting.CurPeriodCount; i++)
                    {
                        if (i <= (item.YG.Periods.Count - 1))
                        {
                            XmYgPeriod period = item.YG.Periods[i];
                            period.Sb_Sl = AppSetting.IgnoreRound ? period.Sb_Sl : GcMath.Round(period.Sb_Sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.工程量, GcDefaultSetting.DefWsRule.WsGcl) : m_prjRule.WS_GCL);
                            period.Sd_Sl = AppSetting.IgnoreRound ? period.Sd_Sl : GcMath.Round(period.Sd_Sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.工程量, GcDefaultSetting.DefWsRule.WsGcl) : m_prjRule.WS_GCL);
                        }
                    }
                    // Children are computed first at scale 1.0. Their summed value seeds hj, which
                    // each branch below either discards or builds on.
                    if ((item.XmItems != null) && (item.XmItems.Count > 0))
                    {
                        hj = CalcXmList(item.XmItems, listType, calcStack, 1.0, sbCalcStacks, sdCalcStacks);
                    }
                    // Fixed-price modes and locked prices keep the stored DJ and ignore the
                    // children's sum, for example DJ 20 and sl 3 give hj 60 before rounding.
                    if ((zjfs == XmZjfs.YjFs) || (zjfs == XmZjfs.ZjFs) || item.LockDj)
                    {
                        dj = item.DJ;
                        hj = AppSetting.IgnoreRound ? (dj * sl) : RoundValue(dj * sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                    }
                    else if (zjfs == XmZjfs.DjFs)
                    {
                        // In DjFs the children's sum is treated as a per-unit amount, and
                        // HZErJFmVg5v(item) is spread over the quantity. A zero quantity adds
                        // nothing instead of dividing by zero.
                        hj += sl.IsEqZero() ? 0.0 : (HZErJFmVg5v(item) / sl);
                        // Lxclf and Tyjxf are multiplied by sl in place on the item.
                        item.Lxclf *= sl;
                        item.Tyjxf *= sl;
                        // The total is rebuilt from the rounded price, so HJ equals the rounded DJ
                        // times sl at total precision.
                        dj = AppSetting.IgnoreRound ? hj : RoundValue(hj, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.综合单价, GcDefaultSetting.DefWsRule.WsZhdj) : m_prjRule.WS_ZHDJ);
                        hj = AppSetting.IgnoreRound ? (dj * sl) : RoundValue(dj * sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                    }
                    else if (sl.IsEqZero())
                    {
                        // Any other mode with zero quantity drops the children's sum and yields
                        // zero price and total.
                        dj = 0.0;
                        hj = 0.0;
                    }
                    else
                    {
                        // Here the children's sum is a total. It is rounded first, then
                        // HZErJFmVg5v(item) is added on top.
                        hj = AppSetting.IgnoreRound ? hj : RoundValue(hj, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                        hj += HZErJFmVg5v(item);

                        double zhdj = AppSetting.IgnoreRound ? (hj / sl) : RoundValue(hj / sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.综合单价, GcDefaultSetting.DefWsRule.WsZhdj) : m_prjRule.WS_ZHDJ);
                        // diff is how far the rounded price times quantity misses the total. For
                        // example, hj 100 and sl 4 give zhdj 25, 25 × 4 = 100, so diff is zero and
                        // dj stays 25.
                        double diff = (AppSetting.IgnoreRound ? (zhdj * sl) : RoundValue(zhdj * sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ)) - hj;
                        if (diff.IsEqZero())
                        {
                            dj = zhdj;
                        }
                        else
                        {
                            // A nonzero diff is spread back over the quantity and the price is
                            // rounded again.
                            dj = AppSetting.IgnoreRound ? (zhdj - (diff / sl)) : RoundValue(zhdj - (diff / sl), AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.综合单价, GcDefaultSetting.DefWsRule.WsZhdj) : m_prjRule.WS_ZHDJ);
                        }

                        // Only in this case is dj replaced by a recomputation from the item's fee
                        // table, and only for Fbfx and Cs lists.
                        if (AppSetting.IsYunNanSheng() && (AppSetting.MajorVersionTag == "10"))
                        {
                            if ((listType == XmListType.Fbfx) || (listType == XmListType.Cs))
                            {
                                FyTable table = item.ToCalcedZhDjCx(KeepConstInfo);
                                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                                // Reduces to "not IsDlQf, or the table's RgMbGd holds". When
                                // skipped, the dictionary stays empty and the restore below is
                                // skipped too.
                                if (!item.IsDlQf() || (item.IsDlQf() && table.RgMbGd()))
                                {
                                    ClearJss(table, dictionary);
                                }
                                // Results go onto the main stack with the item quantity. The
                                // returned table amount becomes the unit price.
                                dj = CalcZhdjCx(item, table, calcStack, true, "综合单价", sl, null, null);
                                if (dictionary.Count > 0)
                                {
                                    RestoreJss(table, dictionary);
                                }
                                // Runs after the saved JSS values are put back.
                                AttGzLjCalc(table, item);
                                dj = AppSetting.IgnoreRound ? dj : RoundValue(dj, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.综合单价, GcDefaultSetting.DefWsRule.WsZhdj) : m_prjRule.WS_ZHDJ);
                                // Feeds the same fee-table calculation into each period stack with
                                // that period's quantities.
                                CalcPeriodZhdj(item, sbCalcStacks, sdCalcStacks);
                            }
                        }

                        // All non-fixed, non-DjFs, nonzero-quantity paths end here, so the total
                        // is always the final price times quantity.
                        hj = AppSetting.IgnoreRound ? (dj * sl) : RoundValue(dj * sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                    }
                    // A temporarily deleted item contributes a zero total, but its computed DJ is
                    // still stored.
                    if (item.TempDel)
                    {
                        hj = 0.0;
                    }
                    item.DJ = dj;
                    // SL is stored rounded with the same precision used for sl above.
                    item.SL = AppSetting.IgnoreRound ? item.SL : GcMath.Round(item.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.工程量, GcDefaultSetting.DefWsRule.WsGcl) : m_prjRule.WS_GCL);
                    item.HJ = hj;
                    // The list totals (XmList.SumJe) read JE, so it takes the same total.
                    item.JE = hj;
                    // SQ and KZJ totals are recomputed from their own DJ and SL only when the
                    // project rule enables each one.
                    if (m_prjRule.IsCalcSq)
                    {
                        item.SQ.HJ = AppSetting.IgnoreRound ? (item.SQ.DJ * item.SQ.SL) : RoundValue(item.SQ.DJ * item.SQ.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                    }
                    if (m_prjRule.IsCalcKzj)
                    {
                        item.KZJ.HJ = AppSetting.IgnoreRound ? (item.KZJ.DJ * item.KZJ.SL) : RoundValue(item.KZJ.DJ * item.KZJ.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, ProjectCalcAccuracyLable.合计金额, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
                    }
                    ChongJianYouXiuTypeHandle(item, listType, calcStack);
                    // The item total goes onto the main stack with order 999 before the frame is
                    // popped.
                    calcStack.AddCalcedItem(KjCalcedType.InfoItemSing, KjCalcedType.InfoItemPlus, hj, 999);
                    item.Calced = true;
                    // Snapshots are taken before the pop, so they hold this item's frame as
                    // computed.
                    if (KeepInfo)
                    {
                        item.CalcedInfo = calcStack.CloneInfo(false);
                        item.Sb_CalcedInfos = CloneInfos(sbCalcStacks);
                        item.Sd_CalcedInfos = CloneInfos(sdCalcStacks);
                        // For the default mode and ZjFs, snapshots are turned into per-unit values
                        // by 1/sl. For example, sl 4 scales them by 0.25. A zero quantity leaves
                        // them unscaled.
                        if ((zjfs == default(XmZjfs)) || (zjfs == XmZjfs.ZjFs))
                        {
                            if (sl.IsNotEqZero())
                            {
                                item.CalcedInfo.ScaleInfo(1.0 / sl);
                                item.SbCalcedInfoScaleInfo(1.0 / sl);
                                item.SdCalcedInfoScaleInfo(1.0 / sl);
                            }
                        }
                        // Only the main snapshot is zeroed for a deleted item; the period
                        // snapshots keep their values.
                        if (item.TempDel)
                        {
                            item.CalcedInfo.ScaleInfo(0.0);
                        }
                    }
                    // Deleted items publish nothing under their short code.
                    if (!item.TempDel)
                    {
                        PushShortGclbInfo(item, calcStack, listType, sbCalcStacks, sdCalcStacks);
                    }
                }
                finally
                {
                    // Pop scale is 1 by default, the item's SL for DjFs, and 0 for a deleted item,
                    // which wins over DjFs. It reads item.SL, which the body may already have
                    // rounded, not the local sl.
                    double popScale;
                    popScale = 1.0;
                    if (zjfs == XmZjfs.DjFs)
                    {
                        popScale = item.SL;
                    }
                    if (item.TempDel)
                    {
                        popScale = 0.0;
                    }
                    // All stacks pop with the same scale, so period stacks stay consistent with
                    // the main one.
                    calcStack.PopInfo(popScale, false);
                    foreach (CalcInfoStack stack3 in sbCalcStacks)
                    {
                        stack3.PopInfo(popScale, false);
                    }
                    foreach (CalcInfoStack stack4 in sdCalcStacks)
                    {
                        stack4.PopInfo(popScale, false);
                    }
                    // In the Sh model, items not yet marked ShTypeCalced get their change type set
                    // after the frames are popped.
                    if (JjCommon.IsShModel)
                    {
                        if (!item.ShTypeCalced)
                        {
                            MultiDocumentHelper.SetItemChangeType(item, null);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the message is kept; the stack trace is not logged.
                LogHelper.LogError(exc.Message);
                System.Diagnostics.Trace.TraceError(exc.Message);
            }
        }
        /// <summary>
        /// For the stack at index i of each list, builds a fresh fee table and runs CalcZhdjCx with
        /// period i's Sb_Sl or Sd_Sl. A stack beyond the item's period count, or with a null
        /// period, uses quantity 0. The returned amounts are discarded; the effect is what
        /// CalcZhdjCx adds to each stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcPeriodZhdj(XmItem item, List<CalcInfoStack> sbCalcStacks, List<CalcInfoStack> sdCalcStacks)
        {
            if (item != null)
            {
                if (sbCalcStacks != null)
                {
                    int index = 0;
                    foreach (CalcInfoStack stack in sbCalcStacks)
                    {
                        // Each stack gets its own table, so JSS changes made for one period never
                        // leak into the next.
                        FyTable table = item.ToCalcedZhDjCx(KeepConstInfo);
                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                        if (!item.IsDlQf() || (item.IsDlQf() && table.RgMbGd()))
                        {
                            ClearJss(table, dictionary);
                        }
                        double sbSl = 0.0;
                        // Stacks are paired with periods purely by position in the list.
                        if (index <= (item.YG.Periods.Count - 1))
                        {
                            XmYgPeriod period = item.YG.Periods[index];
                            if (period != null)
                            {
                                sbSl = period.Sb_Sl;
                            }
                        }
                        // Unlike the main call, no period stack lists are passed on, and the
                        // result is ignored.
                        CalcZhdjCx(item, table, stack, true, "综合单价", sbSl, null, null);
                        if (dictionary.Count > 0)
                        {
                            RestoreJss(table, dictionary);
                        }
                        index++;
                    }
                }
                if (sdCalcStacks != null)
                {
                    int sdIndex = 0;
                    foreach (CalcInfoStack stack2 in sdCalcStacks)
                    {
                        // Same steps as the sb loop, but using the Sd_Sl quantities.
                        FyTable cx = item.ToCalcedZhDjCx(KeepConstInfo);
                        Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
                        if (!item.IsDlQf() || (item.IsDlQf() && cx.RgMbGd()))
                        {
                            ClearJss(cx, dictionary2);
                        }
                        double sdSl = 0.0;
                        if (sdIndex <= (item.YG.Periods.Count - 1))
                        {
                            XmYgPeriod period2 = item.YG.Periods[sdIndex];
                            if (period2 != null)
                            {
                                sdSl = period2.Sd_Sl;
                            }
                        }
                        CalcZhdjCx(item, cx, stack2, true, "综合单价", sdSl, null, null);
                        if (dictionary2.Count > 0)
                        {
                            RestoreJss(cx, dictionary2);
                        }
                        sdIndex++;
                    }
                }
            }
        }
        /// <summary>
        /// Acts only for Yunnan 20 projects and items with a non-empty ShortGCLB. It pushes two
        /// identity frames (the bare code and the group-prefixed code) on every stack and adds the
        /// item's total under the key code + "." + list flag, with order 987.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PushShortGclbInfo(XmItem item, CalcInfoStack calcStack, XmListType listType, List<CalcInfoStack> sbCalcStacks, List<CalcInfoStack> sdCalcStacks)
        {
            if (AppSetting.IsYunNanSheng20Project())
            {
                if (!string.IsNullOrEmpty(item.ShortGCLB))
                {
                    // These defaults remain for list types other than the three below, giving
                    // group All, the key "code." and the identity ":code".
                    InfosGroupType infosGroup = InfosGroupType.All;
                    string jeFlag = "";
                    string hjName = "";
                    string groupName = "";
                    switch (listType)
                    {
                        case XmListType.Fbfx:
                            infosGroup = InfosGroupType.Fbfxxm;
                            jeFlag = KjCalcedType.JGM_JE;
                            hjName = "至哪一项合计";
                            groupName = "分部分项项目";
                            break;

                        case XmListType.Cs:
                            infosGroup = InfosGroupType.Jscsxm;
                            jeFlag = KjCalcedType.JSCS_JE;
                            hjName = "至哪一项合计";
                            groupName = "技术措施项目";
                            break;

                        case XmListType.Lx:
                            infosGroup = InfosGroupType.Qtxm;
                            jeFlag = KjCalcedType.QTXM_JE;
                            hjName = "至哪一项合计";
                            groupName = "其他项目";
                            break;
                    }
                    string shortGCLB = item.ShortGCLB;
                    calcStack.PushCurIDentInfo(shortGCLB, infosGroup, true);
                    calcStack.PushCurIDentInfo(groupName + ":" + shortGCLB, infosGroup, true);
                    if (!string.IsNullOrEmpty(shortGCLB))
                    {
                        // The main stack gets item.HJ, which is already final because this runs
                        // after the total is stored.
                        calcStack.AddCalcedItem(shortGCLB + "." + jeFlag, shortGCLB + hjName, item.HJ, 987);
                    }
                    int sbIndex = 0;
                    foreach (CalcInfoStack stack in sbCalcStacks)
                    {
                        stack.PushCurIDentInfo(shortGCLB, infosGroup, true);
                        stack.PushCurIDentInfo(groupName + ":" + shortGCLB, infosGroup, true);
                        if (!string.IsNullOrEmpty(shortGCLB))
                        {
                            // Period stacks get the period totals by position, using GetSbHj here
                            // and GetSdHj below.
                            stack.AddCalcedItem(shortGCLB + "." + jeFlag, shortGCLB + hjName, item.YG.Periods.GetSbHj(sbIndex), 987);
                        }
                        sbIndex++;
                    }
                    int sdIndex = 0;
                    foreach (CalcInfoStack stack2 in sdCalcStacks)
                    {
                        stack2.PushCurIDentInfo(shortGCLB, infosGroup, true);
                        stack2.PushCurIDentInfo(groupName + ":" + shortGCLB, infosGroup, true);
                        if (!string.IsNullOrEmpty(shortGCLB))
                        {
                            stack2.AddCalcedItem(shortGCLB + "." + jeFlag, shortGCLB + hjName, item.YG.Periods.GetSdHj(sdIndex), 987);
                        }
                        sdIndex++;
                    }
                }
            }
        }
        /// <summary>
        /// Puts back the JSS values saved by ClearJss on the JSS_JGM and JSS_JSCS fee items. A
        /// missing item or missing key leaves that item unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreJss(FyTable table, Dictionary<string, string> savedJss)
        {
            FyItem item;
            if (table != null)
            {
                item = table.FindElement<FyItem>(item1 => item1.Flag == "JSS_JGM", true);
                // The keys are the KjCalcedType flags, not the item Flag strings, matching what
                // ClearJss stores.
                if ((item != null) && ((savedJss != null) && savedJss.ContainsKey(KjCalcedType.JGM_Flag)))
                {
                    item.JSS = savedJss[KjCalcedType.JGM_Flag];
                }
                item = table.FindElement<FyItem>(item2 => item2.Flag == "JSS_JSCS", true);
                if ((item != null) && ((savedJss != null) && savedJss.ContainsKey(KjCalcedType.JSCS_Flag)))
                {
                    item.JSS = savedJss[KjCalcedType.JSCS_Flag];
                }
            }
        }
        /// <summary>
        /// Saves the current JSS of the JSS_JGM and JSS_JSCS fee items, then overrides them for the
        /// next calculation. Dictionary.Add throws on a duplicate key, so each call needs a fresh
        /// dictionary, which every caller here creates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearJss(FyTable table, Dictionary<string, string> savedJss)
        {
            FyItem item;
            if (table != null)
            {
                item = table.FindElement<FyItem>(item1 => item1.Flag == "JSS_JGM", true);
                if (item != null)
                {
                    if (savedJss != null)
                    {
                        savedJss.Add(KjCalcedType.JGM_Flag, item.JSS);
                    }
                    // The JGM base is set to the JGM_Flag itself, while the JSCS base below is
                    // emptied.
                    item.JSS = KjCalcedType.JGM_Flag;
                }
                item = table.FindElement<FyItem>(item2 => item2.Flag == "JSS_JSCS", true);
                if (item != null)
                {
                    if (savedJss != null)
                    {
                        savedJss.Add(KjCalcedType.JSCS_Flag, item.JSS);
                    }
                    item.JSS = "";
                }
            }
        }

        /// <summary>
        /// Runs the fee-table calculation, with calcStack.DoOnVariable answering variables from the
        /// "Main" entry. It then optionally copies quantity-row data onto the item and the stack.
        /// It returns table.GetJe(), or 0 when table is null. Exceptions from any of these steps
        /// are swallowed, and the amount is still read from the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcZhdjCx(XmItem item, FyTable table, CalcInfoStack calcStack, bool collectItems = true, string blQz = "", double sl = 0.0, List<CalcInfoStack> sbCalcStacks = null, List<CalcInfoStack> sdCalcStacks = null)
        {
            double je = 0.0;
            try
            {
                // The label is set only for the duration of CalcFyCx and cleared after it.
                haWrJUvaU4g.BlQz = blQz;
                haWrJUvaU4g.IgnoreRound = AppSetting.IgnoreRound;
                haWrJUvaU4g.CalcFyCx(table, new VariableProc(calcStack.DoOnVariable), null, null, -1, "Main", null);
                haWrJUvaU4g.BlQz = "";
                // The second argument true is passed to the walk over table.FyItems.
                if (collectItems)
                    table.FyItems.ForEachElements(fyItem => {
                        // A row matches when its upper-cased Flag contains item.GetSlFlag(). Each
                        // matching row overwrites the item's quantity data, so with several
                        // matches the last one wins.
                        if (fyItem.Flag.ToUpper().IndexOf(item.GetSlFlag()) > -1)
                        {
                            fyItem.DM = item.GCLBM;
                            item.SetSlFactor(fyItem.YSSL * fyItem.SL);
                            item.SetSlFullCode(fyItem.SubCodeNew);
                            // Stores the quantity passed in, which is a period quantity when
                            // called from CalcPeriodZhdj.
                            item.SetSl(sl);
                            item.SetStatus(fyItem.Status);
                            // Each value is registered under the item's GCLBM code with its own
                            // order number.
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Wjsl,
                                                    item.GCLBM,
                                                    sl,
                                                    998);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Yssl, item.GCLBM, fyItem.YSSL, 896);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Ssl,
                                                    item.GCLBM,
                                                    fyItem.SL,
                                                    997);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Dj, item.GCLBM, fyItem.DJ, 985);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Je, item.GCLBM, fyItem.JE, 985);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Ysf, item.GCLBM, fyItem.YSF, 990);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Zjf, item.GCLBM, fyItem.ZJF, 990);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Wjjlf, item.GCLBM, fyItem.WJJLF, 990);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Ghsd, item.GCLBM, fyItem.GHSD, 996);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Dgf, item.GCLBM, fyItem.DGF, 996);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Sgf, item.GCLBM, fyItem.SGF, 900);
                            calcStack.AddCalcedItem(KjCalcedType.RV_QDLB_Whcf, item.GCLBM, fyItem.WHCF, 900);
                        }
                        // The CBGNF test is on the Flag as written, not upper-cased. Such rows and
                        // quantity rows both pass the parent item and sl to ic94dqE4dwh.
                        if (fyItem.Flag.ToUpper().IndexOf(item.GetSlFlag()) > -1 || fyItem.Flag.IndexOf("CBGNF") > -1)
                        {
                            ic94dqE4dwh(ref calcStack, item.Parent, sl);
                        }
                    }, true);
            }
            catch
            {
            }
            // A null table yields 0, which CalcXmItem then uses as the unit price.
            if (table != null)
            {
                je = table.GetJe();
            }
            return je;
        }
        #endregion
    }
}
