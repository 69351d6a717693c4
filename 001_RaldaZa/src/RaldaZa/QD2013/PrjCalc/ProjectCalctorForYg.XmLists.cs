/*
 * Calculates the item-list totals of a Dwgc or Fxgc catalog for valuation, filling one
 * CalcInfoStack for the whole job and one stack per period for the Sb and Sd amounts.
 * CalcGcXmLists first copies the unit's adjustment settings into the shared AppSetting. It then
 * runs CalcXmList for the Fbfx, Cs and Lx lists, in that order, against the same stacks.
 * CalcXmList pushes a level on each stack, then either replays results cached on the XmList or
 * computes, rounds and records new totals, and pops the level in a finally block. Results are
 * cached on the list when KeepInfo is set and are reused unless ForceCalc is set.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region 计算工程
        /// <summary>
        /// Returns the total of one list type of gc. It returns 0 when the list is missing, when
        /// the catalog is neither Fxgc nor Dwgc, or when an exception is thrown before the total is
        /// set. Stacks passed as null are created here, sized by AppSetting.CurPeriodCount, so
        /// later steps can index them without null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double CalcXmList(GcCatalog gc, XmListType xmType, CalcInfoStack item, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            double result = 0;

            // Any exception below is logged and swallowed, and the method returns result as far as
            // it got; for example, if the failure comes after rounding, the rounded total is
            // returned.
            try
            {
                var xmItems = gc.GetXmItems(xmType);
                if (xmItems == null)
                {
                    return result;
                }

                if (item == null)
                {
                    item = NewCalcInfoStack();
                }

                if (sbInfos == null)
                {
                    sbInfos = NewCalcInfoStack(AppSetting.CurPeriodCount);
                }

                if (sdInfos == null)
                {
                    sdInfos = NewCalcInfoStack(AppSetting.CurPeriodCount);
                }

                // This check comes after the stacks are defaulted, so for any other catalog type
                // new stacks may be created but nothing is pushed or recorded on them.
                if (!(gc is Fxgc || gc is Dwgc))
                {
                    return 0;
                }

                // One level is pushed on the total stack and on each period stack before the try,
                // and the finally pops exactly one from each. The caller's stacks therefore end at
                // the same depth whether the cached path returns early or a later step throws.
                item.PushInfo();
                foreach (var info in sbInfos)
                {
                    info.PushInfo();
                }
                foreach (var info in sdInfos)
                {
                    info.PushInfo();
                }

                try
                {
                    // The cached path copies the stored infos by index, so Sb_CalcedInfos and
                    // Sd_CalcedInfos must hold at least as many entries as sbInfos and sdInfos. If
                    // they hold fewer, the index error is caught below and 0 is returned. On this
                    // path the returned value is the list's SumJe, not a freshly rounded total.
                    if (!ForceCalc && xmItems.Calced && xmItems.CalcedInfo != null)//是否使用以前的计算结果
                    {
                        item.AssignInfo(xmItems.CalcedInfo);
                        for (int i = 0; i < sbInfos.Count; i++)//AssignInfo
                        {
                            sbInfos[i].AssignInfo(xmItems.Sb_CalcedInfos[i]);
                        }
                        for (int i = 0; i < sdInfos.Count; i++)//AssignInfo
                        {
                            sdInfos[i].AssignInfo(xmItems.Sd_CalcedInfos[i]);
                        }
                        result = xmItems.SumJe();
                        return result;
                    }

                    result = CalcXmList(xmItems, xmType, item, 1.0, sbInfos, sdInfos);//计算

                    // When IgnoreRound is set the raw total is kept. Otherwise it is rounded to
                    // the digits given by ProjectCalcAccuracyHelper when the new precision setting
                    // is on, or to m_prjRule.WS_GCZJ when it is off.
                    result = AppSetting.IgnoreRound ? result : GcMath2.Round(result, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250644), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142858), "", GcDefaultSetting.DefWsRule.WsGczj) : m_prjRule.WS_GCZJ);

                    HandleForYn(xmItems, xmType);

                    #region
                    // The per-period totals are read after the list has been calculated, one array
                    // for Sb and one for Sd, each requested for CurPeriodCount periods.
                    double[] hts = xmItems.GetSbHjList(AppSetting.CurPeriodCount);
                    double[] htsd = xmItems.GetSdHjList(AppSetting.CurPeriodCount);
                    string identName = null;
                    var groupType = InfosGroupType.All;
                    string itemCode = "";
                    string itemName = "";
                    double zjfHj = 0;
                    double zjfGfHj = 0;
                    double kzjHj = 0;
                    // Only Fbfx sets the direct-cost sums. For Cs and Lx, zjfHj, zjfGfHj and kzjHj
                    // stay 0 and are still recorded below as 0. Any other list type leaves
                    // identName null, which skips all recording.
                    switch (xmType)
                    {
                        case XmListType.Fbfx:
                            identName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248006);
                            groupType = InfosGroupType.Fbfxxm;
                            itemCode = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998);
                            itemName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252030);
                            // Stores the list's SumSqJe on the catalog's CalcInfo, so the value is
                            // also kept outside the stacks.
                            gc.CalcInfo.SQFBFXHJ = xmItems.SumSqJe();

                            zjfHj = xmItems.Sum(o=> o.ZJF);
                            zjfGfHj = xmItems.Sum(o => o.ZJF_GF);
                            kzjHj = xmItems.SumKzjJe();
                            break;
                        case XmListType.Cs:
                            identName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252046);
                            groupType = InfosGroupType.Jscsxm;
                            itemCode = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934);
                            itemName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252054);
                            gc.CalcInfo.SQCSXMHJ = xmItems.SumSqJe();
                            break;
                        case XmListType.Lx:
                            identName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592);
                            groupType = InfosGroupType.Qtxm;
                            itemCode = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252014);
                            itemName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252070);
                            // Lx adds four extra totals to the total stack only; the period stacks
                            // do not receive them.
                            double sqQtxHj = 0;
                            sqQtxHj = SumSqQtxJe(xmItems);
                            item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252086), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252104), sqQtxHj, 0);
                            var zzsje = 0d;
                            zzsje = SumExtJsJe(xmItems, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502));
                            item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253588), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253604), zzsje, 0);
                            var cxzhjsje = 0d;
                            cxzhjsje = SumExtJsJe(xmItems, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510));
                            item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253618), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253634), cxzhjsje, 0);
                            var jyfjje2 = 0.0;
                            jyfjje2 = SumExtJsJe(xmItems, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434));
                            item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253648), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253664), jyfjje2, 0);
                            break;
                    }
                    if (!string.IsNullOrEmpty(identName))
                    {
                        // The current group is set on the stack before the item is added, so the
                        // list total is recorded under that group.
                        item.PushCurIDentInfo(identName, groupType);
                        item.AddCalcedItem(itemCode, itemName, result);

                        // Per-period values and stacks are matched by index. For example, with 3
                        // values in hts and 2 sbInfos, the third value goes to no stack, but for
                        // Fbfx with at least 3 periods it is still written to Periods[2].HT_SBJE.
                        int sbIndex = 0;
                        foreach (double sbHj in hts)
                        {
                            if (sbIndex <= sbInfos.Count - 1)
                            {
                                var info = sbInfos[sbIndex];
                                info.PushCurIDentInfo(identName, groupType);
                                info.AddCalcedItem(itemCode, itemName, sbHj);
                            }
                            // Only the Fbfx list writes the period contract amounts back to
                            // gc.YG.Periods; Cs and Lx leave those fields untouched.
                            if (sbIndex <= gc.YG.Periods.Count - 1 && xmType == XmListType.Fbfx)
                            {
                                gc.YG.Periods[sbIndex].HT_SBJE = sbHj;
                            }

                            sbIndex++;
                        }

                        int sdIndex = 0;
                        foreach (double sdHj in htsd)
                        {
                            if (sdIndex <= sdInfos.Count - 1)
                            {
                                var info = sdInfos[sdIndex];
                                info.PushCurIDentInfo(identName, groupType);
                                info.AddCalcedItem(itemCode, itemName, sdHj);
                            }
                            if (sdIndex <= gc.YG.Periods.Count - 1 && xmType == XmListType.Fbfx)
                            {
                                gc.YG.Periods[sdIndex].HT_SDJE = sdHj;
                            }

                            sdIndex++;
                        }
                        item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252122), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252138), zjfHj);
                        item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252154), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252180), zjfGfHj);
                        item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253678), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253702), kzjHj);
                    }

                    // AddCsGsItems runs while this call's level is still pushed, so the items it
                    // adds belong to this list's level.
                    AddCsGsItems(gc, xmItems, xmType, item, sbInfos, sdInfos);

                    // 关键结果保存到实体里面
                    if (KeepInfo)
                    {
                        // The clones are taken before the finally pops the level, so the cache
                        // holds this level's state. Later calls reuse it unless ForceCalc is set.
                        xmItems.Calced = true;
                        xmItems.CalcedInfo = item.CloneInfo(true);
                        xmItems.Sb_CalcedInfos = CloneInfos(sbInfos);
                        xmItems.Sd_CalcedInfos = CloneInfos(sdInfos);
                    }
                    #endregion
                }
                finally
                {
                    item.PopInfo(1, false);
                    foreach (var info in sbInfos)
                    {
                        info.PopInfo(1, false);
                    }
                    foreach (var info in sdInfos)
                    {
                        info.PopInfo(1, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }


            return result;
        }

        /// <summary>
        /// Returns a new list holding one clone per stack in the same order, so index i still maps
        /// to period i. Null or empty input gives an empty list rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ICalcedInfo> CloneInfos(List<CalcInfoStack> infoStacks)
        {
            List<ICalcedInfo> infos = new List<ICalcedInfo>();
            if (infoStacks != null && infoStacks.Count > 0)
            {
                foreach (var item in infoStacks)
                {
                    infos.Add(item.CloneInfo(true));
                }
            }

            return infos;
        }
        /// <summary>
        /// Adds nothing unless the province check passes and the list is Cs. In that case, each
        /// subtotal row whose name CsGsHelper recognises and which has a CsGsDic entry is recorded
        /// under that entry's BL code, using the row's HJ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCsGsItems(GcCatalog gc, XmList xmItems, XmListType xmType, CalcInfoStack item, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            if (gc == null)
            {
                return;
            }
            if (xmItems == null)
            {
                return;
            }
            if (item == null)
            {
                return;
            }
            if (AppSetting.IsYunNanSheng() && xmType == XmListType.Cs)  //审核时需要把规费与税金汇总到“专业规费/税金”的统计项，用于计算取费比例
            {
                foreach (var xmItem in xmItems)
                {
                    if (xmItem.IsGsxj())
                    {
                        string gsName = xmItem.MC;
                        if (!string.IsNullOrEmpty(gsName) && CsGsHelper.ContainGs(gsName))
                        {
                            if (CsGsHelper.CsGsDic.ContainsKey(gsName))
                            {
                                var gsItem = CsGsHelper.CsGsDic[gsName];
                                var bl = gsItem.BL;
                                item.AddCalcedItem(bl, gsName, xmItem.HJ, 0);

                                int periodIndex = 0;
                                // Each period of the row adds its Sb_Hj and Sd_Hj to the stack
                                // with the same index, and periods beyond the stack counts are
                                // skipped. Because of this indexing, sbInfos and sdInfos must not
                                // be null when this is reached.
                                foreach (XmYgPeriod xmPeriod in xmItem.YG.Periods)
                                {
                                    if (periodIndex <= sbInfos.Count - 1)//防止多期
                                    {
                                        sbInfos[periodIndex].AddCalcedItem(bl, gsName, xmPeriod.Sb_Hj);
                                    }
                                    if (periodIndex <= sdInfos.Count - 1)//防止多期
                                    {
                                        sdInfos[periodIndex].AddCalcedItem(bl, gsName, xmPeriod.Sd_Hj);
                                    }
                                    periodIndex++;
                                }
                            }
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumSqQtxJe(XmList xmItems)
        {
            double result = 0;

            if(xmItems != null)
            {
                xmItems.ForEachElements((ps) => {
                    result = 0;
                } , true);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumExtJsJe(XmList xmItems, string extJsName)
        {
            double result = 0;

            if (xmItems != null)
            {
                xmItems.ForEachElements((ps) => {
                    result = 0;
                    var lb = extJsName;
                }, true);
            }

            return result;
        }

        /// <summary>
        /// Runs the three list calculations for one catalog with shared stacks, so Fbfx, Cs and Lx
        /// each add their own entries in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalcGcXmLists(GcCatalog gc, CalcInfoStack item, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            // The four adjustment values are kept in the shared AppSetting and are set before any
            // list is calculated. They come from the Dwgc itself or, for an Fxgc, from the Dwgc
            // returned by ReversalParent, and each is cast to int. If no Dwgc is found, the values
            // set for the previous catalog stay in place.
            if (gc is Dwgc)
            {
                var dwgc = gc as Dwgc;
                AppSetting.CurRgTzf = (int)dwgc.YG.RgTzf;
                AppSetting.CurClTzf = (int)dwgc.YG.ClTzf;
                AppSetting.CurZgClTzf = (int)dwgc.YG.ZgClTzf;
                AppSetting.CurJxTzf = (int)dwgc.YG.JxTzf;
            }
            else if (gc is Fxgc)
            {
                Dwgc parent = gc.ReversalParent<Dwgc>();
                if (parent != null)
                {
                    AppSetting.CurRgTzf = (int)parent.YG.RgTzf;
                    AppSetting.CurClTzf = (int)parent.YG.ClTzf;
                    AppSetting.CurZgClTzf = (int)parent.YG.ZgClTzf;
                    AppSetting.CurJxTzf = (int)parent.YG.JxTzf;
                }
            }
            D65rylaKdO1(gc);
            JVtry1LUZuA(gc);

            CalcXmList(gc, XmListType.Fbfx, item, sbInfos, sdInfos);
            CalcXmList(gc, XmListType.Cs, item, sbInfos, sdInfos);
            CalcXmList(gc, XmListType.Lx, item, sbInfos, sdInfos);
        }

        /// <summary>
        /// Outside the matched province, sums HJ over the Fbfx list and adds it under the same code
        /// and name that CalcXmList uses for zjfHj. In the matched province, nothing is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFbfxZjfHj(GcCatalog gc, CalcInfoStack item)
        {
            double sqJeHj = 0;
            if (!StringEquals(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044)))
            {
                sqJeHj = gc.GetXmItems(XmListType.Fbfx).Sum((arg) => arg.HJ);
                item.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252122), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252138), sqJeHj, 0);
            }
        }

        /// <summary>
        /// Calculates the Zc list fees first and then the Sb list, both into the same stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalcZcSbItems(GcCatalog gc, CalcInfoStack item)
        {
            CalcZcFee(gc, ZcListType.Zc, item);
            CalcZcFee(gc, ZcListType.Sb, item);
        }
        #endregion
    }
}
