/*
 * Computes project-item totals and fee-table unit prices for this partial calculator class,
 * working through CalcInfoStack objects that hold values calculated for names. List and fee-table
 * calculations push info onto a stack, let the items or CalcFyCx fill it, then pop it in a finally
 * block and copy the values found under each fee item's ZhMc into DanJia. Rounding follows
 * AppSetting.IgnoreRound and a per-element accuracy or a default digit rule. The Yunnan branches
 * re-aggregate measure items under their summary rows and tag summary-table info. Expression
 * helpers resolve names from an element's properties first, then from a stack.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;
using System.Diagnostics;
namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor
    {
        /// <summary>
        /// Returns 0 when GetSbHj() is null. Otherwise it stores the rounded reported (Sb) and
        /// approved (Sd) sums back on the item. The result is rounded from the unrounded sum: for
        /// example, Sb 1.004 and Sd 2.004 at two digits are stored as 1.00 and 2.00, but 3.008
        /// returns as 3.01.
        /// </summary>
        double CalcXmHJ(XmItem xmItem)
        {
            if (xmItem.GetSbHj() != null)
            {
                double sbHj = xmItem.GetSbHj().Sum(x =>x.HJ);
                // When the new-precision flag is off, the digit count always comes from the
                // default XmHJ rule and the item's own accuracy is ignored.
                bool useNewPrecision = AppSetting.IsUseNewPrecision();
                double sdHj = xmItem.GetSdHj().Sum(x => x.HJ);
                xmItem.SetSbHj(AppSetting.IgnoreRound ? sbHj : GcMath.Round(sbHj, useNewPrecision ? xmItem.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj));
                xmItem.SetSdHj(AppSetting.IgnoreRound ? sdHj : GcMath.Round(sdHj, useNewPrecision ? xmItem.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj));
                double hj = sbHj + sdHj;
                if (AppSetting.IgnoreRound)
                {
                    return hj;
                }
                return GcMath.Round(hj, useNewPrecision ? xmItem.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj);
            }
            return 0;
        }
        /// <summary>
        /// Returns the list's SumJe, or 0 for a null or empty list or when an exception is caught.
        /// Exceptions are logged and not rethrown. count is passed to every PopInfo call.
        /// </summary>
        private double CalcXmList(XmList xmList, XmListType type, CalcInfoStack cs, double count = 1, List<CalcInfoStack> periodSbCalcInfoStack = null, List<CalcInfoStack> periodSdCalcInfoStack = null)
        {
            double jeHj = 0;
            try
            {
                if (xmList != null && xmList.Any())
                {
                    periodSbCalcInfoStack = periodSbCalcInfoStack ?? new List<CalcInfoStack>();
                    periodSdCalcInfoStack = periodSdCalcInfoStack ?? new List<CalcInfoStack>();
                    // Each stack gets one push here and one pop in the finally block, so push and
                    // pop stay balanced even if an item fails.
                    cs.PushInfo();
                    // A period stack list left as null is treated as empty.
                    foreach (var item in periodSbCalcInfoStack)
                    {
                        item.PushInfo();
                    }
                    foreach (var item in periodSdCalcInfoStack)
                    {
                        item.PushInfo();
                    }
                    try
                    {
                        foreach (XmItem item in xmList)
                        {
                            // Each item is calculated against the shared stacks, which collect the
                            // values the pops below work with.
                            CalcXmItem(item, type, cs, periodSbCalcInfoStack, periodSdCalcInfoStack);
                        }
                    }
                    finally
                    {
                        // The pops come before AddCalcedItem so the BQjdf total is recorded after
                        // the frame pushed above is closed.
                        cs.PopInfo(count, false);
                        //本次本期累计部分
                        cs.AddCalcedItem(ValueNames.BQjdf, UnitNames.Yuan, xmList.SumJe(), 9);
                        // A stack's position in the list is used as the period index, so the i-th
                        // stack receives the Sb total of period i.
                        int i = 0;
                        foreach (var item in periodSbCalcInfoStack)
                        {
                            item.PopInfo(count, false);
                            item.AddCalcedItem(ValueNames.BQjdf, UnitNames.Yuan, xmList.GetSbHj(i), 9);
                            i++;
                        }
                        
                        // The Sd stacks use the same mapping as the Sb stacks: list position
                        // equals period index.
                        int j = 0;
                        foreach (var item in periodSdCalcInfoStack)
                        {
                            item.PopInfo(count, false);
                            item.AddCalcedItem(ValueNames.BQjdf, UnitNames.Yuan, xmList.GetSdHj(j), 9);
                            j++;
                        }
                    }
                    // Reached only when the loop finished without throwing. After an exception,
                    // jeHj stays 0.
                    jeHj = xmList.SumJe();
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError(e.Message);
                Trace.TraceError(e.Message);
            }            
            return jeHj;
        }
        /// <summary>
        /// 云南省的价差与价税分离需要特殊处理
        /// </summary>
        /// <param name="elementList"></param>
        /// <param name="type"></param>
        private void HandleForYn(IEnumerable<XmItem> elementList, XmListType type)
        {
            if (elementList==null)
                return;
            if (AppSetting.IsYunNanSheng() && type == XmListType.Cs)
            {
                Dictionary<string, XmItem> csgsDic = new Dictionary<string, XmItem>();
                List<XmItem> csfbList = new List<XmItem>();
                foreach (var e in elementList)
                {
                    // Sub-division subtotal rows are neither summaries nor contributors.
                    if (e.IsFbxj())
                        continue;
                    if (e.IsGsxj())
                    {
                        // Summary rows are zeroed before accumulation, so running this again does
                        // not double their totals.
                        e.HJ = 0;
                        foreach (var p in e.YG.Periods)
                        {
                            p.Sb_Hj = 0;
                            p.Sd_Hj = 0;
                        }
                        e.Dergf = 0;
                        e.Gf = 0;
                        e.Dejxf = 0;
                        e.Zgjf = 0;
                        // Summaries are keyed by MC. With duplicate names only the first row is
                        // registered, and rows with an empty MC cannot receive contributions.
                        if (!string.IsNullOrEmpty(e.MC)&&!csgsDic.ContainsKey(e.MC))
                        {
                            csgsDic.Add(e.MC, e);
                        }
                        continue;
                    }
                    csfbList.Add(e);
                }
                foreach (var e in csfbList)
                {
                    // Rows whose CsGs is empty or matches no summary name add nothing.
                    if (!string.IsNullOrEmpty(e.CsGs) && csgsDic.ContainsKey(e.CsGs))
                    {
                        var gs = csgsDic[e.CsGs];
                        if (gs != null)
                        {
                            gs.HJ += e.JE;
                            // Only the first CurPeriodCount periods are copied into the summary.
                            for (int i = 0; i < AppSetting.CurPeriodCount; i++)
                            {
                                gs.YG.Periods.AddSbHj(i, e.YG.Periods.GetSbHj(i));
                                gs.YG.Periods.AddSdHj(i, e.YG.Periods.GetSdHj(i));
                            }
                            // The labour, fee, machinery and provisional amounts come from each
                            // row's calculated info, not from its properties.
                            gs.Dergf += e.CalcedInfo.FindCalcedValue(ValueNames.DErGf);
                            gs.Gf += e.CalcedInfo.FindCalcedValue(ValueNames.Gf);
                            gs.Dejxf += e.CalcedInfo.FindCalcedValue(ValueNames.DeJxf);
                            gs.Zgjf += e.CalcedInfo.FindCalcedValue(ValueNames.ZgJf);
                        }
                    }
                }
                //计算完之后 再精度调整下 以免叠加误差
                foreach (var gs in csgsDic.Values)
                {
                    // Rounding happens once, after all rows are added, and every field uses the
                    // XmHJ accuracy rule. The flag checked here is 使用新精度保留, not IsUseNewPrecision.
                    gs.HJ = AppSetting.IgnoreRound ? gs.HJ : GcMath.Round(gs.HJ, AppSetting.使用新精度保留?gs.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj):GcDefaultSetting.DefWsRule.WsXmhj);
                    gs.Dergf = AppSetting.IgnoreRound ? gs.Dergf : GcMath.Round(gs.Dergf, AppSetting.使用新精度保留 ? gs.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj);
                    gs.Gf = AppSetting.IgnoreRound ? gs.Gf : GcMath.Round(gs.Gf, AppSetting.使用新精度保留 ? gs.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj);
                    gs.Dejxf = AppSetting.IgnoreRound ? gs.Dejxf : GcMath.Round(gs.Dejxf, AppSetting.使用新精度保留 ? gs.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj);
                    gs.Zgjf = AppSetting.IgnoreRound ? gs.Zgjf : GcMath.Round(gs.Zgjf, AppSetting.使用新精度保留 ? gs.GetElementAccuracy(ValueNames.XmHJ, GcDefaultSetting.DefWsRule.WsXmhj) : GcDefaultSetting.DefWsRule.WsXmhj);
                }
            }
        }
        /// <summary>
        /// Calculates the table on a fresh stack that is disposed afterwards. CalcFy pops that
        /// stack before the result is summed. DanJia is then set to the found value or to 0, except
        /// for MARKER items when small formulas are calculated.
        /// </summary>
        private FyTable CalcFyWithConst(FyTable cFeiLv)
        {
            using (var cs = new CalcInfoStack(KeepConstInfo))
            {
                var result = cs.SumProperties(CalcFy(cFeiLv, cs));
                result.ForEachElements<FyItem>(e =>
                    {
                        if (!AppSetting.IsCalcSmallFormula() || e.FyType != FyItemTypes.MARKER)
                        {
                            double dj;
                            if (cs.FindCalcedValue(e.ZhMc, out dj))
                            {
                                e.DanJia = dj;
                            }
                            else
                            {
                                e.DanJia = 0;
                            }
                        }
                    }, true);
                return result;
            }
        }
        /// <summary>
        /// Runs CalcFyCx for period -1 under BQjdf. When a second (ub) stack is given, each item's
        /// price is the difference between the two stacks. The origin parameter is not read here.
        /// </summary>
        private FyTable CalcFy(FyTable cFeiLv, CalcInfoStack cs, bool doPop = true, InfoItemOriginType origin = InfoItemOriginType.无, CalcInfoStack ubCalcInfoStack = null)
        {
            try
            {
                haWrJUvaU4g.IgnoreRound = AppSetting.IgnoreRound;
                if (ubCalcInfoStack != null)
                {
                    // Cloned info supplies the variable lookups, while cs itself receives the
                    // results.
                    var sbInfo = cs.CloneInfo(false);
                    var ubInfo = ubCalcInfoStack.CloneInfo(false);
                    haWrJUvaU4g.CalcFyCx(cFeiLv, sbInfo.DoOnVariable, ubInfo.DoOnVariable, cs, -1, ValueNames.BQjdf, null);
                }
                else
                {
                    var info = cs.CloneInfo(false);
                    haWrJUvaU4g.CalcFyCx(cFeiLv, info.DoOnVariable, null, cs, -1, ValueNames.BQjdf, null);
                }
                // Set only when CalcFyCx returns normally. After an exception the finally block
                // still pops the stacks and fills prices.
                cFeiLv.Calced = true;
            }
            finally
            {
                if (doPop)
                {
                    // With doPop false the caller must pop cs and the ub stack itself. No prices
                    // are assigned in that case either.
                    cs.PopInfo();
                    if (ubCalcInfoStack != null)
                    {
                        ubCalcInfoStack.PopInfo();
                    }
                    cFeiLv.ForEachElements<FyItem>(e =>
                     {
                         if (AppSetting.IsCalcSmallFormula() && e.FyType==FyItemTypes.MARKER)
                         {
                         }
                         else
                         {
                             object val;
                             if (cs.FindCalcedValue(e.ZhMc, out val))
                             {
                                 // In Yunnan, SUMMARIZING items keep their existing DanJia even
                                 // when a value is found.
                                 if (!AppSetting.IsYunNanSheng() || e.FyType != FyItemTypes.SUMMARIZING)
                                 {
                                     // The difference is used only when the ub stack holds a
                                     // double for this name. Otherwise the value from cs is taken
                                     // as it is.
                                     if (ubCalcInfoStack == null || !(ubCalcInfoStack.FindCalcedValue(e.ZhMc) is double?))
                                     {
                                         e.DanJia = (double)val;
                                     }
                                     else if (ubCalcInfoStack.FindCalcedValue(e.ZhMc) is double?)
                                     {
                                         var value = cs.FindCalcedValue(e.ZhMc) - ubCalcInfoStack.FindCalcedValue(e.ZhMc);
                                         // Example: cs value 120.456 and ub value 100.2 give
                                         // 20.256, which becomes 20.26 if the rule gives two
                                         // digits. This path rounds even when IgnoreRound is set.
                                         e.DanJia = GcMath.Round(value, AppSetting.IsUseNewPrecision() ? e.GetElementAccuracy(ValueNames.DJ, GcDefaultSetting.DefWsRule.WsFyDj) : GcDefaultSetting.DefWsRule.WsFyDj);
                                     }
                                 }
                             }
                             else
                             {
                                 e.DanJia = 0;
                             }
                         }

                     }, true);
                    // In Yunnan, the fee-name info produced by a cost-summary table is marked as
                    // coming from that summary and given the owning item's code.
                    if (AppSetting.IsYunNanSheng() && cFeiLv.Type == FyTableType.FyZjhz)
                    {
                        var infoitem = (InfoItem)cs.FindCalcedValueCmpStruct("TZ.费用名称");
                        if (infoitem != null)
                        {
                            infoitem.SetValue("OriginMc", "造价汇总");
                            infoitem.SetValue("OriginBm", cFeiLv.XmItem.BM);
                            infoitem.Origin = InfoItemOriginType.造价汇总;
                        }
                    }
                }
            }
            return cFeiLv;
        }
        /// <summary>
        /// A per-period form of CalcFy. It passes the stacks' own DoOnVariable lookups with no
        /// clone and no target stack, along with the period number, period type and extra
        /// parameters.
        /// </summary>
        private FyTable CalcYgFyTable(FyTable cFeiLv, CalcInfoStack cs, bool doPop = true, InfoItemOriginType origin = InfoItemOriginType.无, CalcInfoStack ubCalcInfoStack = null,int curPeriodNo=-1,string periodType="上报",Fy_Param_Ext fyParam=null)
        {
            try
            {
                haWrJUvaU4g.IgnoreRound = AppSetting.IgnoreRound;
                if (ubCalcInfoStack != null)
                {
                    haWrJUvaU4g.CalcFyCx(cFeiLv, cs.DoOnVariable, ubCalcInfoStack.DoOnVariable, null, curPeriodNo, periodType, fyParam);
                }
                else
                {
                    haWrJUvaU4g.CalcFyCx(cFeiLv, cs.DoOnVariable, null, null, curPeriodNo, periodType, fyParam);
                }
                cFeiLv.Calced = true;
            }
            finally
            {
                if (doPop)
                {
                    cs.PopInfo();
                    if (ubCalcInfoStack != null)
                    {
                        ubCalcInfoStack.PopInfo();
                    }
                    // Only items with no value in cs are reset to 0. Items that have a value keep
                    // whatever DanJia CalcFyCx gave them.
                    cFeiLv.ForEachElements<FyItem>(e => 
                    {
                        object val;
                        if (!cs.FindCalcedValue(e.ZhMc, out val))
                        {
                            e.DanJia = 0;
                        }
                    }, true);
                }
            }
            return cFeiLv;
        }
        /// <summary>
        /// Returns 0 when the name is found neither on the element nor in the stack.
        /// </summary>
        private static double GetVariableValue(QObject element, CalcInfoStack cs, string name)
        {
            double value = 0;
            TryGetVariableValue(element, cs, name, ref value);
            return value;
        }
        /// <summary>
        /// An element property takes priority over a stack value with the same name. value is left
        /// unchanged when nothing is found, and the return value says whether it was set.
        /// </summary>
        private static bool TryGetVariableValue(QObject element, CalcInfoStack cs, string name, ref double value)
        {
            bool found = false;
            double propertyValue;
            if (element != null && element.GetPropertyValueAs<double>(name, out propertyValue))
            {
                value = propertyValue;
                found = true;
            }
            if (!found)
            {
                double calcedValue = 0;
                if (cs.ToFindCalcedValue(name, ref calcedValue))
                {
                    value = calcedValue;
                    found = true;
                }
            }
            return found;
        }
        /// <summary>
        /// Returns 0 for an empty expression or when evaluation throws. A bare variable name with
        /// an element is looked up directly. Anything else is parsed, with each name resolved
        /// through GetVariableValue.
        /// </summary>
        private double CalcExpression(string expression, Element element, CalcInfoStack cs)
        {
            double result = 0;
            if (string.IsNullOrEmpty(expression))
            {
                return result;
            }
            try
            {
                if (element != null && ExpressionHelper.IsVariableName(expression))
                {
                    result = GetVariableValue(element, cs, expression);
                }
                else
                {
                    // With a null element, names come only from the stack, so even a bare name is
                    // sent through the parser.
                    result = tEdrJYN85Ps.Calculate(expression, name => GetVariableValue(element, cs, name));
                }
            }
            catch
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// With isExpression true the text is evaluated against the stack alone. Otherwise it is a
        /// single name, and the result is 0 when cs is null or the name is missing.
        /// </summary>
        private double GetCalcedValue(string expression, bool isExpression, CalcInfoStack cs)
        {
            double result = 0;
            if (isExpression)
            {
                result = CalcExpression(expression, null, cs);
            }
            else if (cs != null)
            {
                double value = 0;
                if (cs.ToFindCalcedValue(expression, ref value))
                {
                    result = value;
                }
            }
            return result;
        }
    }
}
