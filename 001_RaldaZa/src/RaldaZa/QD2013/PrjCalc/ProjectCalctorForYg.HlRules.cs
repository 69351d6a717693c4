/*
 * Adds material consumption (HLItem) amounts into InfoItem totals held in the current frame of a
 * CalcInfoStack. CalcHl only runs when GlobalInfo.IsYgCalc is set and the area code equals one
 * fixed value. It handles three Bh codes ("f3", "f2", "f1"), each adding a computed sum to the
 * TotalValue of one InfoItem found by code, so repeated calls accumulate. ProcessSingleHlCRule
 * runs each configured rule item against a material, using MatchHlFields to test up to two match
 * conditions before calling InvokeHlx. GetGcFxValue reads the total of a Fxgc sub-item by its Bh.
 */
namespace RaldaZa.QD2013.PrjCalc
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Returns without doing anything on null input, on the wrong area, on an unhandled Bh, or
        /// when the target InfoItem is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcHl(HLItem hl, CalcInfoStack xgContext)
        {
            if ((hl == null) || (xgContext == null))
            {
                return;
            }
            if (!GlobalInfo.IsYgCalc || (GlobalInfo.AreaCode != "01030600"))
            {
                return;
            }
            string bh = hl.Bh;
            if (bh == "f3")
            {
                double num = 0.0;
                if (hl.Items.Count > 0)
                {
                    // Only the first child whose Gljb is "05" counts; with no such child, num
                    // stays 0.
                    HLItem item5 = hl.Items.Find(it => it.Gljb == "05");
                    if (item5 != null)
                    {
                        num = item5.ZBSumWithLevel2Rule;
                    }
                }
                // This check comes after the child lookup, so for IsCsjl materials the found
                // amount is dropped and nothing is written.
                if (hl.IsCsjl)
                {
                    return;
                }
                InfoItem item = (InfoItem)xgContext.Current.FindByCode("code_hlcalcprice");
                if (item == null)
                {
                    return;
                }
                // The expression, origin type and precision are overwritten on every call, while
                // TotalValue accumulates: a child sum of 12.5 added to an existing 100 gives
                // 112.5.
                item.Expression = "code_hlfy";
                item.OriginType = InfoItemOriginType.汇总项;
                item.Precision = 0;
                item.TotalValue += num;
            }
            else if (bh == "f2")
            {
                double num3 = 0.0;
                if (hl.Items.Count > 0)
                {
                    foreach (HLItem item6 in hl.Items)
                    {
                        if (item6.IsZg)
                        {
                            // Only children flagged IsZg contribute, scaled by both their own and
                            // the parent's quantity: ZhGylAlone 3, child Gcl 2 and parent Gcl 4
                            // add 24.
                            num3 += (item6.ZhGylAlone * item6.Gcl) * hl.Gcl;
                        }
                    }
                }
                // If "code_hlcpf" is absent from the current frame, the computed sum is discarded.
                InfoItem item3 = (InfoItem)xgContext.Current.FindByCode("code_hlcpf");
                if (item3 != null)
                {
                    item3.TotalValue += num3;
                }
            }
            else if (bh == "f1")
            {
                if (hl.IsCsjl)
                {
                    return;
                }
                InfoItem item2 = (InfoItem)xgContext.Current.FindByCode("code_hljc");
                // The target must be set to match by level with content "05"; otherwise the "f1"
                // sum is not computed at all.
                if ((item2 == null) || (item2.HMatch != HTotalMatch.级别) || (item2.Nr != "05"))
                {
                    return;
                }
                double totalValue = 0.0;
                if (hl.Items.Count > 0)
                {
                    foreach (HLItem current2 in hl.Items)
                    {
                        double num4 = current2.ZhGylAlone - current2.Jj;
                        // Unless IsHlNotRound is set, quantities are rounded by RoundValue. The
                        // digits come from the item's own "WsHlSl" setting (defaulting to the
                        // current GcCalcWsRule) when IsUseItemWs is set, otherwise from the
                        // project rule's WS_HLSL.
                        double num5 = GlobalInfo.IsHlNotRound ? current2.Gcl : this.RoundValue(current2.Gcl, GlobalInfo.IsUseItemWs ? current2.GetWs("WsHlSl", GcCalcWsRule.Current.WsHlSl) : this.m_prjRule.WS_HLSL);
                        double num6 = GlobalInfo.IsHlNotRound ? hl.Gcl : this.RoundValue(hl.Gcl, GlobalInfo.IsUseItemWs ? hl.GetWs("WsHlSl", GcCalcWsRule.Current.WsHlSl) : this.m_prjRule.WS_HLSL);
                        // Each child adds its price difference times both quantities: ZhGylAlone
                        // 10, Jj 8, child Gcl 1.5 and parent Gcl 2 add 6.
                        totalValue += (num4 * num5) * num6;
                    }
                }
                item2.TotalValue += totalValue;
            }
        }

        /// <summary>
        /// Returns 0 when fxgc is null or no sub-item has the given Bh; with duplicate Bh values,
        /// the first one wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetGcFxValue(Fxgc fxgc, string code)
        {
            XmItem item = fxgc?.Xms.FirstOrDefault<XmItem>(it => it.Bh == code);
            return (item == null) ? 0.0 : item.TotalValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessSingleHlCRuleWithXhl(HLItem hl, HlCalcRuleItem hlCRuleItem, CalcInfoStack xgContext, double rateScaler = 1.0)
        {
        }

        /// <summary>
        /// Because the try wraps the whole loop, an exception in one rule skips all remaining
        /// rules; it is logged and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessSingleHlCRule(HLItem hl, IEnumerable<HlCalcRuleItem> hlCRule, CalcInfoStack xgContext, double rateScaler = 1.0)
        {
            try
            {
                foreach (HlCalcRuleItem item in hlCRule)
                {
                    // The context entry for the rule is ensured before matching, so it exists even
                    // when the rule does not apply to this material.
                    xgContext.FindOrCreate(item);
                    // When both match kinds are set, both must hold; when only one is set, that
                    // one decides; when neither is set, the rule is never invoked.
                    if ((item.HMatch != HTotalMatch.无) && (item.HMatch2 != HTotalMatch.无))
                    {
                        if (this.MatchHlFields(hl, item.Nr, item.HMatch) && this.MatchHlFields(hl, item.Nr2, item.HMatch2))
                        {
                            this.InvokeHlx(hl, item, item.Hlx, xgContext, rateScaler);
                        }
                    }
                    else if (item.HMatch != HTotalMatch.无)
                    {
                        if (this.MatchHlFields(hl, item.Nr, item.HMatch))
                        {
                            this.InvokeHlx(hl, item, item.Hlx, xgContext, rateScaler);
                        }
                    }
                    else if ((item.HMatch2 != HTotalMatch.无) && this.MatchHlFields(hl, item.Nr2, item.HMatch2))
                    {
                        this.InvokeHlx(hl, item, item.Hlx, xgContext, rateScaler);
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError(exception.Message);
                Trace.TraceError(exception.Message);
            }
        }

        /// <summary>
        /// Kinds not listed in the switch, and any failed precondition such as an empty code or a
        /// missing parent, yield false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchHlFields(HLItem hl, string contents, HTotalMatch match)
        {
            bool flag = false;
            switch (match)
            {
                case HTotalMatch.编码:
                    {
                        string clbh = hl.Clbh;
                        if (string.IsNullOrEmpty(clbh))
                        {
                            break;
                        }
                        // When contents contains "*", it is split on commas and matches only if
                        // some piece equals the value exactly; otherwise the whole string must be
                        // equal.
                        if (contents.Contains("*"))
                        {
                            flag = contents.Split(new char[] { ',' }).Any<string>(it => it == clbh);
                        }
                        else
                        {
                            flag = contents == clbh;
                        }
                        break;
                    }
                case HTotalMatch.名称:
                    flag = contents == hl.Mc;
                    break;

                case HTotalMatch.单位:
                    flag = contents == hl.Dw;
                    break;

                // This kind and the "主要材料" kind ignore contents and test only a property of the
                // material.
                case HTotalMatch.暂估材料:
                    flag = hl.IsZg;
                    break;

                case HTotalMatch.供应方式:
                    flag = contents == hl.Sfgj;
                    break;

                case HTotalMatch.类别:
                    if (contents.Contains("*"))
                    {
                        flag = contents.Split(new char[] { ',' }).Any<string>(it => it == hl.Bh);
                    }
                    else
                    {
                        flag = contents == hl.Bh;
                    }
                    break;

                case HTotalMatch.级别:
                    {
                        if (string.IsNullOrEmpty(contents))
                        {
                            break;
                        }
                        string level = hl.Level.ToString();
                        // The marker "包含" is stripped before splitting, so "包含1,2" becomes
                        // ["1","2"] and matches levels 1 and 2.
                        contents = contents.Replace("包含", "");
                        flag = contents.Split(new char[] { ',' }).ToList<string>().Contains(level);
                        break;
                    }
                case HTotalMatch.父子类别:
                    {
                        // Compares against the parent's ZLB; a material without an HLItem parent
                        // never matches.
                        HLItem parentHl = hl.ParentAs<HLItem>();
                        if (parentHl == null)
                        {
                            break;
                        }
                        if (contents.Contains("*"))
                        {
                            flag = contents.Split(new char[] { ',' }).Any<string>(it => it == parentHl.ZLB);
                        }
                        else
                        {
                            flag = contents == parentHl.ZLB;
                        }
                        break;
                    }
                case HTotalMatch.主要材料:
                    flag = hl.IsMainMerial();
                    break;

                case HTotalMatch.子类别:
                    if (contents.Contains("*"))
                    {
                        flag = contents.Split(new char[] { ',' }).Any<string>(it => it == hl.ZLB);
                    }
                    else
                    {
                        flag = contents == hl.ZLB;
                    }
                    break;

                case HTotalMatch.耗量单价不等于基价:
                    // True when the consumption price differs from the base price Jj, after the
                    // difference passes through NullableHelper.Consume.
                    flag = NullableHelper.Consume(hl.ZhGylAlone - hl.Jj) != 0;
                    break;

                case HTotalMatch.类别2:
                    if (contents.Contains("*"))
                    {
                        flag = contents.Split(new char[] { ',' }).Any<string>(it => it == hl.Lb2);
                    }
                    else
                    {
                        flag = contents == hl.Lb2;
                    }
                    break;
            }
            return flag;
        }
    }
}
