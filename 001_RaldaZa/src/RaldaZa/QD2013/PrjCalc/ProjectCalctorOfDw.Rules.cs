/*
 * Aggregates cost totals and decides which calculation rules apply to an HLItem, as part of
 * ProjectCalctorOfDw. SumResourceRows totals quantity times price over the RgRows, ClRows and
 * JxRows lists. It adds each total to a summary entry on a CalcInfoStack, creating the entry if
 * needed. CalcRuleItems walks a rule list, tests each rule against the item through IsRuleMatched,
 * and passes matching rules to JnprKM3p5aD. The stack is shared state: values are added to it,
 * never reset, so repeated calls with the same stack accumulate. GetXmItemQuantity separately
 * looks up the Sl quantity of an XmItem by its MingCheng.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计价的计算方法
    /// </summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 人工行，材料行的处理
        /// </summary>
        /// <param name="hl"></param>
        /// <param name="stack"></param>
        private void SumResourceRows(HLItem hl, CalcInfoStack stack)
        {
            // A null item or stack makes the method do nothing, so no summary entries are created
            // or changed.
            if (hl == null || stack == null)
            {
                return;
            }

            // The three summary entries are looked up once up front; if the stack holds
            // duplicates, FirstOrDefault takes the first one with that OriginItem.
            InfoItem rgf = stack.FirstOrDefault((a) => { return a.OriginItem == HLItemType.人工费; });
            InfoItem clf = stack.FirstOrDefault((a) => { return a.OriginItem == HLItemType.材料费; });
            InfoItem jsf = stack.FirstOrDefault((a) => { return a.OriginItem == HLItemType.机械费; });


            // The block runs whenever RgRows is non-empty, so an entry is created even if every
            // row is invalid and the total added is zero.
            if (hl.RgRows.Count > 0)
            {
                double rgfHj = 0;
                    foreach (var item in hl.RgRows)
                    {
                        if (item.IsValid() == false)
                            continue;
                        double sldw2 = 0;
                        double sl2 = 0;
                        if (item != null)
                        {
                            // When WsHlSl is set, the quantity is read from Sl through FieldNum4
                            // and the cast requires gDFrBGLOWmF to be a GcCalcWsRule, otherwise an
                            // InvalidCastException is thrown; when it is not set, Sl2 is read
                            // through Num4.
                            if (this.gDFrBGLOWmF.WsHlSl)
                            {
                                sl2 = item.FieldNum4(XmJjfxItem.FeNames.Sl, ((GcCalcWsRule)this.gDFrBGLOWmF).WsHlSl);
                            }
                            else
                            {
                                sl2 = item.Num4(XmJjfxItem.FeNames.Sl2);
                            }
                            // The row's share uses Sldw minus Oldsl, so a row whose Oldsl equals
                            // its Sldw adds nothing and a larger Oldsl adds a negative amount.
                            sldw2 = item.Num4(XmJjfxItem.FeNames.Sldw) - item.Num4(XmJjfxItem.FeNames.Oldsl);

                            // Example: Sldw 5, Oldsl 2, quantity 3 and Jf 10 give (5 − 2) × 3 × 10
                            // = 90 added to the running total.
                            rgfHj += sldw2 * sl2 * item.Num4(XmJjfxItem.FeNames.Jf);
                        }
                    }
                    // A missing entry is created as a 汇总项 tagged 人工费 and appended to the stack so
                    // later calls and lookups find it.
                    if (rgf == null)
                    {
                        rgf = new InfoItem(InfoItemOriginType.汇总项, "", "");
                        rgf.OriginItem = HLItemType.人工费;
                        stack.Add(rgf);
                    }
                    // The total is added to the existing value rather than replacing it, which is
                    // what lets several items accumulate into one entry.
                    rgf.Value = rgf.Value + rgfHj;
            }

            // Material rows follow the same formula as RgRows, with the total going into the 材料费
            // entry.
            if (hl.ClRows.Count > 0)
            {
                double clfHj = 0;
                    foreach (var item in hl.ClRows)
                    {
                        if (item.IsValid() == false)
                            continue;
                        double sldw2 = 0;
                        double sl2 = 0;
                        double jf = 0;

                        if (item != null)
                        {
                            if (this.gDFrBGLOWmF.WsHlSl)
                            {
                                sl2 = item.FieldNum4(XmJjfxItem.FeNames.Sl, ((GcCalcWsRule)this.gDFrBGLOWmF).WsHlSl);
                            }
                            else
                            {
                                sl2 = item.Num4(XmJjfxItem.FeNames.Sl2);
                            }

                            jf = item.Num4(XmJjfxItem.FeNames.Jf);
                            sldw2 = item.Num4(XmJjfxItem.FeNames.Sldw) - item.Num4(XmJjfxItem.FeNames.Oldsl);
                            // Example: Sldw 4, Oldsl 0, quantity 2 and Jf 7.5 add 4 × 2 × 7.5 = 60
                            // to clfHj.
                            clfHj = clfHj + sldw2 * sl2 * jf;
                        }
                    }
                    if (clf == null)
                    {
                        clf = new InfoItem(InfoItemOriginType.汇总项, "", "");
                        clf.OriginItem = HLItemType.材料费;
                        stack.Add(clf);
                    }
                    clf.Value = clf.Value + clfHj;
            }


            // Machinery rows use the same formula again, with the total going into the 机械费 entry.
            if (hl.JxRows.Count > 0)
            {
                double jxHj = 0;
                    foreach (var item in hl.JxRows)
                    {
                        if (item.IsValid() == false)
                            continue;
                        double sldw2 = 0;
                        double sl2 = 0;
                        if (item != null)
                        {
                            if (this.gDFrBGLOWmF.WsHlSl)
                            {
                                sl2 = item.FieldNum4(XmJjfxItem.FeNames.Sl, ((GcCalcWsRule)this.gDFrBGLOWmF).WsHlSl);
                            }
                            else
                            {
                                sl2 = item.Num4(XmJjfxItem.FeNames.Sl2);
                            }

                            sldw2 = item.Num4(XmJjfxItem.FeNames.Sldw) - item.Num4(XmJjfxItem.FeNames.Oldsl);

                            jxHj += sldw2 * sl2 * item.Num4(XmJjfxItem.FeNames.Jf);
                        }
                    }
                    if (jsf == null)
                    {
                        jsf = new InfoItem(InfoItemOriginType.汇总项, "", "");
                        jsf.OriginItem = HLItemType.机械费;
                        stack.Add(jsf);
                    }
                    // As with the other two kinds, the total is accumulated onto the existing
                    // value.
                    jsf.Value = jsf.Value + jxHj;
            }

        }

        /// <summary>
        /// 获取工程名称信息计算规则
        /// </summary>
        /// <param name="fe"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        private double GetXmItemQuantity(Fxgc fe, string rule)
        {
            // A null fe returns 0 without searching.
            if (fe == null)
            {
                return 0;
            }

            // The first XmItem whose MingCheng is exactly equal to rule is used, with ordinal,
            // case-sensitive string comparison.
            XmItem hgcGch = this.XmItems.FirstOrDefault(new Func<XmItem, bool>((XmItem item) =>
            {
                return item.MingCheng == rule;
            }));

            // No matching item also yields 0, so a callers cannot tell a missing name from a zero
            // quantity.
            if (hgcGch == null)
            {
                return 0;
            }

            return hgcGch.Sl;
        }


        /// <summary>
        /// 信息汇总的一个方法
        /// </summary>
        /// <param name="hl"></param>
        /// <param name="rule"></param>
        /// <param name="stack"></param>
        /// <param name="beishu"></param>
        private void SummarizeRule(HLItem hl, HlCalcRuleItem rule, CalcInfoStack stack, double beishu = 1)
        {
        }

        /// <summary>
        /// 计算信息项分支，并对工程计价贡献值
        /// </summary>
        /// <param name="hl"></param>
        /// <param name="list"></param>
        private void CalcRuleItems(HLItem hl, IEnumerable<HlCalcRuleItem> list, CalcInfoStack stack,double bs=1 )
        {
            // An exception in any rule is logged and passed on. The rules after it in the list are
            // not processed, and the totals already added stay on the stack.
            try
            {
                // Rules are evaluated in list order, and bs is passed unchanged to every matching
                // rule.
                foreach (var i in list)
                {
                    // FindOrCreate is called for every rule before its match test, whether or not
                    // the rule ends up matching.
                    stack.FindOrCreate(i);

                    // With both match kinds set, both conditions must hold; with only one set,
                    // that one alone decides; with both set to 无, the rule contributes nothing.
                    if (i.HMatch != HTotalMatch.无 && i.HMatch2 != HTotalMatch.无)
                    {
                        if (this.IsRuleMatched(hl, i.Nr, i.HMatch) == true && this.IsRuleMatched(hl, i.Nr2, i.HMatch2) == true)
                            this.JnprKM3p5aD(hl, i, i.Hlx, stack, bs);
                    }
                    else if (i.HMatch != HTotalMatch.无)
                    {
                        if (this.IsRuleMatched(hl, i.Nr, i.HMatch) == true)
                            this.JnprKM3p5aD(hl, i, i.Hlx, stack,bs);
                    }
                    else if (i.HMatch2 != HTotalMatch.无)
                    {
                        if (this.IsRuleMatched(hl, i.Nr2, i.HMatch2) == true)
                            this.JnprKM3p5aD(hl, i, i.Hlx, stack,bs);
                    }
                }
            }
            catch (Exception ex3)
            {
                LogHelper.LogError(ex3.Message);
                System.Diagnostics.Trace.TraceError(ex3.Message);
                throw;
            }

        }

        /// <summary>
        /// 专门解析计算过滤符的行
        /// 
        /// hl 为挂载的根节点
        /// rule为匹配规则
        ///
        /// </summary>
        /// <param name="a"></param>
        /// <param name="nrRule"></param>
        private bool IsRuleMatched(HLItem a, string nrRule, HTotalMatch hTotalMatch)
        {
            // Each match kind compares the rule text against a different field of the item; kinds
            // not handled fall through to false.
            switch (hTotalMatch)
            {
                // 编码 converts Field03 with ToStr and rejects an empty code before comparing.
                case HTotalMatch.编码:
                    {
                        string clbh = a.Field03.ToStr();
                        if (string.IsNullOrEmpty(clbh))
                        {
                            return false;
                        }

                        // A comma in the rule means a list where any exact piece must match;
                        // pieces are not trimmed, so for "01, 02" the piece " 02" does not match
                        // "02", while "01,02" matches a code of "02".
                        if (nrRule.IndexOf(",") >= 0)
                        {
                            return nrRule.Split(',').Any((item) => { return item == clbh; });
                        }
                        return nrRule == clbh;
                    }
                // Exact equality with Field04, with no list support.
                case HTotalMatch.名称:
                    {
                        return nrRule == a.Field04;
                    }

                // Compares Field03 directly, without the ToStr conversion or empty check used by
                // 编码.
                case HTotalMatch.类别:
                    {
                        if (nrRule.IndexOf(",") >= 0)
                        {
                            return nrRule.Split(',').Any((item) => { return item == a.Field03; });
                        }
                        return nrRule == a.Field03;
                    }

                // Same list-or-exact comparison, but against Field09.
                case HTotalMatch.类别2:
                    {
                        if (nrRule.IndexOf(",") >= 0)
                        {
                            return nrRule.Split(',').Any((item) => { return item == a.Field09; });
                        }
                        return nrRule == a.Field09;
                    }

                // Matches on the parent item's Num; an item without an HLItem parent never
                // matches.
                case HTotalMatch.父子类别:
                    {
                        HLItem parentHl = a.ParentAs<HLItem>();
                        if (parentHl == null)
                        {
                            return false;
                        }

                        string num2 = parentHl.Num.ToStr();
                        if (nrRule.IndexOf(",") >= 0)
                        {
                            return nrRule.Split(',').Any((item2) => { return item2 == num2; });
                        }
                        return nrRule == num2;
                    }

                // An empty rule never matches the level.
                case HTotalMatch.级别:
                    {
                        if (string.IsNullOrEmpty(nrRule))
                        {
                            return false;
                        }

                        string level = a.GetLevel().ToString();
                        // Unlike the other kinds, spaces are removed before splitting, so "1, 2"
                        // matches an item whose GetLevel() is 2.
                        nrRule = nrRule.Replace(" ", "");
                        return nrRule.Split(',').ToList().Contains(level);
                    }
                // The rule text is ignored; the result comes only from GljGetBool.
                case HTotalMatch.主要材料:
                    {
                        return a.GljGetBool();
                    }

                // Like 父子类别, but uses the item's own Num instead of its parent's.
                case HTotalMatch.子类别:
                    {
                        string num2 = a.Num.ToStr();
                        if (nrRule.IndexOf(",") >= 0)
                        {
                            return nrRule.Split(',').Any((item) => { return item == num2; });
                        }
                        return nrRule == num2;
                    }

                // Exact equality with Field08.
                case HTotalMatch.供应方式:
                    {
                        return nrRule == a.Field08;
                    }

                // The rule text is ignored; the result comes only from GjclGetBool.
                case HTotalMatch.暂估材料:
                    {
                        return a.GjclGetBool();
                    }

                // Exact equality with Field05.
                case HTotalMatch.单位:
                    {
                        return nrRule == a.Field05;
                    }

                // The rule text is ignored; the difference between the dynamic values hmf and dj
                // is passed to IsNotEqZero, and its answer is the result.
                case HTotalMatch.耗量单价不等于基价:
                    {
                        return IsNotEqZero(a.dyn_GetNum("hmf") - a.dyn_GetNum("dj"));
                    }

                // These kinds are listed explicitly and never match.
                case HTotalMatch.无:
                case HTotalMatch.类别3:
                case HTotalMatch.材料来源:
                case HTotalMatch.估价材料:
                    {
                        return false;
                    }
            }

            // Any enum value without a case also returns false.
            return false;
        }
    }
}
