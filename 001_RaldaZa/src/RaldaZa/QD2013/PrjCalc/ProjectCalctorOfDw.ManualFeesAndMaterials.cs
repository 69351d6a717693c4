/*
 * Computes parts of a project's cost roll-up. It folds manually added fee lines into a shared
 * summary item, and it totals material and price-difference amounts into a calculation stack by
 * rule. It also marks one specific item as not calculated, and it walks item trees bottom-up.
 * MergeManualFees writes into calcHls before setting each entry's quantity expression, so that
 * list must already hold its items. TotalElementPrices and CalcFromChildren write to the
 * CalcInfoStack passed in, and CalcReportMaterials simply drives CalcFromChildren over each
 * top-level item.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 洛阳定额计算规则
    /// </summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 合并手动添加管理费、利润
        /// </summary>
        /// <param name="gcHls"></param>
        /// <param name="calcHls"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeManualFees(List<HLItem> gcHls, List<HLItem> calcHls)
		{
			if (gcHls == null)
			{
				return;
			}

			if (calcHls == null)
			{
				return;
			}

			// Item is looked up again for every qualifying child. Once a summary item with an
			// empty BH is in calcHls, later children add to that one instead of creating another.
			HLItem item = null;

			foreach (HLItem temp in gcHls)
			{
				if (!temp.TempDel && !temp.ShDel)
				{
					if (temp.BcpItems.Count > 0)
					{
						foreach (HLItem child in temp.BcpItems)
						{
							if (child.IsDlf())
							{
								double shsl1 = child.SL;
								double sl1 = temp.SL;
								// The contribution is the child's quantity scaled by its parent's.
								// For example, child SL 2 under a parent with SL 3 adds 6.
								double sl = shsl1 * sl1;

								item = calcHls.Find((it) =>
								{
									if (it.BH == "")
									{
										return true;
									}
									return false;
								});

								if (item == null)
								{
									//洛阳定额中，手动增加的管理费和利润，在补充定额根项的下级中，此手工费没有空号和节ID，从循环继续向上遍历还是找不到汇总父节
									//此时更具最终Item父项来得到汇总，并最终得到汇总父节对应的根父项目
									XmItem xm = (XmItem)temp.ReversalParent<XmItem>(false);
									// With no XmItem ancestor, no summary item is created and this
									// child's amount is dropped.
									if (xm != null)
									{
										item = xm.HLItems.Add();
										item.BH = "";
										item.MC = "单价措施项目费";
										item.LB = "00";
										item.DW = "项";
										item.DJ = 0.75;
										item.SQJJ = 0.75;
										item.JJ = 0.75;
										item.SHJJ = 0.75;
										item.SQDJ = 0.75;
										item.SHDJ = 0.75;
										item.ItemDepth = 1;
										item.IsJj = true;

										// Adding it to calcHls lets the Find above return it for
										// later children and includes it in the rounding pass
										// below.
										calcHls.Add(item);
									}
								}

								if (item != null)
								{
									item.SL += sl;
								}
							}
						}
					}
				}
			}

			foreach (HLItem temp in calcHls)
			{
				if (temp != null)
				{
					// Rounding uses per-element precision when the new-precision setting is on,
					// otherwise gDFrBGLOWmF.WS_HLSL. With IgnoreRound the raw SL text is kept.
					temp.JcSlExp = AppSetting.IgnoreRound ? temp.SL.ToString() : Round(temp.SL, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(temp, PrecisionDataKey.SL_Jj_JS, GcDefaultSetting.DefWsRule.WsHlSl) : gDFrBGLOWmF.WS_HLSL).ToString();
				}
			}
		}

		/// <summary>
		/// 模拟报表部分 材料 (全费用模式下，不一定需要)
		/// </summary>
		/// <param name="hls"></param>
		/// <param name="stack"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalcReportMaterials(List<HLItem> hls, CalcInfoStack stack)
		{
			if (hls != null && hls.Count > 0)
			{
				foreach (HLItem hl in hls)
				{
					this.CalcFromChildren(hl, stack, true);
				}
			}
		}

		/// <summary>
		/// 汇总人材机合价
		/// </summary>
		/// <param name="hls"></param>
		/// <param name="stack"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TotalElementPrices(IEnumerable<HLItem> hls, CalcInfoStack stack)
		{
			try
			{
				HlCalcRuleList rls = _curExtVarDict.Hljsb2;
				if (rls != null)
				{
					//类别汇总，直接汇总现行市场价，如果设置了市场价，则优先显示 平均市场价
					//存放 规费、税金类别汇总值
					Dictionary<string, double> hljsb2RuleTotals = new Dictionary<string, double>();

					foreach (HLItem item in hls)
					{
						for (int i = 0; i < rls.Count; i++)
						{
							HlCalcRuleItem rule = rls.GetItem(i);

							bool match = false;
							// A rule must have HMatch set to match at all; a rule with only
							// HMatch2 set never matches.
							if (rule.HMatch != HTotalMatch.无 && rule.HMatch2 != HTotalMatch.无)
							{
								//按两组匹配
								bool b1 = this.IsRuleMatched(item, rule.Nr, rule.HMatch);
								bool b2 = this.IsRuleMatched(item, rule.Nr2, rule.HMatch2);
								match = b1 && b2;
							}
							else if (rule.HMatch != HTotalMatch.无)
							{
								//按单组匹配
								match = this.IsRuleMatched(item, rule.Nr, rule.HMatch);
							}

							if (match)
							{
								switch (rule.Hlx)
								{
									case HlTotalType.单位材料:
                           
										// A zero unit price is replaced by 1.0 before the amount
										// is computed.
										if (item.DJ.IsEqZero())
										{
											item.DJ = 1.0;
										}

										double fm1 = rule.NeedCalc2 ? this.GetValueByName(rule.Nr2, rule.NeedCalc2, stack) : this.GetValueByName(rule.Bl, rule.NeedCalc2, stack);

										// The rule value acts as a percentage of quantity: a value
										// of 10 with SL 5 gives HJ 0.5. The cast through decimal
										// throws on NaN or out-of-range values, which the catch
										// below logs.
										fm1 = (double)(decimal)fm1 * item.SL / 100;
										fm1 = AppSetting.IgnoreRound ? fm1 : Round(fm1, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, PrecisionDataKey.Element_HJ, GcDefaultSetting.DefWsRule.WsHlhj) : gDFrBGLOWmF.WS_HLHJ);
										item.HJ = fm1;

										// Continue moves to the next rule, so HJ is still set but
										// nothing is added to the totals.
										if (string.IsNullOrEmpty(rule.Gslb)) continue;

										if (hljsb2RuleTotals.ContainsKey(rule.Gslb))
										{
											hljsb2RuleTotals[rule.Gslb] = hljsb2RuleTotals[rule.Gslb] + fm1;
										}
										else
										{
											hljsb2RuleTotals.Add(rule.Gslb, fm1);
										}
										break;
									case HlTotalType.价差:
										if (AppSetting.CurProvince == "洛阳")
										{
											//计算价差
											double fm_js = (item.DJ - item.JJ) * item.SL;
											fm_js = AppSetting.IgnoreRound ? fm_js : Round(fm_js, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, PrecisionDataKey.Element_HJ, GcDefaultSetting.DefWsRule.WsHlhj) : gDFrBGLOWmF.WS_HLHJ);
											stack.AddValue(rule.Gslb, fm_js);
										}
										break;
									default:
										break;
								}
							}
						}
					}

					// Totals reach the stack only after every item is processed. An exception
					// midway loses them, while price differences already added stay on the stack.
					if (hljsb2RuleTotals.Count > 0)
					{
						foreach (KeyValuePair<string, double> kv in hljsb2RuleTotals)
						{
							stack.AddValue(kv.Key, kv.Value);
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
		/// 是否为一个计算条目
		/// </summary>
		/// <param name="hl"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsCalcItem(HLItem hl)
		{
			// Returns true in every case but one, and only that case also clears DJ.
			if (hl == null)
			{
				return true;
			}

			if (!IsCalcRuleEnabled())
			{
				return true;
			}

			if (CurrentQuotaCode() != "0218")
			{
				return true;
			}

			if (hl.TagStr != "0208210000010")
			{
				return true;
			}

			XmItem xmItem = hl.ReversalParent<XmItem>(false);
			if (xmItem == null)
			{
				return true;
			}

			if (xmItem.LB == "01")
			{
				return true;
			}

			// Reached only when rules are enabled, the quota code is 0218, TagStr matches and the
			// ancestor XmItem's LB is not 01.
			hl.DJ = 0.0;
			return false;
		}

		/// <summary>
		/// 从原始工料机递归计算
		/// </summary>
		/// <param name="hl"></param>
		/// <param name="stack"></param>
		/// <param name="calcChild"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalcFromChildren(HLItem hl, CalcInfoStack stack, bool calcChild = true)
		{
			double num = 0.0;

			// Items without children return 0 without pushing a stack frame.
			if (hl == null || hl.HLItems == null || !hl.HLItems.Any())
			{
				return num;
			}

			stack.PushInfo();
			try
			{
				foreach (HLItem child in hl.HLItems)
				{
					child.ItemDepth = hl.ItemDepth + 1;
					// Children are processed first, so depths and nested totals are set before the
					// parent's sum; the returned value is not used here.
					CalcFromChildren(child, stack, calcChild);
					// Only children with ZC set contribute their GetLJHJ.
					num += child.ZC ? child.GetLJHJ() : 0.0;
				}

				// When detail price totals apply, the sum is rebuilt as quantity times price over
				// all children, including those without ZC.
				if (UseDetailPriceTotal() && this.NeedRecalcFromChildren(hl))
				{
					num = 0.0;
					foreach (HLItem child in hl.HLItems)
					{
						num += this.GetCalcSl(child) * this.GetCalcDj(child);
					}
				}
			}
			finally
			{
				// Popping in finally keeps each PushInfo matched even if a child throws.
				stack.PopInfo(1.0, true);
			}

			return num;
		}
    }
}
