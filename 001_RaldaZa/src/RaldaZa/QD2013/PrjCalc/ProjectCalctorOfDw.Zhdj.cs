using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 多个文档实现计算类
    /// </summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 计算两级汇总
        /// </summary>
        private void CalcHz(XmList xmList, List<XmItem> rtDoubtKeyXmItems,Dictionary<string, ZfHzInfo> sgMap, Dictionary<string, ZfHzInfo> jxMap,double allXmSl=1)
        {
            if (xmList == null)
            {
                throw new Exception("xmList不能为空");
            }

            if (rtDoubtKeyXmItems == null)
            {
                throw new ArgumentNullException("rtDoubtKeyXmItems");
            }

            if (sgMap == null)
            {
                throw new ArgumentNullException("sgMap");
            }

            // An empty list returns before the flush loops, so nothing from jxMap is added to
            // sgMap at this level.
            if (xmList.Count == 0)
            {
                return;
            }

            List<XmItem> jxHzItems = new List<XmItem>();
            Dictionary<string, ZfHzInfo> jxHzMap = new Dictionary<string, ZfHzInfo>();
            Dictionary<string, ZfHzInfo> levelJxMap = new Dictionary<string, ZfHzInfo>();

            foreach (XmItem xmItem in xmList)
            {
                if (xmItem.XmType == XmElementType.Qdx)
                {
                    // A child list is scaled by the parent's quantity only when the parent is
                    // priced by DjFs; otherwise the factor is 1. For example, with a parent SL of
                    // 3, a child contributing rgSl 2 lands in sgMap as 6.
                    CalcHz(xmItem.XmItems, rtDoubtKeyXmItems, sgMap, jxMap, xmItem.ZJFS == XmZjfs.DjFs ?  xmItem.SL: 1);
                }
                else if (xmItem.XmType == XmElementType.Dex)
                {
                    if (xmItem.HasChild())
                    {
                        CalcHz(xmItem.XmItems, rtDoubtKeyXmItems, sgMap, jxMap, xmItem.ZJFS == XmZjfs.DjFs ? xmItem.SL : 1);
                    }
                    else
                    {
                        if (!xmItem.TempDel && !xmItem.ShDel)//非分部删除项目
                        {
                            xmItem.RefushThTzGcl();
                            // Items with these tags are collected as doubtful and marked not
                            // calculated. They are skipped before any rollup, so they never reach
                            // sgMap through this path.
                            if (xmItem.GrTag == "GT_THTZJZW" || xmItem.GrTag == "GT_THTZZX" ||
                                xmItem.CgTag == "GCL_THTZ" || xmItem.CgTag == "GT" || xmItem.CgTag=="GCL")
                            {
                                rtDoubtKeyXmItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;//投资性项目原名GT                        
                            }

                            // In Beijing, any non-null CgTag marks the item as doubtful, even an
                            // empty one. An empty tag would pass the IsNullOrEmpty check further
                            // down.
                            if (AppSetting.CurProvince.Contains("北京市") && xmItem.CgTag != null)
                            {
                                rtDoubtKeyXmItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;
                            }

                            // Items with a summary type are not rolled up here.
                            // PopulateJxHzFromItems fills them into the local map before the flush
                            // below.
                            if (xmItem.XmHzType == XmHzType.GrHz ||
                                xmItem.XmHzType == XmHzType.JxHz ||
                                xmItem.XmHzType == XmHzType.GrJxHz)
                            {
                                jxHzItems.Add(xmItem);
                                xmItem.SetCalcState(false);
                                continue;
                            }

                            if (!string.IsNullOrEmpty(xmItem.GrTag) ||
                                !string.IsNullOrEmpty(xmItem.CgTag) ||
                                !string.IsNullOrEmpty(xmItem.CyTag))
                            {
                                //得到工料机数量，

                                double rgSl = 0;
                                double jxSl = 0;
                                double jx3Sl = 0;
                                double rgJe = 0;
                                double clJe = 0;
                                double jxJe = 0;
                                double jx2Je = 0;
                                double zcRgJe = 0;
                                double deRgJe = 0;
                                double deClJe = 0;
                                double deJxJe = 0;

                                // Inner Mongolia rounds each per-unit total to 2 decimals, away
                                // from zero, before multiplying by the item quantity, so grouped
                                // totals match the printed unit figures. For example, a per-unit
                                // 1.235 becomes 1.24, and with SL 10 the result is 12.4 rather
                                // than 12.35.
                                if (AppSetting.IsNeiMengGu())
                                {
                                    //汇总时也应该四舍五入保留两位
                                    rgSl = Math.Round(xmItem.HLItems.TotalSl(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    jxSl = Math.Round(xmItem.HLItems.TotalSl(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    jx3Sl = Math.Round(xmItem.HLItems.TotalSlCgChecked(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    rgJe = Math.Round(xmItem.HLItems.TotalJe(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    clJe = Math.Round(xmItem.HLItems.TotalJe(ClRcjType.Cl), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    jxJe = Math.Round(xmItem.HLItems.TotalJe(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;
                                    jx2Je = Math.Round(xmItem.HLItems.TotalJeCgChecked(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) *
                                           xmItem.SL;

                                    // zcRgJe is set only for Beijing and is never rounded, even in
                                    // the Inner Mongolia branch. Otherwise it stays 0.
                                    if (AppSetting.CurProvince == "北京市")
                                    {
                                        zcRgJe = xmItem.HLItems.TotalZhRgSl() * xmItem.SL;
                                    }
                                    deRgJe = Math.Round(xmItem.HLItems.TotalDeJe(HlHsLb.Rg), 2, MidpointRounding.AwayFromZero) *
                                             xmItem.SL;
                                    deClJe = Math.Round(xmItem.HLItems.TotalDeJe(ClRcjType.Cl), 2, MidpointRounding.AwayFromZero) *
                                             xmItem.SL;
                                    deJxJe = Math.Round(xmItem.HLItems.TotalDeJe(HlHsLb.Jx), 2, MidpointRounding.AwayFromZero) *
                                             xmItem.SL;
                                }
                                else
                                {

                                    rgSl = xmItem.HLItems.TotalSl(HlHsLb.Rg) * xmItem.SL;
                                    jxSl = xmItem.HLItems.TotalSl(HlHsLb.Jx) * xmItem.SL;
                                    jx3Sl = xmItem.HLItems.TotalSlCgChecked(HlHsLb.Jx) * xmItem.SL;
                                    rgJe = xmItem.HLItems.TotalJe(HlHsLb.Rg) * xmItem.SL;
                                    clJe = xmItem.HLItems.TotalJe(ClRcjType.Cl) * xmItem.SL;
                                    jxJe = xmItem.HLItems.TotalJe(HlHsLb.Jx) * xmItem.SL;
                                    jx2Je = xmItem.HLItems.TotalJeCgChecked(HlHsLb.Jx) * xmItem.SL;
                                    if (AppSetting.CurProvince == "北京市")
                                    {
                                        zcRgJe = xmItem.HLItems.TotalZhRgSl() * xmItem.SL;
                                    }
                                    deRgJe = xmItem.HLItems.TotalDeJe(HlHsLb.Rg) * xmItem.SL;
                                    deClJe = xmItem.HLItems.TotalDeJe(ClRcjType.Cl) * xmItem.SL;
                                    deJxJe = xmItem.HLItems.TotalDeJe(HlHsLb.Jx) * xmItem.SL;
                                }

                                List<string> jsGrs = new List<string>();
                                if (!string.IsNullOrEmpty(xmItem.GrTag))
                                {
                                    // Split keeps empty entries, so a trailing ',' or ';' adds an
                                    // empty key. A group listed in more than one tag field is
                                    // added once per occurrence, and its amounts are summed again.
                                    jsGrs.AddRange(xmItem.GrTag.Split(new char[] { ',', ';' }));
                                }
                                if (!string.IsNullOrEmpty(xmItem.CgTag))
                                {
                                    jsGrs.AddRange(xmItem.CgTag.Split(new char[] { ',', ';' }));
                                }
                                if (!string.IsNullOrEmpty(xmItem.CyTag))
                                {
                                    jsGrs.AddRange(xmItem.CyTag.Split(new char[] { ',', ';' }));
                                }
                                foreach (string gr in jsGrs)
                                {
                                    bool shared = !string.IsNullOrEmpty(xmItem.TyGrTag) && xmItem.TyGrTag.Contains(gr);
                                    AddZfHzInfo(gr, rgSl, zcRgJe, jxSl, jx3Sl, rgJe, clJe,
                                        jxJe, jx2Je, deRgJe, deClJe, deJxJe,
                                        shared ? jxMap : jxHzMap,1);
                                    if (shared) AddZfHzInfo(gr, rgSl, zcRgJe, jxSl, jx3Sl, rgJe, clJe,
                                        jxJe, jx2Je, deRgJe, deClJe, deJxJe, levelJxMap, 1);
                                }
                            }
                        }

                    }
                }
            }

            PopulateJxHzFromItems(jxHzItems, jxHzMap);

            foreach (KeyValuePair<string, ZfHzInfo> keyValuePair in jxHzMap)
            {
                // Values are passed by position, and the slot names of AddZfHzInfo do not match
                // what is stored in them. The line 169 call puts rgJe in the de_rg slot and deRgJe
                // in the de_jxyt slot. The getters used here read the slots back in the same
                // order, so both calls must change together.
                AddZfHzInfo(keyValuePair.Key, keyValuePair.Value.Rgsl(), keyValuePair.Value.Rgf(),
                            keyValuePair.Value.Jxsl(), keyValuePair.Value.Jx3sl(),
                            keyValuePair.Value.De_Rg(), keyValuePair.Value.De_Cl(),
                            keyValuePair.Value.De_Jx(), keyValuePair.Value.De_YtlJX(),
                            keyValuePair.Value.De_JxYq(), keyValuePair.Value.De_ZcRg(),
                            keyValuePair.Value.De_ZcJx(), sgMap, allXmSl);
            }

            // jxMap is shared across the whole recursion and is not cleared here. Only the
            // entries routed into it at this level, kept in levelJxMap, are added to sgMap,
            // scaled by allXmSl.
            foreach (KeyValuePair<string, ZfHzInfo> keyValuePair in levelJxMap)
            {
                AddZfHzInfo(keyValuePair.Key, keyValuePair.Value.Rgsl(), keyValuePair.Value.Rgf(),
                            keyValuePair.Value.Jxsl(), keyValuePair.Value.Jx3sl(),
                            keyValuePair.Value.De_Rg(), keyValuePair.Value.De_Cl(),
                            keyValuePair.Value.De_Jx(), keyValuePair.Value.De_YtlJX(),
                            keyValuePair.Value.De_JxYq(), keyValuePair.Value.De_ZcRg(),
                            keyValuePair.Value.De_ZcJx(), sgMap, allXmSl);
            }
        }

        /// <summary>
        /// Every value is multiplied by sl. The first use of a key creates the entry, and later
        /// uses add to the running totals.
        /// </summary>
        private void AddZfHzInfo(string key, double rgsl, double rgf, double jxsl, double jxsl2, double de_rg, double de_cl,
            double de_jx, double de_jxcg, double de_jxyt, double de_xzrgf, double de_xzjx, Dictionary<string, ZfHzInfo> jxHzMap,double sl=1)
        {
            if (jxHzMap.ContainsKey(key))
            {
                ZfHzInfo zfHzInfo = jxHzMap[key];
                zfHzInfo.Add_Rgsl(zfHzInfo.Rgsl() + rgsl * sl);
                zfHzInfo.Add_Rgf(zfHzInfo.Rgf() + rgf * sl);
                zfHzInfo.Add_Jxsl(zfHzInfo.Jxsl() + jxsl * sl);
                zfHzInfo.Add_Jx3sl(zfHzInfo.Jx3sl() + jxsl2 * sl);
                zfHzInfo.Add_De_Rg(zfHzInfo.De_Rg() + de_rg * sl);
                zfHzInfo.Add_De_Cl(zfHzInfo.De_Cl() + de_cl * sl);
                zfHzInfo.Add_De_Jx(zfHzInfo.De_Jx() + de_jx * sl);
                zfHzInfo.Add_De_YtlJX(zfHzInfo.De_YtlJX() + de_jxcg * sl);
                zfHzInfo.Add_De_JxYq(zfHzInfo.De_JxYq() + de_jxyt * sl);
                zfHzInfo.Add_De_ZcRg(zfHzInfo.De_ZcRg() + de_xzrgf * sl);
                zfHzInfo.Add_De_ZcJx(zfHzInfo.De_ZcJx() + de_xzjx * sl);
            }
            else
            {
                ZfHzInfo zfHzInfo = new ZfHzInfo();
                zfHzInfo.Add_Rgsl(rgsl * sl);
                zfHzInfo.Add_Rgf(rgf * sl);
                zfHzInfo.Add_Jxsl(jxsl * sl);
                zfHzInfo.Add_Jx3sl(jxsl2 * sl);
                zfHzInfo.Add_De_Rg(de_rg * sl);
                zfHzInfo.Add_De_Cl(de_cl * sl);
                zfHzInfo.Add_De_Jx(de_jx * sl);
                zfHzInfo.Add_De_YtlJX(de_jxcg * sl);
                zfHzInfo.Add_De_JxYq(de_jxyt * sl);
                zfHzInfo.Add_De_ZcRg(de_xzrgf * sl);
                zfHzInfo.Add_De_ZcJx(de_xzjx * sl);
                jxHzMap.Add(key, zfHzInfo);
            }
        }

#if SECOND_COPY
        /// <summary>
        /// Branch order matters: items with children recurse first, and resource calculation is
        /// tried before fee items. Errors are logged and shown but not rethrown, so the caller
        /// carries on with the next item.
        /// </summary>
        private void CalcXmItem(XmItem xmItem, XmListType wzType, CalcInfoStack calcInfoStack)
        {
            try
            {
                if (HasChildItems(xmItem))
                {
                    CalcChildXmItems(xmItem, wzType, calcInfoStack);
                }
                else if (IsGljsItem(xmItem))
                {
                    CalcGljs(xmItem, wzType, calcInfoStack);
                }
                else if (IsFyXmItem(xmItem))
                {
                    CalcFyXmItem(xmItem);
                }
                else
                {
                    CalcOtherXmItem(xmItem);
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(GetErrorMessage(ex));
                ShowErrorMessage(GetErrorMessage(ex));
            }
        }
#endif

        private void CalcGljs(XmItem xmItem, XmListType wzType, CalcInfoStack calcInfoStack)
        {
            try
            {
                // Every push is matched by a pop in the finally below, so the stack stays balanced
                // even when calculation fails.
                PushInfo(calcInfoStack);
                try
                {
                    // Stored results are reused unless ForceCalc is set or the item is not marked
                    // calculated.
                    if ((!ForceCalc) && xmItem.CalcedInfo != null &&
                        (xmItem.Calced))
                    {
                        AssignInfo(calcInfoStack, xmItem.CalcedInfo);
                    }
                    else
                    {
                        CalcZhdjFxCalcedXmItem(xmItem, wzType, calcInfoStack);
                    }

                    if (!xmItem.ShTypeCalced && CheckShModel())
                    {
                        MultiDocumentHelper.SetItemChangeType(xmItem, null);
                    }
                }
                finally
                {
                    // Qdx and Dex items pop with quantity 0, and others pop with their own
                    // quantity.
                    if (ItemIsQdx(xmItem) || ItemIsDex(xmItem))
                    {
                        calcInfoStack.PopInfo(0, false);
                        AddCalcedItem(calcInfoStack, "工料机计算", "工料机计算", 0, 9);
                    }
                    else
                    {
                        calcInfoStack.PopInfo(GetXmSl(xmItem), false);
                        AddCalcedItem(calcInfoStack, "工料机计算", "工料机计算", GetXmSl(xmItem), 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(GetExceptionMessage(ex));
                TraceError(GetExceptionMessage(ex));
            }
        }

        /// <summary>
        /// 计算综合调差
        /// </summary>
        /// <param name="xmItem"></param>
        /// <returns></returns>
        public FyTable CalcZhdjByXmItem(XmItem xmItem)
        {
            if (xmItem == null)
            {
                return null;
            }
            // A resource-calculation item with tag 0 is computed on a fresh stack, popped with
            // quantity 1, and returned directly.
            if (IsGljsItem(xmItem) && ToInt32(GetXmdjTag(xmItem)) == 0)
            {
                CalcInfoStack calcInfoStack = NewCalcInfoStack();
                PushInfo(calcInfoStack);
                try
                {
                    return CalcZhdjFxCalcedXmItem(xmItem, GetItemXmListType(xmItem), calcInfoStack);
                }
                finally
                {
                    calcInfoStack.PopInfo(1, false);
                }
            }
            // Returns null when the item is neither comprehensive-adjustment nor
            // resource-calculation and its tag is not positive.
            if (!IsZhdjItem(xmItem) && !IsGljsItem(xmItem) && ToInt32(GetXmdjTag(xmItem)) <= 0)
            {
                return null;
            }
            EnsureXmItemCalced(xmItem, false);
            FyTable fyTable;
            // Only Beijing with provincial adjustment enabled uses the provincial path.
            if (IsProvinceZhdj() && StringEquals(GetCurProvince(), "北京市"))
            {
                fyTable = CalcZhdjByProvince(xmItem);
            }
            else
            {
                fyTable = PrepareFyTableWithConstInfo(xmItem);
            }
            return fyTable;
        }

        private FyTable CalcZhdjByProvince(XmItem xmItem)
        {
            if (xmItem == null)
            {
                return null;
            }
            if (GetIgnoreRound())
            {
                GetXmSl(xmItem);
            }
            else
            {
                Round(GetXmSl(xmItem), GetUseNewAccuracy() ? GetElementAccuracyOf(xmItem, "增收GCXM_GCWS", ((GcCalcWsRule)GetDefWsRule()).WsGcl) : GetWsGcl(gDFrBGLOWmF));
            }
            ICalcedInfo iCalcedInfo = calcInfoStack.CloneInfo(false);
            FyTable fyTable = (FyTable)ItemToCalcedZhDjCx(xmItem, KeepConstInfo);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Constant values are filled in before the table is calculated and collected
            // afterwards, only for items without children.
            if (!HasChild(xmItem))
            {
                ResetSpecialItemJss(fyTable, dictionary);
            }
            CalcFyTableTotal(fyTable, iCalcedInfo, false, "综合调价");
            if (!HasChild(xmItem))
            {
                RestoreJss(fyTable, dictionary);
            }
            if (IsProvinceZhdj() && StringEquals(GetCurProvince(), "北京市"))
            {
                CalcFyFromLbGjj(fyTable, xmItem);
            }
            return fyTable;
        }

        /// <summary>
        /// 计算分部分项项目综合调价
        /// </summary>
        /// <param name="fyItem">项目</param>
        /// <returns></returns>
        public FyTable CalcZhdjByFyItem(FyItem fyItem)
        {
            if (fyItem == null)
            {
                return null;
            }
            // Each call works on its own stack, so nothing leaks between calls.
            CalcInfoStack calcInfoStack = NewCalcInfoStack();
            PushInfo(calcInfoStack);
            try
            {
                return CalcFyItemZhdj(fyItem, calcInfoStack);
            }
            finally
            {
                calcInfoStack.PopInfo(1, false);
            }
        }

        private FyTable CalcFyItemZhdj(FyItem fyItem, CalcInfoStack calcInfoStack)
        {
            FyTable fyTable = (FyTable)FyItemGetZhDjZc(fyItem);
            CalcFyTableZhdj(fyItem, fyTable, calcInfoStack);
            return fyTable;
        }

        /// <summary>
        /// 分部分项计算综合调差
        /// </summary>
        /// <param name="fyItem"></param>
        /// <param name="fyTable"></param>
        /// <param name="calcInfoStack"></param>
        private double CalcFyTableZhdj(FyItem fyItem, FyTable fyTable, CalcInfoStack calcInfoStack)
        {
            // Stays 0 when either argument is null or calculation throws.
            double result = 0;
            try
            {
                if (fyItem != null && fyTable != null)
                {
                    CalcFyItemZhdjRows(fyItem, fyTable, calcInfoStack);
                    if (GetUseNewAccuracy())
                    {
                        result = RoundValue(ElementGetJe(fyTable), GetElementAccuracy("DJTZHJ", "[散点-{0}]", "", ((GcCalcWsRule)GetDefWsRule()).WsZhdj));
                    }
                    else
                    {
                        result = RoundValue(result, GetWsZhdj(gDFrBGLOWmF));
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(GetExceptionMessage(ex));
                TraceError(GetExceptionMessage(ex));
            }
            return result;
        }
    }
}
