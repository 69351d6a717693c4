/*
 * Scales an item's cached unit-price info values by the ratio of its own quantity to its parent's,
 * and writes the results into matching info items of a calc stack. AccumulateReGetDknd_WithIndex
 * does this for one period, picking the quantity field by acNameOrNo.
 * GenerateAggragateInfosForDkndGen does the same with whole-item quantities, and gets its values
 * from CollectDkndInfoItems over the fee table. The other two methods copy one stack into lists of
 * child stacks, or run cache checks on child stacks against every fee item.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Data;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.PrjCalc
{
	public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void AccumulateReGetDknd_WithIndex(XmItem currXmItem, int drawerIndex, CalcInfoStack c, string acNameOrNo)
		{
			if (currXmItem == null)
				return;
			if (c == null)
				return;
			if (currXmItem.IsFolder)
				return;
			// Periods are taken by position, so an index past the last period leaves currPeriod
			// null and the method stops.
			XmYgPeriod currPeriod = null;
			if (drawerIndex <= currXmItem.YgInfo.YgPeriodItems.Count - 1)
				currPeriod = currXmItem.YgInfo.YgPeriodItems[drawerIndex];
			if (currPeriod == null)
				return;

			double gclShyg = 0;
			// If acNameOrNo matches neither key, both quantities stay 0, bl stays 0 and every
			// written value becomes 0.
			if (acNameOrNo == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
				gclShyg = currPeriod.DkndGclYgsl;
			else if (acNameOrNo == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
				gclShyg = currPeriod.DkndQzYgsl;
			// Rounding is skipped when IsNoRound is set. Otherwise the digit count comes from the
			// item's own setting when per-item digits are enabled, or from the global WsGcl.
			double gclShyg_WithWs =
				CalcWsHelper.IsNoRound()
				? gclShyg :
				CalcWsHelper.Round(gclShyg, CalcWsHelper.IsItemWsEnabled()
					? CalcWsHelper.GetItemWs(currXmItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), GcCalcWsRule.Current.WsGcl)
					: GcCalcWsRule.Current.WsGcl);

			double parShyg_WithWs = 0;
			// An item with no parent keeps parShyg_WithWs at 0, which leaves bl at 0.
			XmItem parXmItem = currXmItem.ReversalParent<XmItem>(false);
			if (parXmItem != null)
			{
				double parShyg = 0;
				XmYgPeriod parPeriod = null;
				if (drawerIndex <= parXmItem.YgInfo.YgPeriodItems.Count - 1)
					parPeriod = parXmItem.YgInfo.YgPeriodItems[drawerIndex];
				if (parPeriod != null)
				{
					if (acNameOrNo == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
						parShyg = parPeriod.DkndGclYgsl;
					else if (acNameOrNo == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
						parShyg = parPeriod.DkndQzYgsl;
				}
				parShyg_WithWs =
					CalcWsHelper.IsNoRound()
					? parShyg :
					CalcWsHelper.Round(parShyg, CalcWsHelper.IsItemWsEnabled()
						? CalcWsHelper.GetItemWs(parXmItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), GcCalcWsRule.Current.WsGcl)
						: GcCalcWsRule.Current.WsGcl);
			}

			// Example: an item quantity of 25 and a parent quantity of 100 give bl = 0.25. A zero
			// parent quantity leaves bl at 0 instead of dividing by zero.
			double bl = 0;
			if (parShyg_WithWs != 0)
				bl = gclShyg_WithWs / parShyg_WithWs;

			// Scaled values are built in a temporary list and only copied into items that already
			// exist in c. No item is ever added to c.
			List<InfoItem> temp_InfoItems = new List<InfoItem>();
			if (c.CacheInfo != null && c.CacheInfo.CacheItems_Info != null)
			{
				foreach (InfoItem item in c.CacheInfo.CacheItems_Info)
				{
					InfoItem newInfoItem = new InfoItem();
					// The new code is a fixed prefix plus the cached code, and the lookup in c
					// uses this prefixed code.
					newInfoItem.Code = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254018) + item.Code;
					newInfoItem.SetOrigins(item.GetOrQueryOrigins());
					double value = item.Value;
					// The value is rounded to price digits before it is scaled, and again after.
					// For example, 10.456 at 2 digits becomes 10.46, and 10.46 × 0.25 = 2.615 is
					// then passed to RoundPrice again.
					value = CalcWsHelper.IsNoRound()
						? value
						: CalcWsHelper.RoundPrice(value, CalcWsHelper.IsItemWsEnabled()
							? CalcWsHelper.GetWs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", GcCalcWsRule.Current.WsZhdj)
							: m_prjRule.WS_ZHDJ);
					value = CalcWsHelper.IsNoRound()
						? value * bl
						: CalcWsHelper.RoundPrice(value * bl, CalcWsHelper.IsItemWsEnabled()
							? CalcWsHelper.GetWs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", GcCalcWsRule.Current.WsZhdj)
							: m_prjRule.WS_ZHDJ);
					newInfoItem.Value = value;
					newInfoItem.IsCalculated = true;
					temp_InfoItems.Add(newInfoItem);
				}
			}

			foreach (InfoItem item in temp_InfoItems)
			{
				// Codes with no matching item in c are skipped silently.
				InfoItem infoItem = c.FindInfoItem(item.Code);
				if (infoItem == null)
					continue;
				infoItem.SetOrigins(item.GetOrQueryOrigins());
				infoItem.Value = item.Value;
				// The 综合单价 flag is OR-ed into OriginType, so existing origin flags are kept.
				infoItem.OriginType = infoItem.OriginType | InfoItemOriginType.综合单价;
				infoItem.IsCalculated = true;
			}
			temp_InfoItems = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void CopyDeepBreadtCacheInfosFrom(XmItem currKcdItem, CalcInfoStack currKglStack, List<CalcInfoStack> childSbOrSj, List<CalcInfoStack> childFysm)
		{
			// If any argument is null, nothing is copied. Otherwise every stack in both lists
			// copies from currKglStack, and currKcdItem is used only for this null test.
			if (currKcdItem == null)
				return;
			if (currKglStack == null)
				return;
			if (childSbOrSj == null)
				return;
			if (childFysm == null)
				return;

			foreach (var csi in childSbOrSj) csi.CopyFromAnotherStack(currKglStack);
			foreach (var csi in childFysm) csi.CopyFromAnotherStack(currKglStack);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void CheckCachInfosForAllOKGChildList(FyTable fyTbl, List<CalcInfoStack> OKG_childSb, List<CalcInfoStack> OKG_childSj)
		{
			if (fyTbl == null)
				return;
			// Each list is skipped on its own when null. For each stack, CheckCacheInfos runs
			// first, and then every fee item in fyTbl.FyItems is checked against that stack.
			if (OKG_childSb != null)
				foreach (CalcInfoStack sbInfoStack in OKG_childSb)
				{
					sbInfoStack.CheckCacheInfos();
					fyTbl.FyItems.ForEachElements<FyItem>(fy =>
					{
						FyCacheChecker.CheckSbFyItem(fy, sbInfoStack);
					}, true);
				}
			if (OKG_childSj != null)
				foreach (CalcInfoStack sbInfoStack in OKG_childSj)
				{
					sbInfoStack.CheckCacheInfos();
					// Stacks in OKG_childSj go through the Sj checker, while those in OKG_childSb
					// use the Sb checker.
					fyTbl.FyItems.ForEachElements<FyItem>(fy =>
					{
						FyCacheChecker.CheckSjFyItem(fy, sbInfoStack);
					}, true);
				}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void GenerateAggragateInfosForDkndGen(FyTable fyTbl, XmItem currXmItem, CalcInfoStack gcl_si)
		{
			if (fyTbl == null)
				return;
			if (gcl_si == null)
				return;
			// Folder items produce no values.
			if (currXmItem.IsFolder)
				return;

			// Uses the whole-item quantity from GetXmItemDkndGclYgsl rather than one period,
			// rounded the same way as in the per-period method.
			double currKgShyg =
				CalcWsHelper.IsNoRound()
				? currXmItem.GetXmItemDkndGclYgsl() :
				CalcWsHelper.Round(currXmItem.GetXmItemDkndGclYgsl(), CalcWsHelper.IsItemWsEnabled()
					? CalcWsHelper.GetItemWs(currXmItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), GcCalcWsRule.Current.WsGcl)
					: GcCalcWsRule.Current.WsGcl);

			double parKgShyg = 0;
			XmItem parXmItem = currXmItem.ReversalParent<XmItem>(false);
			if (parXmItem != null)
				parKgShyg =
					CalcWsHelper.IsNoRound()
					? parXmItem.GetXmItemDkndGclYgsl() :
					CalcWsHelper.Round(parXmItem.GetXmItemDkndGclYgsl(), CalcWsHelper.IsItemWsEnabled()
						? CalcWsHelper.GetItemWs(parXmItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), GcCalcWsRule.Current.WsGcl)
						: GcCalcWsRule.Current.WsGcl);

			double bl = 0;
			if (parKgShyg != 0)
				bl = currKgShyg / parKgShyg;

			List<InfoItem> newInfoItems = new List<InfoItem>();
			// For each fee item visited, CollectDkndInfoItems gets bl and adds scaled items to
			// newInfoItems.
			fyTbl.ForEachElements<FyItem>(fy =>
			{
				CollectDkndInfoItems(fy, bl, newInfoItems);
			}, false, true, true);

			// Same update rule as the per-period method: only existing codes in gcl_si are
			// overwritten and flagged as calculated.
			foreach (InfoItem item in newInfoItems)
			{
				InfoItem infoItem = gcl_si.FindInfoItem(item.Code);
				if (infoItem == null)
					continue;
				infoItem.SetOrigins(item.GetOrQueryOrigins());
				infoItem.Value = item.Value;
				infoItem.OriginType = infoItem.OriginType | InfoItemOriginType.综合单价;
				infoItem.IsCalculated = true;
			}
			newInfoItems = null;
		}
	}
}
