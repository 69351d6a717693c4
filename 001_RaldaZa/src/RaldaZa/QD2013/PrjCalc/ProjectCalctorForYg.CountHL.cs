/*
 * Computes and stores the priced values of one HLItem. For items that QdRuleHelper.IsSlt accepts,
 * it pushes calc info, gets a base value from GetHLJ or CalcSlYsf, and for ClZcType.CtBcphj items
 * stores rounded rate parts. It then pops the info and runs CalcWorkPInfo. Next it scales the
 * GetHLJ and GetSLJ values by an optional RCGLR rate and applies a loss percentage to the market
 * price, storing the products; in some whole-calc modes it also rewrites a child item's JXF from
 * its parent. When the IsYj rules allow, it adds child amounts to the "ysfinfo" and "sjinfo"
 * entries of calcInfoStack.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.PrjCalc
{
	public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
	{

		/// <summary>
		/// isCalByAudit defaults to true. It is passed on to CalcSlYsf and also gates the IsYj
		/// accumulation at the end.
		/// </summary>
		private void CountHL(HLItem hlItem, CalcInfoStack calcInfoStack, bool isCalByAudit = true)
		{
			// Any exception here is logged with Logger.Write, shown with Logger.ShowError and not
			// rethrown. Values already set on hlItem before the failure stay set.
			try
			{
				if (QdRuleHelper.IsSlt(hlItem))
				{
					// This push is paired with the PopInfo in the finally block below, so the
					// stack is popped even when the value computation throws.
					QdRuleHelper.PushInfo(calcInfoStack);
					try
					{
						double lfttj = 0;
						// For one calc version and two item types, the base value is read straight
						// from GetHLJ. Otherwise CalcSlYsf computes it with the same stack and
						// audit flag.
						if (nowIsCalcVersionGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173118))
							&& (HLItemHelper.GetItemType(hlItem) == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180462)
								|| HLItemHelper.GetItemType(hlItem) == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180470)))
						{
							lfttj = HLItemHelper.GetHLJ(hlItem);
						}
						else
						{
							lfttj = CalcSlYsf(hlItem, calcInfoStack, isCalByAudit);
						}
						if (HLItemHelper.GetClZcType(hlItem) == ClZcType.CtBcphj)
						{
							// Every rounding in this method follows one pattern: the raw value
							// when IsNoRound() is true, else RoundValue with digits from
							// QdRuleHelper.GetWsDigits when IsUseWsRule() holds, or from the
							// m_prjRule field otherwise.
							hlItem.SetConstFinalYsf(IsNoRound() ? lfttj : RoundValue(lfttj, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
							// The rate parts stored depend on the calc version. One version stores
							// all five (Phj, Sc, Rg, Jx, Qt), another stores only Sc, and any
							// other stores Jx and Qt.
							if (nowIsCalcVersionGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173034)))
							{
								double phj = HLItemHelper.GetSlPhj(hlItem);
								hlItem.SetConstFinalRateFxPhj(IsNoRound() ? phj : RoundValue(phj, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
								double filterPhj = HLItemHelper.GetSlScbcl(hlItem);
								hlItem.SetConstFinalRateFxSc(IsNoRound() ? filterPhj : RoundValue(filterPhj, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
								double lft2 = HLItemHelper.GetSlRg(hlItem);
								hlItem.SetConstFinalRateFxRg(IsNoRound() ? lft2 : RoundValue(lft2, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
								double jx = HLItemHelper.GetSlcb(hlItem);
								hlItem.SetConstFinalRateFxJx(IsNoRound() ? jx : RoundValue(jx, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
								double qt = HLItemHelper.GetSlQt(hlItem);
								hlItem.SetConstFinalRateFxQt(IsNoRound() ? qt : RoundValue(qt, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
							}
							else if (nowIsCalcVersionGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167978)))
							{
								double filterPhj = HLItemHelper.GetSlScbcl(hlItem);
								hlItem.SetConstFinalRateFxSc(IsNoRound() ? filterPhj : RoundValue(filterPhj, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
							}
							else
							{
								double jx = HLItemHelper.GetSlcb(hlItem);
								hlItem.SetConstFinalRateFxJx(IsNoRound() ? jx : RoundValue(jx, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
								double qt = HLItemHelper.GetSlQt(hlItem);
								hlItem.SetConstFinalRateFxQt(IsNoRound() ? qt : RoundValue(qt, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ));
							}
						}
					}
					finally
					{
						// For two calc versions and for HA, PopInfo gets no AddType list;
						// otherwise it is limited to AddType.Sl. Both calls pass the item's SL
						// market price and true.
						if (nowIsCalcVersionGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044)) || nowIsCalcVersionGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173054)) || nowIsCalcVersionHA())
						{
							calcInfoStack.PopInfo(HLItemHelper.GetSLMarketPrice(hlItem), true);
						}
						else
						{
							calcInfoStack.PopInfo(HLItemHelper.GetSLMarketPrice(hlItem), true, new AddType[] { AddType.Sl });
						}
					}
					// This runs only after the pop and only if the try block did not throw, since
					// an exception skips straight to the outer catch.
					CalcWorkPInfo(hlItem, calcInfoStack);
				}
				// This runs after the IsSlt branch, so a final Ysf read from the parent Fxgc field
				// named by GetYsfFieldName replaces the one set above.
				if (QdRuleHelper.IsYsfFromFxgc(hlItem))
				{
					RaldaZa.QD2013.Model.Fxgc parentFxgc = hlItem.ReversalParent<RaldaZa.QD2013.Model.Fxgc>(false);
					hlItem.SetConstFinalYsf(GetFxgcFieldValue(parentFxgc, (string)QdRuleHelper.GetYsfFieldName(hlItem)));
				}
				// A rate of 1 leaves values unchanged, and an RCGLR of zero counts as unset. For
				// example, RCGLR 0.9 with HLJ 200 gives fhj 180 before rounding.
				double irate = 1d;
				if (iUseWholeCalc && HLItemHelper.GetRCGLR(hlItem) != 0)
				{
					irate = HLItemHelper.GetRCGLR(hlItem);
				}
				double fhj;
				if (!IsNoRound())
				{
					fhj = RoundValue(HLItemHelper.GetHLJ(hlItem) * irate, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ);
				}
				else
				{
					fhj = HLItemHelper.GetHLJ(hlItem) * irate;
				}
				double ufhj = IsNoRound() ? HLItemHelper.GetSLJ(hlItem) * irate : RoundValue(HLItemHelper.GetSLJ(hlItem) * irate, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHldj) : this.m_prjRule.WS_HLDJ);
				// GetLossPhjxxb is a percentage: 5 becomes 0.05, so the market price is multiplied
				// by 1.05. A zero or negative value leaves the ratio at 0.
				double PhjxxbFloatingRatio = 0;
				if (HLItemHelper.GetLossPhjxxb(hlItem) > 0)
				{
					PhjxxbFloatingRatio = HLItemHelper.GetLossPhjxxb(hlItem) / 100.0;
				}
				// JXF is rewritten only in whole-calc mode, under this version check, and for
				// items that are Sl children.
				if (iUseWholeCalc && calcVersionQDYgHBGC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173084)) && QdRuleHelper.IsSlChild(hlItem))
				{
					// piii is the parent's rounded market price over the parent's JXF; it stays 0
					// when there is no parent or its JXF is 0. For example, price 12 over parent
					// JXF 4 gives 3, so a child JXF of 2 becomes 6. JXF is stored as a string
					// through ToString.
					if (string.IsNullOrEmpty(getCurCalcModuleType()) || getCurCalcModuleType() == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(53418))
					{
						HLItem hlItem3 = hlItem.ReversalParent<HLItem>(false);
						double piii = 0;
						double curMarketPrice = 0;
						if (hlItem3 != null)
						{
							curMarketPrice = IsNoRound() ? HLItemHelper.GetSLMarketPrice(hlItem3) : RoundValue(HLItemHelper.GetSLMarketPrice(hlItem3), IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHlSl) : this.m_prjRule.WS_HLSL);
							if (HLItemHelper.GetJXF(hlItem3) != 0)
							{
								piii = curMarketPrice / HLItemHelper.GetJXF(hlItem3);
							}
						}
						if (HLItemHelper.GetJXF(hlItem) == 0)
						{
							HLItemHelper.SetJXF(hlItem, (HLItemHelper.GetHLJ(hlItem3) * curMarketPrice / 1.2).ToString());
						}
						else
						{
							HLItemHelper.SetJXF(hlItem, (HLItemHelper.GetJXF(hlItem) * piii).ToString());
						}
					}
					else if (getCalcModeValidVersion() >= 2)
					{
						// For calc-mode version 2 or later, a child JXF of zero is set to the
						// parent's SLJxf divided by 1.2. For example, 120 gives 100.
						HLItem hlItem3 = hlItem.ReversalParent<HLItem>(false);
						if (hlItem3 != null)
						{
							if (!IsNoRound())
							{
								RoundValue(HLItemHelper.GetSLMarketPrice(hlItem3), IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHlSl) : this.m_prjRule.WS_HLSL);
							}
							else
							{
								HLItemHelper.GetSLMarketPrice(hlItem3);
							}

							if (HLItemHelper.GetJXF(hlItem) == 0)
							{
								HLItemHelper.SetJXF(hlItem, (HLItemHelper.GetSLJxf(hlItem3) / 1.2).ToString());
							}
							else if (Math.Abs(HLItemHelper.GetSLMarketPrice(hlItem3) - HLItemHelper.GetJXF(hlItem3)) < double.Epsilon)
							{
								// When the parent's market price equals its JXF within
								// double.Epsilon, the child's JXF is written back unchanged.
								// Otherwise it is again the parent's SLJxf divided by 1.2.
								HLItemHelper.SetJXF(hlItem, (HLItemHelper.GetJXF(hlItem)).ToString());
							}
							else
							{
								HLItemHelper.SetJXF(hlItem, (HLItemHelper.GetSLJxf(hlItem3) / 1.2).ToString());
							}
						}
					}
				}
				// The price is rounded with the SL digits (WsHlSl or WS_HLSL), while the amounts
				// built from it use the HLHJ digits.
				double oldMakreRate = IsNoRound() ? HLItemHelper.GetSLMarketPrice(hlItem) : RoundValue(HLItemHelper.GetSLMarketPrice(hlItem), IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHlSl) : this.m_prjRule.WS_HLSL);
				// The amount passes through decimal, which keeps about 15 significant digits; it is
				// not rounded further here, so RoundValue applies the configured precision.
				double hljAndSLMarketPriceOldCalcValue = (double)(decimal)(fhj * oldMakreRate * (1 + PhjxxbFloatingRatio));

				// The stored market price includes the loss ratio but is not rounded again. For
				// example, 10 with a 5 percent loss gives 10.5.
				hlItem.SetConstSLMarketPrice(oldMakreRate * (1 + PhjxxbFloatingRatio));
				// The final Ysf is fhj times price times (1 + ratio), rounded to the HLHJ digits.
				// For example, fhj 180, price 10 and ratio 0.05 give 1890.
				hlItem.SetConstFinalYsfByHLJ(IsNoRound() ? hljAndSLMarketPriceOldCalcValue : RoundValue(hljAndSLMarketPriceOldCalcValue, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142858), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHlhj) : this.m_prjRule.WS_HLHJ));

				// This is the same product built from the SLJ-based ufhj and stored in the
				// before-round field.
				double sljAndSLMarketPriceOldCalcValue = (double)(decimal)(ufhj * oldMakreRate * (1 + PhjxxbFloatingRatio));
				hlItem.SetConstSLSLYsfBeforeRound(IsNoRound() ? sljAndSLMarketPriceOldCalcValue : RoundValue(sljAndSLMarketPriceOldCalcValue, IsUseWsRule() ? QdRuleHelper.GetWsDigits(hlItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142858), ((RaldaZa.QD2013.QDCommon.GcCalcWsRule)(getWsRule())).WsHlhj) : this.m_prjRule.WS_HLHJ));

				// Accumulation needs IsYj, not IsZg, not locked, and isCalByAudit true.
				bool B_YJ = (QdRuleHelper.IsYj(hlItem) && !QdRuleHelper.IsZg(hlItem) && (!QdRuleHelper.IsLocked(hlItem))) && isCalByAudit;
				if (B_YJ)
				{
					// The flags are set with mode 1 before any child values are accumulated.
					this.SetYjAndSjFlag(hlItem, calcInfoStack.Rules, calcInfoStack, 1);

					try
					{
						// Only items of one type accumulate. Their children are filtered by one
						// ItemLb key and by IsSlMaterialType.
						if (HLItemHelper.GetItemType(hlItem) == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164820))
						{
							InfoItem itemYsfInfo = calcInfoStack.Find("ysfinfo");
							if (itemYsfInfo != null)
							{
								foreach (HLItem workItem in ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.HLItem>)(hlItem.ChildItems)))
								{
									if (HLItemHelper.GetItemLb(workItem) != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640))
									{
										continue;
									}
									if (!QdRuleHelper.IsSlMaterialType(HLItemHelper.GetItemType(workItem)))
									{
										continue;
									}
									// Each matching child adds its SLJxf times this item's market
									// price. InfoItem.Value is cast to double, so the entry must
									// already hold a double.
									itemYsfInfo.Value = (double)itemYsfInfo.Value + HLItemHelper.GetSLJxf(workItem) * HLItemHelper.GetSLMarketPrice(hlItem);
								}
							}
							InfoItem itemSjInfo = (InfoItem)calcInfoStack.Find("sjinfo");
							if (itemSjInfo != null)
							{
								foreach (HLItem workItem in ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.HLItem>)(hlItem.ChildItems)))
								{
									if (HLItemHelper.GetItemLb(workItem) != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640))
									{
										continue;
									}
									if (!QdRuleHelper.IsSlMaterialType(HLItemHelper.GetItemType(workItem)))
									{
										continue;
									}
									// "sjinfo" uses the child's GCL in place of SLJxf, with the
									// same price and filters.
									itemSjInfo.Value = (double)itemSjInfo.Value + HLItemHelper.GetGCL(workItem) * HLItemHelper.GetSLMarketPrice(hlItem);
								}
							}
						}
					}
					catch (Exception e)
					{
						// A failure while accumulating is logged and shown here, and the values
						// set above are kept.
						Logger.Write(GetExceptionMessage(e));
						Logger.ShowError(GetExceptionMessage(e));
					}

				}
			}
			catch (Exception e)
			{
				Logger.Write(GetExceptionMessage(e));
				Logger.ShowError(GetExceptionMessage(e));
			}
		}
	}
}
