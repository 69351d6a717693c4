using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using HwHp17KdMbb9H16exS3;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        private void CalcTagTotals(XmList xmItems, List<XmItem> errorCalcedItems, Dictionary<string, V_GcJzcRg> allGrCalColResult,
           Dictionary<string, V_GcJzcRg> allClCalColResult, double calcMin = 1)// 使用递归算法遍历树计算分部分项合计
        {
            if (xmItems == null)
            {
                throw new Exception(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253004));
            }
            if (errorCalcedItems == null) throw new ArgumentNullException(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253068));
            if (allGrCalColResult == null) throw new ArgumentNullException(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253126));
            if (xmItems.Count == 0)
            {
                return;
            }
            List<XmItem> hzItems = new List<XmItem>();
            Dictionary<string, V_GcJzcRg> tagResults = new Dictionary<string, V_GcJzcRg>();
            Dictionary<string, V_GcJzcRg> levelClResults = new Dictionary<string, V_GcJzcRg>();
            foreach (var xmItem in xmItems)
            {
                if (xmItem.XmType == XmElementType.Qdx)
                {
                    // Items priced by unit price pass their quantity down as the multiplier, so
                    // child totals scale by the parent's SL; other pricing modes pass 1 and
                    // children count once.
                    CalcTagTotals(xmItem.XmItems, errorCalcedItems, allGrCalColResult, allClCalColResult, xmItem.ZJFS == XmZjfs.DjFs ? xmItem.SL : 1);// 递归计算清单项的分部分项
                    continue;
                }
                if (xmItem.XmType == XmElementType.Dex)
                {
                    if (xmItem.HasChild())
                    {
                        CalcTagTotals(xmItem.XmItems, errorCalcedItems, allGrCalColResult, allClCalColResult, xmItem.ZJFS == XmZjfs.DjFs ? xmItem.SL : 1);// 递归计算定额子项的分部分项
                    }
                    else
                    {
                        if (!xmItem.TempDel && !xmItem.ShDel)
                        {
                            xmItem.RefushThTzGcl();
                            // Items carrying these tag values are not summed; they are recorded as
                            // calculation errors and flagged as not calculated.
                            if (xmItem.GrTag == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252802) || xmItem.GrTag == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252814) ||
                                xmItem.CgTag == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252956) || xmItem.CgTag == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252790) ||
                                xmItem.CgTag == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252968))
                            {
                                errorCalcedItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;
                            }
                            // In provinces matching this name, any material tag is treated as an
                            // error rather than summed.
                            if (AppSetting.CurProvince.Contains(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173128)) && xmItem.CgTag != null)
                            {
                                errorCalcedItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;
                            }
                            // Summary-type items depend on the totals of their siblings, so they
                            // are held back and calculated after the loop once tagResults is
                            // complete.
                            if (xmItem.XmHzType == XmHzType.GrHz || xmItem.XmHzType == XmHzType.JxHz || xmItem.XmHzType == XmHzType.GrJxHz)
                            {
                                hzItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;
                            }
                            if (!string.IsNullOrEmpty(xmItem.GrTag) || !string.IsNullOrEmpty(xmItem.CgTag) || !string.IsNullOrEmpty(xmItem.CyTag))
                            {
                                double gr_sl = 0;
                                double gr_je = 0;
                                double jx_sl = 0;
                                double jx_je = 0;
                                double cl_je = 0;
                                double cl_zhgr_sl = 0;
                                double cl_deGr_je = 0;
                                double cl_deCl_je = 0;
                                double cl_deJx_je = 0;
                                // In this region each component total is rounded to 2 decimals
                                // half away from zero before multiplying by quantity; for example
                                // 1.235 becomes 1.24, and with SL 10 gives 12.4 instead of 12.35.
                                if (AppSetting.IsNeiMengGu())
                                {
                                    gr_sl = Math.Round(xmItem.HLItems.TotalSl(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    jx_sl = Math.Round(xmItem.HLItems.TotalSl(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    gr_je = Math.Round(xmItem.HLItems.TotalJe(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    cl_je = Math.Round(xmItem.HLItems.TotalJe(ClRcjType.Cl), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    jx_je = Math.Round(xmItem.HLItems.TotalJe(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    if (AppSetting.CurProvince == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173054))
                                    {
                                        cl_zhgr_sl = xmItem.HLItems.TotalZhRgSl() * xmItem.SL;
                                    }
                                    cl_deGr_je = Math.Round(xmItem.HLItems.TotalDeJe(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    cl_deCl_je = Math.Round(xmItem.HLItems.TotalDeJe(ClRcjType.Cl), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                    cl_deJx_je = Math.Round(xmItem.HLItems.TotalDeJe(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) * xmItem.SL;
                                }
                                else
                                {
                                    gr_sl = xmItem.HLItems.TotalSl(HlHsLb.Rg) * xmItem.SL;
                                    jx_sl = xmItem.HLItems.TotalSl(HlHsLb.Jx) * xmItem.SL;
                                    gr_je = xmItem.HLItems.TotalJe(HlHsLb.Rg) * xmItem.SL;
                                    cl_je = xmItem.HLItems.TotalJe(ClRcjType.Cl) * xmItem.SL;
                                    jx_je = xmItem.HLItems.TotalJe(HlHsLb.Jx) * xmItem.SL;

                                    if (AppSetting.CurProvince == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173054))
                                    {
                                        cl_zhgr_sl = xmItem.HLItems.TotalZhRgSl() * xmItem.SL;
                                    }
                                    cl_deGr_je = xmItem.HLItems.TotalDeJe(HlHsLb.Rg) * xmItem.SL;
                                    cl_deCl_je = xmItem.HLItems.TotalDeJe(ClRcjType.Cl) * xmItem.SL;
                                    cl_deJx_je = xmItem.HLItems.TotalDeJe(HlHsLb.Jx) * xmItem.SL;
                                }
                                // One item may carry several codes in its labour, material and
                                // other tags, separated by comma or semicolon; the same amounts
                                // are added under every code, so an item tagged "A,B" counts in
                                // both.
                                List<string> calcShortCodes = new List<string>();
                                if (!string.IsNullOrEmpty(xmItem.GrTag))
                                {
                                    calcShortCodes.AddRange(xmItem.GrTag.Split(new char[] { ',', ';' }));
                                }
                                if (!string.IsNullOrEmpty(xmItem.CgTag))
                                {
                                    calcShortCodes.AddRange(xmItem.CgTag.Split(new char[] { ',', ';' }));
                                }
                                if (!string.IsNullOrEmpty(xmItem.CyTag))
                                {
                                    calcShortCodes.AddRange(xmItem.CyTag.Split(new char[] { ',', ';' }));
                                }
                                foreach (var grItem in calcShortCodes)
                                {
                                    // Codes listed in the shared tag go straight to the
                                    // material-wide dictionary; the rest go into this level's
                                    // local results. Both are added with multiplier 1 here,
                                    // because the level multiplier is applied once when they are
                                    // merged below.
                                    bool shared = !string.IsNullOrEmpty(xmItem.TyGrTag) && xmItem.TyGrTag.Contains(grItem);
                                    AddTagResult(grItem, gr_sl, cl_zhgr_sl, jx_sl, gr_je, cl_je, jx_je, cl_deGr_je, cl_deCl_je, cl_deJx_je,
                                        shared ? allClCalColResult : tagResults, 1); // 工日和材料统一符合一并计价
                                    if (shared) AddTagResult(grItem, gr_sl, cl_zhgr_sl, jx_sl, gr_je, cl_je, jx_je, cl_deGr_je, cl_deCl_je, cl_deJx_je, levelClResults, 1);
                                }
                            }
                        }
                    }
                }
            }// 对附属汇总费计算
            // Summary items are computed from the local totals before those totals are merged
            // upward.
            ePoryWlMpvq(hzItems, tagResults);

            // Local totals merge into the overall result scaled by calcMin, the parent's quantity.
            foreach (var p in tagResults)
            {
                AddTagResult(p.Key, p.Value.C3CrcsRopyV(), p.Value.FZ0rcEePfqE(), p.Value.uPjrc4TeWE2(), p.Value.cRgrcShJU8k(), p.Value.xhUrc0oY1O0(), p.Value.NDbrcOl5NsM(), p.Value.OtXrcJAMCU0(), p.Value.Vm6rcklCdjt(), p.Value.IkYrcvuMdr7(), allGrCalColResult, calcMin);
            }
            // The shared material dictionary is not cleared here. Only the entries added to it at
            // this level, kept in levelClResults, are merged, scaled by calcMin.
            foreach (var p in levelClResults)
            {
                AddTagResult(p.Key, p.Value.C3CrcsRopyV(), p.Value.FZ0rcEePfqE(), p.Value.uPjrc4TeWE2(), p.Value.cRgrcShJU8k(), p.Value.xhUrc0oY1O0(), p.Value.NDbrcOl5NsM(), p.Value.OtXrcJAMCU0(), p.Value.Vm6rcklCdjt(), p.Value.IkYrcvuMdr7(), allGrCalColResult, calcMin);
            }
        }// 使用递归算法遍历树计算分部分项合计

        /// <summary>
        /// Adds the nine figures, each multiplied by calcMin, to the entry for objName, creating it
        /// when absent; a null dictionary throws.
        /// </summary>
        private void AddTagResult(string objName, double grSl, double clZhgrSl, double jxSl, double grJe, double clJe, double jxJe, double deGrJe, double deClJe, double deJxJe, Dictionary<string, V_GcJzcRg> caiResult, double calcMin = 1)
        {
            if (caiResult.ContainsKey(objName))
            {
                V_GcJzcRg result = caiResult[objName];
                result.jmircaxomKr(result.C3CrcsRopyV() + grSl * calcMin);
                result.FAkrcwy2sTc(result.FZ0rcEePfqE() + clZhgrSl * calcMin);
                result.dfJrcp9AH57(result.uPjrc4TeWE2() + jxSl * calcMin);
                result.dy2rcgqjmBm(result.cRgrcShJU8k() + grJe * calcMin);
                result.X10rcdpR4jk(result.xhUrc0oY1O0() + clJe * calcMin);
                result.Jq0rc6Revt7(result.NDbrcOl5NsM() + jxJe * calcMin);
                result.tG3rcKLVEPC(result.OtXrcJAMCU0() + deGrJe * calcMin);
                result.XuxrctBBrLL(result.Vm6rcklCdjt() + deClJe * calcMin);
                result.c39rcoDUuNN(result.IkYrcvuMdr7() + deJxJe * calcMin);
                return;
            }
            V_GcJzcRg newResult = new V_GcJzcRg();
            newResult.jmircaxomKr(grSl * calcMin);
            newResult.FAkrcwy2sTc(clZhgrSl * calcMin);
            newResult.dfJrcp9AH57(jxSl * calcMin);
            newResult.dy2rcgqjmBm(grJe * calcMin);
            newResult.X10rcdpR4jk(clJe * calcMin);
            newResult.Jq0rc6Revt7(jxJe * calcMin);
            newResult.tG3rcKLVEPC(deGrJe * calcMin);
            newResult.XuxrctBBrLL(deClJe * calcMin);
            newResult.c39rcoDUuNN(deJxJe * calcMin);
            caiResult.Add(objName, newResult);
        }

        /// <summary>
        /// Returns the composite unit price table for one item, or null for a null item or one with
        /// nothing to price.
        /// </summary>
        public FyTable CalcZhdjByXmItem(XmItem xmItem)
        {
            if (xmItem == null)
            {
                return null;
            }
            // In this case the item is priced on a temporary stack; the finally block pops it with
            // factor 1 so the shared stack depth is unchanged even when pricing throws.
            if (IsDexWithHl(xmItem) && ToInt32(GetDjIdent(xmItem)) == 0)
            {
                CalcInfoStack calcInfoStack = NewCalcInfoStack();
                PushCalcInfo(calcInfoStack);
                try
                {
                    return CalcZhdjFxCalcedXmItem(xmItem, GetXmListType(xmItem), calcInfoStack, null, null);
                }
                finally
                {
                    calcInfoStack.PopInfo(1, false);
                }
            }
            if (!HasFyTable(xmItem) && !IsDexWithHl(xmItem) && ToInt32(GetDjIdent(xmItem)) <= 0)
            {
                return null;
            }
            EnsureCalced(xmItem, false);
            // The province-specific calculation applies only when both conditions hold; otherwise
            // the general path is used.
            if (IsBeijing() && SameString(GetCurrentProvince(), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173084)))
            {
                return CalcProvinceZhdj(xmItem);
            }
            return GetConstZhdjTable(xmItem);
        }

        private FyTable CalcProvinceZhdj(XmItem xmItem)
        {
            if (xmItem == null)
            {
                return null;
            }
            if (IsIgnoreRound())
            {
                GetSl(xmItem);
            }
            else
            {
                RoundTo(GetSl(xmItem), UseNewAccuracy()
                    ? GetElementAccuracy(xmItem, H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((GcCalcWsRule)GetDefWsRule()).WsGcl)
                    : GetWsGcl(m_prjRule));
            }
            // The calculated info is cloned before building the fee table so that later steps read
            // a snapshot.
            ICalcedInfo calcedInfo = m_parentInfo.CloneInfo(false);
            FyTable fyTable = (FyTable)ToCalcedZhDjCx(xmItem, KeepConstInfo);
            Dictionary<string, string> fyValues = new Dictionary<string, string>();
            // Fee values are saved before the table is recalculated and restored after, for items
            // where this check is false, so recalculation does not overwrite them.
            if (!IsDlQf(xmItem))
            {
                mYFrJvWyvDw(fyTable, fyValues);
            }
            CalcFyTableByInfo(fyTable, calcedInfo, false, H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254018));
            if (!IsDlQf(xmItem))
            {
                jRHrJf90Kxm(fyTable, fyValues);
            }
            if (IsBeijing() && SameString(GetCurrentProvince(), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173084)))
            {
                AttGzLjCalc(fyTable, xmItem);
            }
            return fyTable;
        }

#if SECOND_COPY
        /// <summary>
        /// Dispatches by item kind; any exception is logged and swallowed so one failing item does
        /// not stop the calculation of the others.
        /// </summary>
        private void CalcXmItem(XmItem xmItem, XmListType searchType, CalcInfoStack curInfoStack, List<CalcInfoStack> curSbInfoStackList, List<CalcInfoStack> curSdInfoStackList)
        {
            try
            {
                if (xmItem.IsQdDeZx())
                {
                    QofrJBbLsLA(xmItem, searchType, curInfoStack, curSbInfoStackList, curSdInfoStackList);
                }
                else if (xmItem.IsDex())
                {
                    CalcDexItem(xmItem, searchType, curInfoStack, curSbInfoStackList, curSdInfoStackList);
                }
                else if (xmItem.IsFbxj())
                {
                    xmItem.UpdateJe();
                }
                else
                {
                    xmItem.IsGsxj();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }
#endif

        /// <summary>
        /// Same push/pop pattern as for items: the temporary frame is always popped with factor 1,
        /// including when pricing throws.
        /// </summary>
        public FyTable CalcZhdjByFyItem(FyItem fyItem)
        {
            if (fyItem == null)
            {
                return null;
            }
            CalcInfoStack calcInfoStack = NewCalcInfoStack();
            PushCalcInfo(calcInfoStack);
            try
            {
                return GetFyItemZhdjTable(fyItem, calcInfoStack);
            }
            finally
            {
                calcInfoStack.PopInfo(1, false);
            }
        }

        private void CalcDexItem(XmItem xmItem, XmListType searchType, CalcInfoStack curInfoStack,
            List<CalcInfoStack> curSbInfoStackList, List<CalcInfoStack> curSdInfoStackList)
        {
            try
            {
                // Every stack gets one frame pushed before the item is calculated; the finally
                // block below must pop the same frames, otherwise later items would accumulate
                // into this item's frame.
                curInfoStack.PushInfo();
                if (curSbInfoStackList != null)
                {
                    foreach (var sbInfo in curSbInfoStackList)
                    {
                        sbInfo.PushInfo();
                    }
                }
                if (curSdInfoStackList != null)
                {
                    foreach (var sdInfo in curSdInfoStackList)
                    {
                        sdInfo.PushInfo();
                    }
                }
                try
                {
                    // A cached result is reused unless ForceCalc is set; cached period infos are
                    // applied only up to the count stored on the item, so extra period stacks keep
                    // their fresh empty frame.
                    if (!ForceCalc && xmItem.Calced && xmItem.CalcedInfo != null)
                    {
                        curInfoStack.AssignInfo(xmItem.CalcedInfo);
                        if (curSbInfoStackList != null)
                        {
                            for (int i = 0; i < curSbInfoStackList.Count; i++)
                            {
                                if (i <= xmItem.Sb_CalcedInfos.Count - 1)
                                {
                                    curSbInfoStackList[i].AssignInfo(xmItem.Sb_CalcedInfos[i]);
                                }
                            }
                        }

                        if (curSdInfoStackList != null)
                        {
                            for (int i = 0; i < curSdInfoStackList.Count; i++)
                            {
                                if (i <= xmItem.Sd_CalcedInfos.Count - 1)
                                {
                                    curSdInfoStackList[i].AssignInfo(xmItem.Sd_CalcedInfos[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        CalcZhdjFxCalcedXmItem(xmItem, searchType, curInfoStack, curSbInfoStackList, curSdInfoStackList);
                    }

                    if (!xmItem.ShTypeCalced && JjCommon.IsShModel)
                    {
                        MultiDocumentHelper.SetItemChangeType(xmItem, null);
                    }
                    ChongJianYouXiuTypeHandle(xmItem, searchType, curInfoStack);
                }
                finally
                {
                    // A deleted item still pops its frames, the period stacks' too, so pushes and
                    // pops stay balanced, but with factor 0 it contributes nothing to the parent.
                    if (xmItem.TempDel || xmItem.ShDel)
                    {
                        curInfoStack.PopInfo(0, false);
                        curInfoStack.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253206), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253218), 0, 9);
                        curSbInfoStackList?.ForEach(s => s.PopInfo(0, false));
                        curSdInfoStackList?.ForEach(s => s.PopInfo(0, false));
                    }
                    else
                    {
                        // The frame is folded into the parent scaled by the item's quantity, so a
                        // quota with SL 3 adds three times its unit figures; each period stack
                        // uses that period's own quantity and total.
                        curInfoStack.PopInfo(xmItem.SL, false);
                        curInfoStack.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253206), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253218), xmItem.HJ, 9);
                        if (curSbInfoStackList != null)
                        {
                            int idx = 0;
                            foreach (var xeStackItem in curSbInfoStackList)
                            {
                                xeStackItem.PopInfo(xmItem.YG.Periods.GetSbSl(idx), false);
                                xeStackItem.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253206), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253218), xmItem.YG.Periods.GetSbHj(idx), 9);
                                idx++;
                            }
                        }

                        if (curSdInfoStackList != null)
                        {
                            int idx = 0;
                            foreach (var xeStackItem in curSdInfoStackList)
                            {
                                xeStackItem.PopInfo(xmItem.YG.Periods.GetSdSl(idx), false);
                                xeStackItem.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253206), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253218), xmItem.YG.Periods.GetSdHj(idx), 9);
                                idx++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Applies extra handling for the list type only when the item has the required data and
        /// its count is non-zero; the last step runs for every list type, including unknown ones.
        /// </summary>
        private void ChongJianYouXiuTypeHandle(XmItem xm, XmListType tableType, CalcInfoStack xeStack)
        {
            if (xm == null)
            {
                return;
            }
            KVHrJ7P3t21(xm);
            if (GRd16Uqz6h8kaS3JNAw6(xm) == null)
            {
                return;
            }
            if (CountPeriods(lgZCdcqzKfRRfVLH9Md1(GRd16Uqz6h8kaS3JNAw6(xm))) == 0)
            {
                return;
            }
            switch (tableType)
            {
                case XmListType.Lx:
                    {
                        nYxryYqUtPv(xm, xeStack);
                        break;
                    }
                case XmListType.Fbfx:
                    {
                        UToryqTQcyt(xm, xeStack);
                        break;
                    }
                case XmListType.Cs:
                    {
                        u2vryx2slfe(xm, xeStack);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            CalcByListType(xm, tableType);
        }
    }
}
