/*
 * Applies the per-item rules of the total-rule table to fee items and pushes the results onto a
 * calculation stack. It also gates item quantities and sums child items while recursing. For each
 * matching rule, the unit-material case writes a scaled, rounded combined price into the item and
 * accumulates it per category before adding each category once. The price-difference case adds to
 * the stack per item. Child summing pushes a stack frame, recurses into each child through Yilj,
 * and pops the frame in a finally block.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using XmItemList = System.Collections.Generic.List<RaldaZa.QD2013.Model.XmItem>;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region 多态绑定的方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        void 计算回调(IEnumerable<HLItem> fyItems, CalcInfoStack ps)
        {
            try
            {
                // 回调规则
                var rules = m_hlTotalRule.Hljsb2;
                if (rules == null) return;
                // Keyed by the rule category, so each category reaches the stack once with the sum
                // over all items and rules.
                var dict = new Dictionary<string, double>();
                foreach (var item in fyItems)
                {
                    // 每一项根据找到的规则进行处理
                    for (int i = 0; i < rules.Count; i++)
                    {
                        var rule = rules.GetItem(i);

                        bool matched = false;
                        // With both match fields set, both conditions must hold. If only the
                        // second is set, the rule never matches, because the else branch needs
                        // HMatch to be nonzero.
                        if (rule.HMatch != 0 && rule.HMatch2 != 0)
                        {
                            if (MatchHlFields(item, rule.Nr, rule.HMatch) && MatchHlFields(item, rule.Nr2, rule.HMatch2))
                            {
                                matched = true;
                            }
                        }
                        else if (rule.HMatch != 0 && MatchHlFields(item, rule.Nr, rule.HMatch))
                        {
                            matched = true;
                        }

                        if (matched)
                        {
                            var type = rule.Hlx;
                            switch (type)
                            {
                                case HlTotalType.单位材料:
                                    // A zero unit price is replaced by 1 before the combined price
                                    // is computed.
                                    if (item.DJ.IsEqZero())
                                    {
                                        item.DJ = 1;  //贵州省导入材料用量时，信息价添加相同的名称+企业材料名称重复信息价处理
                                    }

                                    // The formula is taken from Nr2 when NeedCalc2 is set,
                                    // otherwise from Bl.
                                    var bl = rule.NeedCalc2 ? F2Cal(rule.Nr2, rule.NeedCalc2, ps) : F2Cal(rule.Bl, rule.NeedCalc2, ps);

                                    // The formula result is scaled by quantity as a percentage;
                                    // e.g. a result of 200 with SL 15 gives 200 * 15 / 100 = 30.
                                    bl = (double)(decimal)bl * item.SL / 100;

                                    bl = AppSetting.IgnoreRound ? bl : Round(bl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item,(int)汇总类型.合计价,GcDefaultSetting.DefWsRule.WsHlhj) : m_prjRule.WS_HLHJ);

                                    // The item's combined price is overwritten even when the rule
                                    // has no category, in which case nothing is accumulated.
                                    item.HJ = bl;
                                    if (!string.IsNullOrEmpty(rule.Gslb))
                                    {
                                        if (dict.ContainsKey(rule.Gslb))
                                            dict[rule.Gslb] += bl;
                                        else
                                            dict.Add(rule.Gslb, bl);
                                    }
                                    break;
                                case HlTotalType.价差:
                                    if (AppSetting.CurProvince == "安徽")
                                    {
                                        // For example, DJ 12, JJ 10 and SL 3 give (12 - 10) * 3 =
                                        // 6, added to the stack straight away rather than through
                                        // dict.
                                        var dblHl = (item.DJ - item.JJ) * item.SL;
                                        dblHl = AppSetting.IgnoreRound ? dblHl : Round(dblHl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, (int)汇总类型.合计价, GcDefaultSetting.DefWsRule.WsHlhj) : m_prjRule.WS_HLHJ);
                                        ps.AddValue(rule.Gslb, dblHl);
                                    }
                                    break;
                            }
                        }
                    }
                }
                if (dict.Count > 0)
                {
                    // Runs only after every item and rule is processed, so categories are added
                    // once.
                    foreach (var kv in dict)
                    {
                        ps.AddValue(kv.Key, kv.Value);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed. Price differences already added stay on the
                // stack, while unflushed dict sums are lost.
                LogHelper.LogError(ex.Message);
                // 记录出错
                System.Diagnostics.Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Returns false only after zeroing the quantity. Every check that fails to apply returns
        /// true and leaves the item unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool 计算工程量(HLItem hl)
        {
            if (hl == null) return true;
            if (!IsBeijing()) return true;
            if (!IsEqual(ProjectSetter.当前专业阶段, MediumBise.YG2020019)) return true;
            if (!IsEqual(hl.GetOtherKind(), "造价系数1")) return true;

            // The nearest XmItem ancestor supplies the tag checked below.
            var fy = hl.ReversalParent<XmItem>(false);
            if (fy == null) return true;

            // When the ancestor's tag differs from the fixed value, the quantity is cleared.
            if (!IsEqual(GetCgTag(fy), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252956)))
            {
                hl.GCL = 0.0;
                return false;
            }
            return true;
        }
        #endregion

        #region 子方法
        /// <summary>
        /// Returns 0 for a null item or an item without calculation children, and pushes no stack
        /// frame in that case.
        /// </summary>
        double 计算汇总(HLItem fyItem, CalcInfoStack stack, bool cal2 = true)
        {
            double hj = 0;
            if (fyItem == null) return hj;

            var children = fyItem.GetCalcChildren();
            if (children == null || children.Count == 0) return hj;
            // Paired with PopInfo in finally, so the frame is removed even if a child's
            // calculation throws.
            PushCalcInfo(stack);
            try
            {
                foreach (var it in children)
                {
                    // 计算单价
                    hj += GetYgYtj(it) ? it.TZHJ : 0;

                    // 计算子项
                    SetHlLevel(it, fyItem.GetLevel() + 1);
                    // Each child gets level parent + 1 before recursing, so nested totals see the
                    // correct depth.
                    Yilj(it, stack, cal2);
                }

                // For this stage, the TZHJ-based total is discarded and rebuilt from the
                // children's quantity times unit price.
                if (ProjectSetter.当前专业阶段 == MediumBise.YG2020019 && existChildren(fyItem))
                {
                    hj = 0;
                    foreach (var it in children)
                    {
                        //排除换算
                        var gglb = it.GetOtherKind().Trim().ToLower();
                        // Only items where IsFl holds count, and the two excluded other-kinds are
                        // skipped.
                        if (!it.IsFl()) continue;
                        if (gglb.Equals(MediumBise.YG2020141))
                        {
                            continue;
                        }
                        if (gglb.Equals(MediumBise.YG2020203))  //建设标准调整系数
                        {
                            continue;
                        }
                        // For example, SL 2 and DJ 50 add 100.
                        hj += it.SL * it.DJ;
                    }
                }
            }
            finally
            {
                // 每个单项工程需要独立计算
                stack.PopInfo(1, true);
            }            
            return hj;
        }
        #endregion
    }
}
