/*
 * Adds rate-derived amounts from cost items into the per-category totals of the first Fxgc node
 * found under the enclosing Dwgc, and evaluates rate expressions for the yg calculator.
 * CalcGclRateByPrjExp puts values into a rate expression, evaluates it with tEdrJYN85Ps.Calculate
 * and may round it according to the project rules. CalcGcXmTotalJane and CalcDexRateTotals walk
 * the item tree, sum the Jsz of each item's IsCalcType rate entries, and add that sum to the
 * matching Fxgc children. They then recompute the Fxgc node's own Jsz as the sum of its children.
 * Both add with +=, so running either one again adds the same sums a second time.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CalcGclRateByPrjExp(string exp, double wsRate, XmItem ownerFxgc)
        {
            // The pooled-amount branch returns early and is never rounded, unlike the plain branch
            // below.
            if (exp.Contains("费率代表的统筹金额"))
            {
                FlList fl = (FlList)(ownerFxgc.ReversalParent<Fxgc>(false));
                // Without an owning list or a "费率代表的统筹金额" value there is nothing to substitute, so
                // the result is the literal "0".
                if (fl == null)
                {
                    return "0";
                }
                if (fl.FindFv("费率代表的统筹金额") == null)
                {
                    return "0";
                }
                // Both tokens are textual placeholders; e.g. with wsRate 12.5, "费率代表的金额*0.3"
                // becomes "12.5*0.3" before evaluation.
                exp = exp.Replace("费率代表的金额", wsRate.ToString());
                exp = exp.Replace("费率代表的统筹金额", fl.FindFv("费率代表的统筹金额").Value.ToDouble().ToString());
                double num = tEdrJYN85Ps.Calculate(exp, null);
                return num.ToString();
            }
            exp = exp.Replace("费率代表的金额", wsRate.ToString());
            double result = tEdrJYN85Ps.Calculate(exp, null);
            // Rounding applies if any one of the three rules asks for it.
            if (NeedRoundRate() || NeedRoundRateForYg() || NeedRoundRateForWs())
            {
                // The digit count comes either from the configured ws rate rule (WsHlSl) or from
                // the project rule in m_prjRule.
                int digits = UseWsRateDigits()
                    ? GetConfigDigits(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230700), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), "", GetGcCalcWsRule().WsHlSl)
                    : GetRateDigits(m_prjRule);
                // Math.Round with no mode rounds midpoints to even, so 0.125 at 2 digits gives
                // 0.12, not 0.13.
                result = Math.Round(result, digits);
            }
            return result.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcGcXmTotalJane(XmList xmList, Dictionary<string, V_GcJzcRg> tygrhzTotalInfos)
        {
            // One scratch item is passed to every call of the first pass, so any state it carries
            // is shared across elements.
            XmItem lsxm = new XmItem();
            xmList.ForEachElements(delegate (XmItem xm)
            {
                CalcXmTotalJaneOrginalRecode(this, tygrhzTotalInfos, lsxm, xm);
            }, true);
            try
            {
                xmList.ForEachElements(delegate (XmItem xm)
                {
                    if (xm.Type == XmElementType.Fbfx)
                    {
                        // Only rate entries flagged IsCalcType count toward the sum.
                        List<HLItem> list6 = ((GList<HLItem>)((Dex)xm).RateList).FindAll((HLItem p) => p.IsCalcType);
                        if (list6 != null)
                        {
                            double gcTotalValue = list6.Sum((HLItem p) => p.Jsz);
                            // The target is the first Fxgc child of the nearest Dwgc ancestor, so
                            // every Fbfx under that Dwgc adds into the same node.
                            XmItem xmItem3 = ((GList<XmItem>)xm.ReversalParent<Dwgc>(true)).Find((XmItem x) => x is Fxgc);
                            if (xmItem3 != null)
                            {
                                foreach (XmItem item in (XmList)xmItem3)
                                {
                                    // The same sum goes to each child whose title matches one of
                                    // the three cases. E.g. rates summing to 15 raise a 建设项目 child
                                    // from 100 to 115, while a child with another title stays at
                                    // 40.
                                    switch (item.Title)
                                    {
                                        case "建设项目":
                                        case "单位工程":
                                        case "分部分项工程":
                                            item.Jsz += gcTotalValue;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // The parent total is rebuilt from its children and skips null
                                // entries, so with the example above it becomes 155.
                                xmItem3.Jsz = (from p in (IEnumerable<XmItem>)(XmList)xmItem3
                                               where (p != null)
                                               select p.Jsz).Sum();
                                xm.SetDirty(false);
                            }
                        }
                    }
                }, false);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway through leaves the totals
                // partly updated.
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcDexRateTotals(XmList xmList, GcCatalog Dbsubs)
        {
            if (xmList == null)
            {
                // A null list is an error, while an empty list is simply nothing to do.
                throw new Exception("工程项目的参数不能是空！");
            }
            if (xmList.Count == 0)
            {
                return;
            }
            foreach (XmItem xm in xmList)
            {
                // Qdx nodes and Dex items with IsCpx are treated as containers and walked
                // recursively. Other non-Dex items are skipped.
                if (xm.Type == XmElementType.Qdx)
                {
                    CalcDexRateTotals((XmList)xm, Dbsubs);
                    continue;
                }
                if (xm.Type != XmElementType.Dex)
                {
                    continue;
                }
                if (xm.IsCpx())
                {
                    CalcDexRateTotals((XmList)xm, Dbsubs);
                    continue;
                }
                // The Gcl expression and the Wy expression are checked separately, so one Dex can
                // feed both kinds of total.
                if (HLItem.IsWyExpression(xm.GclJeExpression))
                {
                    List<HLItem> itemslist = ((GList<HLItem>)((Dex)xm).RateList).FindAll((HLItem p) => p.IsCalcType);
                    if (itemslist == null)
                    {
                        // These continue statements also skip the Wy check below for this item.
                        continue;
                    }
                    double sum = itemslist.Sum((HLItem p) => p.Jsz);
                    XmItem XmTmep = ((GList<XmItem>)Dbsubs.ReversalParent<Dwgc>(true)).Find((XmItem p) => p is Fxgc);
                    if (XmTmep == null)
                    {
                        continue;
                    }
                    ((XmList)XmTmep).ForEach((XmItem p) => p.SetDirty(false));
                    foreach (XmItem item in (XmList)XmTmep)
                    {
                        string itemName = item.Title;
                        string keyword = null;
                        // Pairs each known child title with a keyword. The sum is added to a child
                        // only when this Dex's Gcl expression contains that child's keyword.
                        if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253724))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253870);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253738))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253884);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253752))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253896);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253766))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253908);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253780))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253920);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253794))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253934);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253808))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253948);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253822))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253962);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253838))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253976);
                        }
                        else if (itemName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253854))
                        {
                            keyword = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253990);
                        }
                        // Titles outside the table leave keyword null and are never changed.
                        if (keyword != null && xm.GclJeExpression.Contains(keyword))
                        {
                            item.Jsz += sum;
                        }
                    }
                    // The Fxgc total is recomputed after each contributing Dex, so it always
                    // matches its children after a step.
                    XmTmep.Jsz = ((XmList)XmTmep).Sum((XmItem p) => p.Jsz);
                    xm.SetDirty(false);
                }
                // The same pattern as the Gcl branch, but here the sum goes only to children whose
                // title equals one fixed string.
                if (HLItem.IsWyExpression(xm.WyJeExpression))
                {
                    List<HLItem> rtlist = ((GList<HLItem>)((Dex)xm).RateList).FindAll((HLItem p) => p.IsCalcType);
                    if (rtlist != null)
                    {
                        double wySum = rtlist.Sum((HLItem p) => p.Jsz);
                        XmItem srch = ((GList<XmItem>)Dbsubs.ReversalParent<Dwgc>(true)).Find((XmItem p) => p is Fxgc);
                        if (srch != null)
                        {
                            ((XmList)srch).ForEach((XmItem p) => p.SetDirty(false));
                            foreach (XmItem v in (XmList)srch)
                            {
                                if (v.Title == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254004))
                                {
                                    v.Jsz += wySum;
                                }
                            }
                            // The total is rebuilt from all children, including any that the Gcl
                            // branch changed for this same item.
                            srch.Jsz = ((XmList)srch).Sum((XmItem p) => p.Jsz);
                            xm.SetDirty(false);
                        }
                    }
                }
            }
        }
    }
}
