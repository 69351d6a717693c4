/*
 * Adds one cost item's value into the summary entry that a calculation rule owns in a
 * CalcInfoStack, and picks that value by total type. It also computes a fee table's comprehensive
 * unit price. The accumulation method finds or creates the rule's entry through FindOrCreate, and
 * every value it adds carries the item's TaxedPrice alongside it. CalcFyZhdj sends the table
 * through CalcFyFee, which runs DoProjectCalcInner and reads GetJe from the result. It then rounds
 * either by element accuracy or by the default rule's digits, depending on GetUseNewAccuracy.
 * CalcFyTotal follows a parallel path through a different inner calculation, and RoundValue
 * returns its input unchanged when GetIgnoreRound is set.
 */
using System;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw:IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Adds one value taken from item a to rule b's entry, chosen by total type c. It adds
        /// nothing when the rule's sum depth rules the item out, and nothing for the types that
        /// fall through to a bare return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JnprKM3p5aD(HLItem a, HlCalcRuleItem b, HlTotalType c, CalcInfoStack stack, double e = 1)
        {
            // d runs an action on the summary item of rule b in the stack.
            Action<Action<InfoItem>> d = x => x(stack.FindOrCreate(b));
            // Example: a rule with sum depth 2 collects only items at depth 2, so a depth-3 item
            // returns here. A sum depth of 0 lets items at any depth through.
            if (RuleSumDepth(b) > 0 && HlGetItemDepth(a) != RuleSumDepth(b))
            {
                return;
            }
            switch (c)
            {
                // 合计费用 and 未舍合计 both add the item's HJ as it stands.
                case HlTotalType.合计费用:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.HJ, a.TaxedPrice);
                    });
                    return;
                // A_SJJ is used only when it exceeds 0.01. A value of 0.005 falls back to YJ().
                case HlTotalType.市场价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, (a.A_SJJ > 0.01f) ? (a.A_SJJ) : a.YJ(), a.TaxedPrice);
                    });
                    return;
                case HlTotalType.数量:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.Qty, a.TaxedPrice);
                    });
                    return;
                case HlTotalType.未舍合计:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.HJ, a.TaxedPrice);
                    });
                    return;
                // Prefers TaxedPrice when it is above 0.01 and otherwise uses Price. Either one is
                // rounded to the default rule's WsHldj digits.
                case HlTotalType.税后单价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, (a.TaxedPrice > 0.01) ? (Math.Round(a.TaxedPrice, ((GcCalcWsRule)GetDefWsRule()).WsHldj)) : Math.Round(a.Price, ((GcCalcWsRule)GetDefWsRule()).WsHldj), a.TaxedPrice);
                    });
                    return;
                case HlTotalType.材料单价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.ClDj, a.TaxedPrice);
                    });
                    return;
                // Rebuilds the amount from price and quantity instead of reading HJ. Rounding is
                // skipped when GetIgnoreRound is set, and when GetUseNewAccuracy is off the digits
                // come from the older accuracy source. Example: price 12.5 times quantity 4 adds
                // 50.
                case HlTotalType.市场价2:
                    {
                        double price = GetIgnoreRound() ? DcF6L2cEZ9mXHoppdg3H(a) : RoundValue(DcF6L2cEZ9mXHoppdg3H(a), GetUseNewAccuracy() ? TWOE39cGAXqTWcAUadCL(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((GcCalcWsRule)GetDefWsRule()).WsHlSl) : Nv8VMNcG624fwHjGXpbp(gDFrBGLOWmF));
                        double qty = GetIgnoreRound() ? h7LV8CcEQAxsnVBANdQq(a) : RoundValue(h7LV8CcEQAxsnVBANdQq(a), GetUseNewAccuracy() ? TWOE39cGAXqTWcAUadCL(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((GcCalcWsRule)GetDefWsRule()).WsHlSl) : Nv8VMNcG624fwHjGXpbp(gDFrBGLOWmF));
                        double hlHj = price * qty;
                        d(delegate(InfoItem z)
                        {
                            z.AccumutionItemValue(c, hlHj, a.TaxedPrice);
                        });
                        return;
                    }
                case HlTotalType.材料基价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.CLPursePrice, a.TaxedPrice);
                    });
                    return;
                case HlTotalType.定额价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.DEPrice, a.TaxedPrice);
                    });
                    return;
                case HlTotalType.原定额价:
                    d(delegate(InfoItem z)
                    {
                        z.AccumutionItemValue(c, a.ODEPrice, a.TaxedPrice);
                    });
                    return;
                case HlTotalType.价差:
                    {
                        // The limit rate is read from configuration as a string and parsed to
                        // double.
                        double diffRate = ((string)ConfigGetValue(GetConfigRw(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238136))).Parse<double>();
                        bool overLimit = false;
                        if ((StringEquals(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173034)) || StringEquals(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167978)))
                            && P7EqYec7MbDJZHp4HDHR(cG1WTic2t3xEbf968eFr(a), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47654))
                            && a.IsJsJc != false)
                        {
                            // overLimit compares the relative gap between two item prices against
                            // the rate. With values 100 and 85 the ratio is 15/100 = 0.15, which
                            // exceeds a rate of 0.1.
                            overLimit = Abs(DcF6L2cEZ9mXHoppdg3H(a) - dVjPFgcEPyDZPagqg4ZI(a)) / DcF6L2cEZ9mXHoppdg3H(a) > diffRate;
                        }
                        bool matched = (P7EqYec7MbDJZHp4HDHR(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173034)) || StringEquals(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167978)))
                            && P7EqYec7MbDJZHp4HDHR(cG1WTic2t3xEbf968eFr(a), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47654));
                        // Returns without adding anything when neither the province-and-type match
                        // nor the limit test passed.
                        if (!(matched | overLimit))
                        {
                            return;
                        }
                        // One of the two provinces measures the gap against a different base price
                        // than the other.
                        double diff = StringEquals(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167978))
                            ? DcF6L2cEZ9mXHoppdg3H(a) - WijDHqc2k9kEBtR4PSBD(a)
                            : DcF6L2cEZ9mXHoppdg3H(a) - dVjPFgcEPyDZPagqg4ZI(a);
                        // Quantity is rounded the same way as in the 市场价2 case, so the amount
                        // added is the price gap times that quantity.
                        double qty = GetIgnoreRound() ? h7LV8CcEQAxsnVBANdQq(a) : RoundValue(h7LV8CcEQAxsnVBANdQq(a), GetUseNewAccuracy() ? TWOE39cGAXqTWcAUadCL(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((GcCalcWsRule)GetDefWsRule()).WsHlSl) : Nv8VMNcG624fwHjGXpbp(gDFrBGLOWmF));
                        double diffTotal = diff * qty;
                        d(delegate(InfoItem z)
                        {
                            z.AccumutionItemValue(c, diffTotal, a.TaxedPrice);
                        });
                        return;
                    }
                // Adds the looked-up threshold instead of the item's price, and only when a
                // nonzero threshold exceeds that price. Example: a threshold of 30 with a price of
                // 25 adds 30. A null qFarB5Ofl4L leaves the threshold at 0, so nothing is added.
                case HlTotalType.市场价差:
                    {
                        double threshold = 0d;
                        if (qFarB5Ofl4L != null)
                        {
                            threshold = h3gTxlc2eqm5LmRN87Cb(pkpx6mc2d4vmVJp6x2P1(UJi5BPc2Cim6NXvWgOG2(a)));
                        }
                        if (IsNotEqZero(threshold) && DcF6L2cEZ9mXHoppdg3H(a) < threshold)
                        {
                            d(delegate(InfoItem z)
                            {
                                z.AccumutionItemValue(c, threshold, a.TaxedPrice);
                            });
                        }
                        return;
                    }
                // These types leave the rule's entry unchanged.
                case HlTotalType.基价:
                case HlTotalType.信息价:
                case HlTotalType.差价:
                case HlTotalType.甲供数量:
                case HlTotalType.甲供合计:
                case HlTotalType.自采合计:
                case HlTotalType.单位费用:
                case HlTotalType.差价计算:
                case HlTotalType.单位材料:
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Returns 0 for a null table. On an exception, the message is passed to two handlers and
        /// the method returns whatever value held at that point: 0 if CalcFyFee threw, or the
        /// unrounded amount if rounding threw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcFyZhdj(FyTable a, CalcInfoStack b, bool c = true)
        {
            double value = 0d;
            try
            {
                if (a != null)
                {
                    value = CalcFyFee(a, b, c, InfoItemOriginType.综合单价, null, null);
                    // Under new accuracy, the element accuracy lookup also receives the default
                    // rule's WsZhdj. The other branch takes its digits from GetWsZhdj instead.
                    if (GetUseNewAccuracy())
                    {
                        value = RoundValue(value, GetElementAccuracy(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", ((GcCalcWsRule)GetDefWsRule()).WsZhdj));
                    }
                    else
                    {
                        value = RoundValue(value, GetWsZhdj(gDFrBGLOWmF));
                    }
                }
            }
            catch (Exception ex)
            {
                dVUY7IcjXanEPHteTgVY(GetExceptionMessage(ex));
                hNLOnmcjtTOFxr64qYO1(GetExceptionMessage(ex));
            }
            return value;
        }

        /// <summary>
        /// Forwards every argument to DoProjectCalcInner and returns the result's GetJe, or 0 when
        /// that call returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcFyFee(FyTable a, CalcInfoStack b, bool c = true, InfoItemOriginType d = InfoItemOriginType.无, CalcInfoStack e = null, bool? option = null)
        {
            double je = 0d;
            FyTable fy = DoProjectCalcInner(a, b, c, d, e, option);
            if (fy != null)
            {
                je = fy.GetJe();
            }
            return je;
        }

        /// <summary>
        /// Has the same shape as CalcFyFee but uses a different inner calculation and result
        /// reader, and passes no option argument. A null result gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcFyTotal(FyTable a, CalcInfoStack b, bool c = true, InfoItemOriginType d = InfoItemOriginType.无, CalcInfoStack e = null)
        {
            double total = 0d;
            FyTable fy = fjCrBSXsLub(a, b, c, d, e);
            if (fy != null)
            {
                total = zNsIWwc2xWhJcmsAtLtd(fy);
            }
            return total;
        }

        /// <summary>
        /// Rounds to b digits unless GetIgnoreRound is set. Callers can therefore call it
        /// unconditionally and still follow that setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double RoundValue(double a, int b)
        {
            if (!GetIgnoreRound())
            {
                return Round(a, b);
            }
            return a;
        }
    }
}
