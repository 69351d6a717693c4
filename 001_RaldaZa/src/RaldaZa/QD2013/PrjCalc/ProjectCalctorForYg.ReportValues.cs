/*
 * Works out the values that the per-period inspection calculator writes into report info items and
 * fee-table totals. InvokeHlx takes one consumption item, a rule and a total type, then updates
 * the info items that GetImp2InfoItemsByRule returns for them. GetDocRptTotalRawHJ,
 * GetValueByYgTableInfo and GetReportTableValue run a fee table through CalcYgFyTable or
 * CalcReportFyTable and read a total back. Every rounding step goes through RoundValue or is
 * guarded by BusinessUtil.IsNotRound, and digit counts come from BusinessUtil's rule item or from
 * m_prjRule.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa;
using RaldaZa.Framework.Utility;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Data;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;
using RaldaZa.QD2013.Model.验工.费用;
namespace RaldaZa.QD2013.PrjCalc
{
	//验工专用计算器
	public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable        
	{

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvokeHlx(HLItem hlItem, HlCalcRuleItem ruleItem, HlTotalType totalType, CalcInfoStack infoStack, double wsCount = 1)
        {
            // A rule with a positive hlRuleNo applies only to items carrying the same number. A
            // rule number of zero or less applies to every item.
            if (ruleItem.hlRuleNo > 0 && hlItem.hlRuleNo != ruleItem.hlRuleNo)
            {
                return;
            }

            // Every case below goes through execInfoItems, so each one acts on the same set of
            // info items for this item, rule and stack. If that set is empty, the call changes
            // nothing.
            Action<Action<InfoItem>> execInfoItems = x =>
            {
                foreach (InfoItem item in GetImp2InfoItemsByRule(hlItem, ruleItem, infoStack))
                {
                    x(item);
                }
            };

            // Cases with an empty body leave the info items exactly as they were.
            switch (totalType)
            {  
                case HlTotalType.数量:
                    {
                        execInfoItems(i => i.Clear());
                        break;
                    }
                case HlTotalType.市场价:
                    {
                        execInfoItems(i =>
                        {
                            //数量=定额含量*工程量
                            i.hl_sl = i.hlItem.TotalySl * wsCount;
                            // The total uses the price already on the info item. For example,
                            // TotalySl 2.5 and wsCount 4 give a quantity of 10, and a price of 10
                            // then gives a total of 100.
                            i.hl_hj = i.hl_dj * i.hl_sl;
                        });

                        break;
                    }
                case HlTotalType.市场价差:
                    {
                        double docPrice = 0;
                        // docPrice stays 0 when EeNrJqD0sTZ is null, so the check below fails and
                        // no info item is touched.
                        if (null != EeNrJqD0sTZ)
                        {
                            docPrice = Fx_YgBandle.GetDocRptInfo(hlItem.bh).hl_dj;
                        }

                        // The document price replaces the unit price only when it is positive and
                        // the market price is below it. For example, a market price of 8 and a
                        // document price of 10 set hl_dj to 10.
                        if (docPrice > 0 && Fx_YgBandle.bllFx_TzMatch.GetMktPrice(hlItem) < docPrice)
                        {
                            execInfoItems(i =>
                            {
                                //数量=定额含量*工程量
                                i.hl_sl = i.hlItem.TotalySl * wsCount;
                                i.hl_dj = docPrice;
                                i.hl_hj = i.hl_dj * i.hl_sl;
                            });
                        }

                        break;
                    }
                case HlTotalType.基价:
                    { 

                        break;
                    }
                case HlTotalType.信息价:
                    { 

                        break;
                    }
                case HlTotalType.差价:
                    {
                        break;
                    }
                case HlTotalType.甲供数量:
                    {
                        break;
                    }
                case RaldaZa.QD2013.Model.HlTotalType.甲供合计:
                    {
                        break;
                    }
                case RaldaZa.QD2013.Model.HlTotalType.自采合计:
                    {
                        break;
                    }
                case HlTotalType.单位费用:
                    {
                        break;
                    }
                case HlTotalType.合计费用:
                    {
                        execInfoItems(i => i.Clear());
                        break;
                    }
                case HlTotalType.差价计算:
                    {
                        break;
                    }
                case HlTotalType.单位材料:
                    {
                        break;
                    }
                case HlTotalType.价差:
                    {
                        // The limit read from the 价差幅度 field is compared with a relative
                        // difference, not an absolute one.
                        double maxRate = StringExtension.Parse<double>((string)BusinessUtil.QtkfRow["价差幅度"]);

                        bool overRate = false;
                        // The over-limit test covers only material items in difference mode "1" or
                        // "2" whose IsJsJc is not false. For example, a market price of 100 and a
                        // GetZsMktPrice of 90 give 0.1, and that value must exceed maxRate.
                        if ((BusinessUtil.YgJcMode == "1" || BusinessUtil.YgJcMode == "2") && hlItem.hlType == "材料" && hlItem.IsJsJc != false)
                        {
                            double mktPrice = Fx_YgBandle.bllFx_TzMatch.GetMktPrice(hlItem);
                            overRate = Math.Abs(mktPrice - Fx_YgBandle.bllFx_TzMatch.GetZsMktPrice(hlItem)) / mktPrice > maxRate;
                        }

                        bool isMatch = (BusinessUtil.YgJcMode == "1" || BusinessUtil.YgJcMode == "2") && hlItem.hlType == "材料";
                        // Items that are not materials, or are outside modes "1" and "2", leave
                        // this case with their info items unchanged.
                        if (!(isMatch | overRate))
                            break;

                        double cj;
                        // Mode "2" measures the difference from GetJjPrice, while mode "1"
                        // measures it from GetZsMktPrice. For example, a market price of 12 and a
                        // base of 10 give cj = 2.
                        if (BusinessUtil.YgJcMode == "2")
                        {
                            cj = Fx_YgBandle.bllFx_TzMatch.GetMktPrice(hlItem) - Fx_YgBandle.bllFx_TzMatch.GetJjPrice(hlItem);
                        }
                        else
                        {
                            cj = Fx_YgBandle.bllFx_TzMatch.GetMktPrice(hlItem) - Fx_YgBandle.bllFx_TzMatch.GetZsMktPrice(hlItem);
                        }

                        double sl = hlItem.TotalySl;
                        // Quantity digits come from GetHlWsDigits when IsGcCalcWsRule holds and
                        // from m_prjRule.WS_HLSL otherwise. Rounding is skipped entirely when
                        // IsNotRound is set.
                        if (!BusinessUtil.IsNotRound())
                        {
                            sl = RoundValue(sl, BusinessUtil.IsGcCalcWsRule() ? BusinessUtil.GetHlWsDigits(hlItem, "数量", ((GcCalcWsRule)BusinessUtil.GetCalcRuleItem()).WsHlSl) : m_prjRule.WS_HLSL);
                        }

                        // For example, cj 2 with a quantity of 3.456 rounded to 3.46 gives 6.92.
                        // Every matching info item receives that same total.
                        double cjHj = cj * sl;
                        execInfoItems(i => i.hl_hj = cjHj);

                        break;
                    }
                case HlTotalType.税后单价:
                    {
                        execInfoItems(i => i.Clear());
                        break;
                    }
                case HlTotalType.定额价:
                    {
                        execInfoItems(i =>
                        {
                            double singleHlDj;
                            // The single total serves as both the unit price and the total, and
                            // the quantity is forced to 1, so hl_dj times hl_sl still equals
                            // hl_hj.
                            double hl_hj = GetSingleHlHj(i.hlItem, infoStack, out singleHlDj); 
                            i.hl_dj = hl_hj;
                            i.hl_sl = 1;
                            i.hl_hj = hl_hj;
                        });

                        break;
                    }
                case RaldaZa.QD2013.Model.HlTotalType.原定额价:
                    { 
                        execInfoItems(i =>
                        {
                        });
                         
                        break;
                    }
                case RaldaZa.QD2013.Model.HlTotalType.材料单价:
                    {
                        execInfoItems(i => { i.isLocked = false; i.Clear(); });

                        break;
                    }
                case HlTotalType.材料基价:
                    {
                        execInfoItems(i => i.Clear());
                        break;
                    }
                case HlTotalType.未舍合计:
                    {
                        execInfoItems(i =>
                        {
                            double singleHlDj;
                            // GetSingleHlHj returns the single total and also supplies the single
                            // unit price through its out parameter.
                            double singleHlHj = GetSingleHlHj(hlItem, infoStack, out singleHlDj);

                            double hjAll = 0;

                            // When OldWsHejiRule is set, the unrounded total leaves out Hl_Sl. For
                            // example, a unit price of 5, Hl_Sl of 2 and wsCount of 3 give 15 in
                            // that case and 30 otherwise.
                            if (null != hlItem.OldWsHejiRule)
                            {

                                hjAll = singleHlDj * wsCount;

                            }
                            else
                            {
                                hjAll = singleHlDj * hlItem.Hl_Sl * wsCount;
                            }


                            // hl_wsHj holds the unrounded total alongside the unit price and total
                            // set below.
                            i.hl_wsHj = hjAll;


                            i.hl_dj = singleHlDj;
                            i.hl_hj = singleHlHj;
                        });
                        break;
                    }
                case HlTotalType.市场价2:
                    {
                        // Price and quantity are rounded separately before they are multiplied.
                        // For example, 10.456 and 2.004 rounded to two digits give 10.46 × 2.00 =
                        // 20.92.
                        double price = Fx_YgBandle.bllFx_TzMatch.GetMktPrice(hlItem);
                        if (!BusinessUtil.IsNotRound())
                        {
                            price = RoundValue(price, BusinessUtil.IsGcCalcWsRule() ? BusinessUtil.GetHlWsDigits(hlItem, "单价", ((GcCalcWsRule)BusinessUtil.GetCalcRuleItem()).WsHlSl) : m_prjRule.WS_HLSL);
                        }

                        double sl = hlItem.TotalySl;
                        if (!BusinessUtil.IsNotRound())
                        {
                            sl = RoundValue(sl, BusinessUtil.IsGcCalcWsRule() ? BusinessUtil.GetHlWsDigits(hlItem, "数量", ((GcCalcWsRule)BusinessUtil.GetCalcRuleItem()).WsHlSl) : m_prjRule.WS_HLSL);
                        }

                        double hlHj = price * sl;
                        execInfoItems(i => i.hl_hj = hlHj);
                        break;
                    }
            }

        }

		#region 定额计量合价计算及其它

        //定额价计算报表文档计价
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetDocRptTotalRawHJ(FyTable fyTable, CalcInfoStack infoStack, bool IsWaiJian = true)
        {
            // The result stays 0 when fyTable is null or when the table calculation throws.
            double result = 0;
            try
            {
                if (fyTable != null)
                {
                    // A period index of -1 makes GetValueByYgTableInfo return the table's TotalHj.
                    // That total is then rounded to the composite unit price digits, taken from
                    // the GcCalcWsRule item or from m_prjRule.WS_ZHDJ.
                    result = GetValueByYgTableInfo(fyTable, infoStack, IsWaiJian, InfoItemOriginType.综合单价, null, -1, "本期", null);
                    if (BusinessUtil.IsGcCalcWsRule())
                    {
                        result = RoundValue(result, BusinessUtil.GetWsDigits("综合单价", "单价", "", ((GcCalcWsRule)BusinessUtil.GetCalcRuleItem()).WsZhdj));
                    }
                    else
                    {
                        result = RoundValue(result, m_prjRule.WS_ZHDJ);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, not rethrown. The caller gets whatever result held
                // at the point of failure.
                Util.ShowError(ex.Message);
                LogClient.Debug(ex.Message);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double RoundValue(double value, int digits)
        {
            // When IsNotRound is set, the value comes back unchanged. Math.Round with only a digit
            // count rounds midpoints to even, so 0.125 at two digits becomes 0.12.
            if (!BusinessUtil.IsNotRound())
            {
                return Math.Round(value, digits);
            }
            return value;
        }
 
		#endregion

        #region 验工生产独立函数

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetValueByYgTableInfo(FyTable fyTable, CalcInfoStack infoStack, bool IsWaiJian = true, InfoItemOriginType rawType = InfoItemOriginType.无, 
            CalcInfoStack relationStack = null, 
            int periodIndex = -1,
            string fatherName = "上报",
            Fy_Param_Ext paramsExt = null)
        { 

            double result = 0.0; 
            // All the fee calculation happens in CalcYgFyTable. This method only chooses which
            // total to read, and a null table yields 0.
            FyTable calcTable = CalcYgFyTable(fyTable, infoStack, IsWaiJian, rawType, relationStack, periodIndex, fatherName, paramsExt);
            if (calcTable == null)
            {
                return result;
            }

            // An index of -1 selects the table's TotalHj. Any other index must not go past the
            // last period. Within range, "本期" reads BqHj, "上期" reads SqHj, and any other name,
            // including the default "上报", gives 0.
            if (periodIndex == -1)
            {
                result = calcTable.TotalHj;
            }
            else if (periodIndex <= calcTable.YgTableInfo.FyYgPeriods.Count - 1)
            {
                if (fatherName == "本期")
                {
                    result = calcTable.YgTableInfo.FyYgPeriods[periodIndex].BqHj;
                }
                else if (fatherName == "上期")
                {
                    result = calcTable.YgTableInfo.FyYgPeriods[periodIndex].SqHj;
                }
            }

            return result;
        }

		//报表表
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetReportTableValue(FyTable fyTable, CalcInfoStack infoStack, bool IsWaiJian = true, InfoItemOriginType rawType = InfoItemOriginType.无, CalcInfoStack relationStack = null)
		{
            double result = 0.0;
            // Report tables go through CalcReportFyTable and return only the whole-table TotalHj,
            // with no period selection. A null result gives 0.
            FyTable calcTable = CalcReportFyTable(fyTable, infoStack, IsWaiJian, rawType, relationStack);
            if (calcTable != null)
            {
                result = calcTable.TotalHj;
            }
			return result;
		}
		#endregion
    }
}
