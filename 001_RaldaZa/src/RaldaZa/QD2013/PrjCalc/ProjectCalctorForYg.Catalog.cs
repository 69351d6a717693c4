/*
 * Computes totals for a tree of GcCatalog nodes inside ProjectCalctorForYg. DoCalcGcCatalog starts
 * a depth-first pass, and CalcCatalog pushes a level on one shared CalcInfoStack and on two lists
 * of per-period stacks. For each node it reuses stored results when allowed; otherwise it recurses
 * into child catalogs, calculates the node's own lists and fee summaries, and pops every stack
 * again. For Dwgc nodes, CalcClHzTotals adds grouped material totals to each per-period stack.
 * SetDocument switches the current document and reloads config through LoadRuleSettings,
 * WriteRuleValues copies rule values into a GcRuleList, and InitTcClTz and ReleaseTcClTz create
 * and clear three dictionaries held in fields.
 */
using System;
using System.Collections.Generic;
using HwHp17KdMbb9H16exS3;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.Filter.验工;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness.计算.扩展.计算;

namespace RaldaZa.QD2013.PrjCalc
{
	public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
	{
		/// <summary>
		/// Copies nine values, each read from m_prjRule through its own getter, into the given list
		/// under fixed keys. It only writes, so any earlier values under the same keys are set
		/// again by SetValueAs.
		/// </summary>
		private void WriteRuleValues(GcRuleList ruleList)
		{
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251508), GetWsDj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251526), GetWsGcl(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251542), GetWsHj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251560), GetWsZhdj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251578), GetWsGczj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251600), GetWsXmhj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251624), GetWsFycxhj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251642), GetWsZhdjFycxhj(this.m_prjRule));
			ruleList.SetValueAs(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251660), GetWsQtxmhj(this.m_prjRule));
		}

		/// <summary>
		/// Reads nine integer settings from the config returned by GetConfigRw and stores each in
		/// m_prjRule through its setter. SetDocument calls it right after LoadPrjConfig, so it
		/// reads whatever config is current at that point.
		/// </summary>
		private void LoadRuleSettings()
		{
			SetGcJtfDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251690)));
			SetGcRgfDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251710)));
			SetGcCljDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251728)));
			SetGcCsjDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251748)));
			SetGcGljDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251728)));
			SetGcQtfDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251768)));
			SetGcGdjjfDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251790)));
			SetGcLrDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251812)));
			SetGcSbjjfDis(this.m_prjRule, ((ConfigRw)GetConfigRw()).ValueAs<int>(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251834)));
		}

		/// <summary>
		/// A null document is ignored, and the current document and rule stay as they were.
		/// </summary>
		private void SetDocument(Document document)
		{
			if (document == null)
			{
				return;
			}
			// The old rule is disposed only when the document actually changes. Passing the same
			// document again keeps m_prjRule, but its config and settings are still reloaded
			// below.
			if (this.m_curDoc != document)
			{
				this.m_curDoc = document;
				if (this.m_prjRule != null)
				{
					DisposeRule(this.m_prjRule);
				}
			}
			// Without a project config, the rule settings are not reloaded, but the calculation
			// cache is still reset.
			if (GetPrjConfig(document) != null)
			{
				LoadPrjConfig(GetConfigData(GetPrjConfig(document)));
				this.LoadRuleSettings();
			}
			ResetCalcCache(GetCurDocument());
		}

		/// <summary>
		/// Entry point for one catalog tree. It passes one fresh stack and two separate lists of
		/// stacks built from GetCurPeriodCount(), so the sb and sd results never share a stack
		/// object.
		/// </summary>
		public void DoCalcGcCatalog(GcCatalog gcCatalog)
		{
			this.CalcCatalog(gcCatalog, this.NewCalcInfoStack(), this.NewCalcInfoStack(GetCurPeriodCount()), this.NewCalcInfoStack(GetCurPeriodCount()));
		}

		/// <summary>
		/// The same stack objects are passed down the whole recursion. Each call pushes one level
		/// on every stack and the finally block pops it again, so the levels stay balanced even
		/// when a child throws.
		/// </summary>
		private void CalcCatalog(GcCatalog targetCata, CalcInfoStack calcInfo, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
		{
			calcInfo.PushInfo();
			foreach (CalcInfoStack calcInfoStack in sbInfos)
			{
				calcInfoStack.PushInfo();
			}
			foreach (CalcInfoStack calcInfoStack2 in sdInfos)
			{
				calcInfoStack2.PushInfo();
			}
			try
			{
				// Stored results are reused only if ForceCalc is off, the node is marked Calced
				// and CalcedInfo exists.
				if (!this.ForceCalc && targetCata.Calced && targetCata.CalcedInfo != null)
				{
					calcInfo.AssignInfo(targetCata.CalcedInfo);
					for (int i = 0; i < sbInfos.Count; i++)
					{
						// Copies only as many per-period results as were stored. For example, with
						// 4 stacks in sbInfos and 3 stored entries, stacks 0 to 2 get stored
						// values and stack 3 keeps what it had after the push.
						if (i <= targetCata.Sb_CalcedInfos.Count - 1)
						{
							sbInfos[i].AssignInfo(targetCata.Sb_CalcedInfos[i]);
						}
					}
					for (int i = 0; i < sdInfos.Count; i++)
					{
						if (i <= targetCata.Sd_CalcedInfos.Count - 1)
						{
							sdInfos[i].AssignInfo(targetCata.Sd_CalcedInfos[i]);
						}
					}
					// Even when stored results are reused, Document and Dxgc nodes that have
					// children rebuild their fee summaries and the rounded item below.
					if ((targetCata is Document || targetCata is Dxgc) && targetCata.HasChild())
					{
						targetCata.FyHz(FyTableType.FyZlj, true);
						targetCata.FyHz(FyTableType.FyZyzgj, true);
						targetCata.FyHz(FyTableType.FyZcbfwf, true);
						targetCata.FyHz(FyTableType.FySpxcqz, true);
						targetCata.FyHz(FyTableType.FyQtFy, true);
						targetCata.FyHz(FyTableType.FyQt, true);
						targetCata.FyHz(FyTableType.FyCs, true);
						targetCata.FyHz(FyTableType.FyZjhz, true);
						if (AppSetting.IsHuBeiSheng())
						{
							targetCata.FyHz(FyTableType.FyDlqf, true);
						}
						FyItem fyItem = targetCata.FyTables.ZjHz().FindElement<FyItem>((FyItem fyItem1) => fyItem1.FYMC == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858), true);
						if (fyItem != null)
						{
							// JS and HJ both get the same fee amount, rounded by GcMath2.Round
							// with 0 as the digits argument.
							fyItem.JS = GcMath2.Round(targetCata.GetFyJe(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858)), 0);
							fyItem.HJ = GcMath2.Round(targetCata.GetFyJe(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858)), 0);
						}
					}
				}
				else
				{
					// Children are calculated first, into the same stacks, so the values read back
					// below include their results.
					foreach (GcCatalog gcCatalog in targetCata.GetCatalogs())
					{
						this.CalcCatalog(gcCatalog, calcInfo, sbInfos, sdInfos);
					}
					this.CalcGcXmLists(targetCata, calcInfo, sbInfos, sdInfos);
					// These three totals are read after the node's own item lists are calculated.
					// The same keys are read again into CalcInfo once UpdateJe has run.
					targetCata.FBXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998));
					targetCata.CSXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
					targetCata.LXXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252014));
					this.CalcZcSbItems(targetCata, calcInfo);
					// Fxgc nodes skip both branches. Dwgc nodes go through Calc_Fxgc and
					// CalcClHzTotals, and every other node type rebuilds its fee summaries in the
					// same order as the cached path above.
					if (!(targetCata is Fxgc))
					{
						if (targetCata is Dwgc)
						{
							this.Calc_Fxgc(targetCata, calcInfo, -1, H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572));
							this.CalcClHzTotals(targetCata, calcInfo, sbInfos, sdInfos);
						}
						else
						{
							targetCata.FyHz(FyTableType.FyZlj, true);
							targetCata.FyHz(FyTableType.FyZyzgj, true);
							targetCata.FyHz(FyTableType.FyZcbfwf, true);
							targetCata.FyHz(FyTableType.FySpxcqz, true);
							targetCata.FyHz(FyTableType.FyQtFy, true);
							targetCata.FyHz(FyTableType.FyQt, true);
							targetCata.FyHz(FyTableType.FyCs, true);
							targetCata.FyHz(FyTableType.FyZjhz, true);
							if (AppSetting.IsHuBeiSheng())
							{
								targetCata.FyHz(FyTableType.FyDlqf, true);
							}
							FyItem fyItem2 = targetCata.FyTables.ZjHz().FindElement<FyItem>((FyItem fyItem1) => fyItem1.FYMC == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858), true);
							if (fyItem2 != null)
							{
								fyItem2.JS = GcMath2.Round(targetCata.GetFyJe(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858)), 0);
								fyItem2.HJ = GcMath2.Round(targetCata.GetFyJe(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251858)), 0);
							}
						}
					}
					targetCata.UpdateJe();
					targetCata.CalcInfo.FBXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998));
					targetCata.CalcInfo.CSXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
					targetCata.CalcInfo.LXXMHJ = calcInfo.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252014));
					// Calced is set only after every step has succeeded. If an exception is
					// thrown, the node is left uncalced, so the cache is not used
					// for it next time.
					targetCata.Calced = true;
					// Snapshots are stored only when KeepInfo is set. Without them, the next pass
					// cannot take the cached path, because that path also requires CalcedInfo to
					// be non-null.
					if (this.KeepInfo)
					{
						targetCata.CalcedInfo = calcInfo.CloneInfo(true);
						targetCata.Sb_CalcedInfos = this.CloneInfos(sbInfos);
						targetCata.Sd_CalcedInfos = this.CloneInfos(sdInfos);
					}
				}
			}
			finally
			{
				// Pops the level pushed at the start of this call from every stack, on success or
				// failure.
				calcInfo.PopInfo(1.0, false);
				foreach (CalcInfoStack calcInfoStack3 in sbInfos)
				{
					calcInfoStack3.PopInfo(1.0, false);
				}
				foreach (CalcInfoStack calcInfoStack4 in sdInfos)
				{
					calcInfoStack4.PopInfo(1.0, false);
				}
			}
		}

		/// <summary>
		/// Acts only on Dwgc nodes. Each of the three dictionaries is cleared through ClearTcClTz
		/// and then set to null, and a field that is already null is skipped.
		/// </summary>
		private void ReleaseTcClTz(GcCatalog targetCata)
		{
			if (targetCata == null)
			{
				return;
			}
			if (!(targetCata is Dwgc))
			{
				return;
			}
			if (this.IoLrKTKFdPk != null)
			{
				ClearTcClTz(this.IoLrKTKFdPk);
				this.IoLrKTKFdPk = null;
			}
			if (this.i0ErKZ9PJGf != null)
			{
				ClearTcClTz(this.i0ErKZ9PJGf);
				this.i0ErKZ9PJGf = null;
			}
			if (this.nb6rKLw2IGl != null)
			{
				ClearTcClTz(this.nb6rKLw2IGl);
				this.nb6rKLw2IGl = null;
			}
		}

		/// <summary>
		/// Gives a Dwgc node three new, empty dictionaries and replaces any that were there before.
		/// Other node types and null leave the fields unchanged.
		/// </summary>
		private void InitTcClTz(GcCatalog targetCata)
		{
			if (targetCata == null)
			{
				return;
			}
			if (targetCata is Dwgc)
			{
				this.IoLrKTKFdPk = new Dictionary<string, List<TcClTz>>();
				this.i0ErKZ9PJGf = new Dictionary<string, List<TcClTz>>();
				this.nb6rKLw2IGl = new Dictionary<string, List<TcClTz>>();
			}
		}

		/// <summary>
		/// Returns without changes if the catalog or either stack list is null.
		/// </summary>
		private void CalcClHzTotals(GcCatalog targetCata, CalcInfoStack calcInfo, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
		{
			if (targetCata == null)
			{
				return;
			}
			if (sbInfos == null)
			{
				return;
			}
			if (sdInfos == null)
			{
				return;
			}
			ClHzHelper clHzHelper = new ClHzHelper();
			try
			{
				// Collects material items from the Fbfx, Csxm and Lxxm sources, then splits them
				// into four groups with different filters. Each group is turned into an array of
				// values by CalcShigongClTzValues.
				clHzHelper.HzAutoDetect(targetCata, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
				List<ClHzItem> list = clHzHelper.HzFlResult(new RgFilter());
				List<ClHzItem> list2 = clHzHelper.HzFlResult(new ClFilter());
				List<ClHzItem> list3 = clHzHelper.HzFlResult(new ZgclFilter());
				List<ClHzItem> list4 = clHzHelper.HzFlResult(new JxFilter());
				double[] array = this.CalcShigongClTzValues(targetCata, calcInfo, list, sbInfos, sdInfos);
				double[] array2 = this.CalcShigongClTzValues(targetCata, calcInfo, list2, sbInfos, sdInfos);
				double[] array3 = this.CalcShigongClTzValues(targetCata, calcInfo, list3, sbInfos, sdInfos);
				double[] array4 = this.CalcShigongClTzValues(targetCata, calcInfo, list4, sbInfos, sdInfos);
				int num = 0;
				// Entry num of each array goes to the num-th stack, so sbInfos and sdInfos both
				// take per-period values by position.
				foreach (CalcInfoStack calcInfoStack in sbInfos)
				{
					double value = array[num];
					calcInfoStack.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253488), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500), value, 0);
					double value2 = array2[num];
					calcInfoStack.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253512), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524), value2, 0);
					double value3 = array4[num];
					calcInfoStack.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253536), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548), value3, 0);
					double value4 = array3[num];
					calcInfoStack.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253560), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253576), value4, 0);
					num++;
				}
				num = 0;
				foreach (CalcInfoStack calcInfoStack2 in sdInfos)
				{
					double value = array[num];
					calcInfoStack2.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253488), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500), value, 0);
					double value2 = array2[num];
					calcInfoStack2.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253512), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524), value2, 0);
					double value3 = array4[num];
					calcInfoStack2.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253536), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548), value3, 0);
					double value4 = array3[num];
					calcInfoStack2.AppendCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253560), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253576), value4, 0);
					num++;
				}
				// Adds up the four values just stored under their keys. For example, 10, 20, 5 and
				// 3 give 38, which is passed to AddCalcedItem under a combined key.
				foreach (CalcInfoStack calcInfoStack3 in sbInfos)
				{
					double value2 = calcInfoStack3.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253488));
					double value4 = calcInfoStack3.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253512));
					double value5 = calcInfoStack3.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253536));
					double value6 = calcInfoStack3.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253560));
					double value7 = value2 + value4 + value5 + value6;
					calcInfoStack3.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238748), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238736), value7, 0);
				}
				foreach (CalcInfoStack calcInfoStack4 in sdInfos)
				{
					double value2 = calcInfoStack4.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253488));
					double value4 = calcInfoStack4.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253512));
					double value5 = calcInfoStack4.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253536));
					double value6 = calcInfoStack4.FindCalcedValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253560));
					double value8 = value2 + value4 + value5 + value6;
					calcInfoStack4.AddCalcedItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238748), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238736), value8, 0);
				}
			}
			finally
			{
				clHzHelper = null;
			}
		}
	}
}
