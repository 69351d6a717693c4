/*
 * Computes per-period material price-adjustment amounts for a Dwgc catalog and then writes the
 * calculated stacks into the catalog's fee tables. The weight-setting overloads run first. Each
 * material's weight is its rounded total price divided by the direct fee of the catalog-level
 * stack, and it is stored on the item's YG record. The adjustment loops then read those weights
 * back with each period's Ft and F0 index values. A period's amount is that period's last-stack
 * direct fee times (fixed share + Σ weight × Ft/F0 − 1). Output writes the per-period stacks, then
 * the catalog-level and cost-summary tables, and ends with a refresh pass over eight fee tables.
 */
#region Using Directives

using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness.计算.扩展.计算;
using System;
using System.Collections.Generic;

#endregion
namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 验工计量之工程计算
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region 材料调整系数相关

        /// <summary>
        /// 材料调整系数
        /// </summary>
        void CalcSpecialCl(GcCatalog catalog, CalcInfoStack cifStack,
            List<CalcInfoStack> curPeriodCifStacks,
            List<CalcInfoStack> lastPeriodCifStacks)
        {
            // A null catalog or a null stack list returns at once, so no adjustment items are
            // appended anywhere.
            if (catalog == null) return;
            if (curPeriodCifStacks == null) return;
            if (lastPeriodCifStacks == null) return;

            // Only a Dwgc catalog gets adjustment items; any other catalog type passes through
            // with nothing appended.
            if (catalog is Dwgc)
            {
                // 计算材料调整系数
                var curPeriodClTzValues = CalcClTzValues(catalog, cifStack, IoLrKTKFdPk, curPeriodCifStacks, lastPeriodCifStacks);
                // The three calls differ only in the grouping dictionary they read. Each call
                // rewrites the weights of the items in its own groups before summing, so each
                // array is built from its own dictionary's weights.
                var curPeriodBdClTzValues = CalcClTzValues(catalog, cifStack, i0ErKZ9PJGf, curPeriodCifStacks, lastPeriodCifStacks);
                var curPeriodSgClTzValues = CalcClTzValues(catalog, cifStack, nb6rKLw2IGl, curPeriodCifStacks, lastPeriodCifStacks);

                // Each array has AppSetting.CurPeriodCount entries and is matched to the stack
                // list by position: element k of the list receives entry k of each of the three
                // arrays.
                int index = 0;
                foreach (var curItem in curPeriodCifStacks)
                {
                    double calcValue1 = curPeriodClTzValues[index];
                    curItem.AppendCalcedItem(Info.材料调整系数_专项, Unit.位, calcValue1);
                    double calcValue2 = curPeriodBdClTzValues[index];
                    curItem.AppendCalcedItem(Info.材料调整系数_变动, Unit.位, calcValue2);
                    double calcValue3 = curPeriodSgClTzValues[index];
                    curItem.AppendCalcedItem(Info.材料调整系数_施工附加, Unit.位, calcValue3);

                    index++;
                }

                index = 0;
                // The last-period stacks receive the same three arrays by the same position, so
                // entry k is appended to both curPeriodCifStacks[k] and lastPeriodCifStacks[k].
                foreach (var lastItem in lastPeriodCifStacks)
                {
                    double calcValue1 = curPeriodClTzValues[index];
                    lastItem.AppendCalcedItem(Info.材料调整系数_专项, Unit.位, calcValue1);
                    double calcValue2 = curPeriodBdClTzValues[index];
                    lastItem.AppendCalcedItem(Info.材料调整系数_变动, Unit.位, calcValue2);
                    double calcValue3 = curPeriodSgClTzValues[index];
                    lastItem.AppendCalcedItem(Info.材料调整系数_施工附加, Unit.位, calcValue3);

                    index++;
                }
            }
        }

        /// <summary>
        /// 施工调整系数
        /// </summary>
        double[] CalcShigongClTzValues(GcCatalog catalog, CalcInfoStack dwgcCifStack,
            List<ClHzItem> hlItemList,
            List<CalcInfoStack> curPeriodCifStacks,
            List<CalcInfoStack> lastPeriodCifStacks)
        {
            // The array starts at zero for every period and its slots are added to (+=). First
            // come the fixed amounts of items that do not use index adjustment, then the
            // index-based amount.
            double[] result = new double[AppSetting.CurPeriodCount];

            // Weights must be set before the loop, because the loop reads BZQZ_B from each item's
            // YG record. They are based on the direct fee of dwgcCifStack, not on a period stack.
            CalcBZQZ_B(catalog, dwgcCifStack, hlItemList);

            double sum = 1;  // 总和

            double bzqz_b;
            double xxjgzs_ft;
            double jbjgzs_f0;
            double calcValue;
            double xxjgzs_ft_jbjgzs_f0_sum = 0;
            for (int i = 0; i < AppSetting.CurPeriodCount; i++)
            {
                // Both accumulators restart for each period. sum starts at 1 so that, after every
                // valid weight is subtracted, it holds the fixed share that does not adjust.
                sum = 1;
                xxjgzs_ft_jbjgzs_f0_sum = 0;
                CalcInfoStack lastPeriodCifStack = lastPeriodCifStacks[i];
                foreach (var item in hlItemList)
                {
                    // Items whose adjustment method is not tytJGZSCETZF add their period's SDJCHJ
                    // value directly (0 when the period record is missing) and take no part in
                    // either weight sum.
                    if (item.YG.Tzf != TcYgTzf.tytJGZSCETZF)
                    {
                        result[i] += item.YG.Periods.GetPeriod(i)?.SDJCHJ ?? 0;
                        continue;
                    }

                    bzqz_b = item.YG.BZQZ_B;

                    xxjgzs_ft = 0;
                    jbjgzs_f0 = 0;

                    // A missing period record leaves Ft and F0 at 0, which makes the item neutral
                    // in the steps below.
                    TcYgPeriod tcPeriod = item.YG.Periods.GetPeriod(i);
                    if (tcPeriod != null)
                    {
                        xxjgzs_ft = tcPeriod.XXJGZS_Ft;
                        jbjgzs_f0 = tcPeriod.JBJGZS_F0;
                    }

                    // The ratio term is only added when the base index F0 is non-zero, so a zero
                    // base never reaches the division.
                    if (jbjgzs_f0.IsNotEqZero())
                    {
                        xxjgzs_ft_jbjgzs_f0_sum += (bzqz_b * xxjgzs_ft / jbjgzs_f0);
                    }

                    // If either index is zero, the weight is also left out of the fixed-share
                    // subtraction. The item then adds no ratio term and does not shrink the fixed
                    // share, so it nets to zero in the factor.
                    if (xxjgzs_ft.IsEqZero() || jbjgzs_f0.IsEqZero())
                    {
                        bzqz_b = 0;
                    }

                    sum -= bzqz_b;
                }

                calcValue = lastPeriodCifStack.FindCalcedValue(Info.直接费);
                // Example: weights 0.2 and 0.3 with Ft/F0 of 1.1 and 1.0 give sum 0.5 and a ratio
                // sum of 0.52. The factor is 0.5 + 0.52 − 1 = 0.02, so a direct fee of 10000 adds
                // 200.
                result[i] += calcValue * (sum + xxjgzs_ft_jbjgzs_f0_sum - 1);
            }

            return result;
        }

        /// <summary>
        /// 计算材料调整系数
        /// </summary>
        double[] CalcClTzValues(GcCatalog catalog, CalcInfoStack dwgcCifStack,
            Dictionary<string, List<TcClTz>> clDic,
            List<CalcInfoStack> curPeriodCifStacks,
            List<CalcInfoStack> lastPeriodCifStacks)
        {
            // Slots are assigned (=), not added to, so each entry holds only the index-based
            // amount for its period.
            double[] result = new double[AppSetting.CurPeriodCount];

            // Weights are set per group, and one representative item per group is returned. The
            // loop below therefore counts each group exactly once, however many entries the group
            // has.
            var hlItemDic = CalcBZQZ_B(catalog, dwgcCifStack, clDic);

            double sum = 1;  // 总和

            double bzqz_b;
            double xxjgzs_ft;
            double jbjgzs_f0;
            double calcValue;
            double xxjgzs_ft_jbjgzs_f0_sum = 0;
            for (int i = 0; i < AppSetting.CurPeriodCount; i++)
            {
                sum = 1;
                xxjgzs_ft_jbjgzs_f0_sum = 0;
                CalcInfoStack lastPeriodCifStack = lastPeriodCifStacks[i];
                foreach (var kv in hlItemDic)
                {
                    HLItem factItem = kv.Value;

                    // A null representative contributes nothing to either sum.
                    if (factItem != null)
                    {
                        bzqz_b = factItem.YG.BZQZ_B;

                        xxjgzs_ft = 0;
                        jbjgzs_f0 = 0;

                        TcYgPeriod tcPeriod = factItem.YG.Periods.GetPeriod(i);
                        if (tcPeriod != null)
                        {
                            xxjgzs_ft = tcPeriod.XXJGZS_Ft;
                            jbjgzs_f0 = tcPeriod.JBJGZS_F0;
                        }

                        if (jbjgzs_f0.IsNotEqZero())
                        {
                            xxjgzs_ft_jbjgzs_f0_sum += (bzqz_b * xxjgzs_ft / jbjgzs_f0);
                        }

                        // This is the same neutral rule as in CalcShigongClTzValues: a zero Ft or
                        // F0 removes the weight from both the ratio term and the fixed share.
                        if (xxjgzs_ft.IsEqZero() || jbjgzs_f0.IsEqZero())
                        {
                            bzqz_b = 0;
                        }

                        sum -= bzqz_b;
                    }
                }

                // Example: one group with weight 0.4 and Ft/F0 = 105/100 gives sum 0.6 and a ratio
                // sum of 0.42. The factor is 0.02, so a direct fee of 50000 yields 1000.
                calcValue = lastPeriodCifStack.FindCalcedValue(Info.直接费) * (sum + xxjgzs_ft_jbjgzs_f0_sum - 1);
                result[i] = calcValue;
            }

            return result;
        }

        /// <summary>
        /// 计算并设置各材料的变值权重
        /// </summary>        
        void CalcBZQZ_B(GcCatalog catalog, CalcInfoStack curPeriodCifStack, List<ClHzItem> hlItemList)
        {
            // Null entries are skipped. Every other item's weight is overwritten individually,
            // without grouping, so repeated materials each get their own weight.
            foreach (ClHzItem hlItem in hlItemList)
            {
                if (hlItem != null)
                {
                    // Example: DJ 12.345 × SL 100 gives 1234.5 after rounding to two places. With
                    // a direct fee of 50000 the weight is 0.02469 after rounding to five places.
                    double totalPrice = Math.Round(hlItem.DJ * hlItem.SL, 2, MidpointRounding.AwayFromZero);

                    double calcedValue = curPeriodCifStack.FindCalcedValue(Info.直接费);
                    double newBZQZ_B = 0;
                    // A zero direct fee gives a weight of 0 instead of a division.
                    if (calcedValue.IsNotEqZero())
                    {
                        newBZQZ_B = Math.Round(totalPrice / calcedValue, 5, MidpointRounding.AwayFromZero);
                    }

                    hlItem.YG.BZQZ_B = newBZQZ_B;
                }
            }
        }

        /// <summary>
        /// 计算并设置各材料的变值权重，返回每组材料对应的第一个HL项
        /// </summary>        
        Dictionary<string, HLItem> CalcBZQZ_B(GcCatalog catalog, CalcInfoStack curPeriodCifStack, Dictionary<string, List<TcClTz>> clDic)
        {
            Dictionary<string, HLItem> result = new Dictionary<string, HLItem>();

            foreach (var kv in clDic)
            {
                var clTzList = kv.Value;
                if (clTzList != null)
                {
                    // The group's unit price comes from its first entry only, while the quantities
                    // of every entry are summed; timeCount only marks the first pass.
                    double jiliangDJ = 0; //计量单价
                    double jiliangSlTotal = 0; //几次累计
                    int timeCount = 1;
                    foreach (var item in clTzList)
                    {
                        if (timeCount == 1)
                        {
                            jiliangDJ = item.Hl.DJ;
                        }

                        jiliangSlTotal += item.Sl;
                        timeCount++;
                    }

                    // Example: entries priced 8.5 with quantities 30 and 20 give 8.5 × 50 = 425,
                    // which is then divided by the stack's direct fee.
                    double totalPrice = Math.Round(jiliangDJ * jiliangSlTotal, 2, MidpointRounding.AwayFromZero);

                    double calcedValue = curPeriodCifStack.FindCalcedValue(Info.直接费);
                    double newBZQZ_B = 0;
                    if (calcedValue.IsNotEqZero())
                    {
                        newBZQZ_B = Math.Round(totalPrice / calcedValue, 5, MidpointRounding.AwayFromZero);
                    }

                    // Every entry in the group gets the same weight, and only the first entry's Hl
                    // is kept as the group's representative. An empty list therefore adds no key
                    // to the result.
                    foreach (var item in clTzList)
                    {
                        item.Hl.YG.BZQZ_B = newBZQZ_B;

                        if (!result.ContainsKey(kv.Key))
                        {
                            result.Add(kv.Key, item.Hl);
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region 入口及合计计算

        /// <summary>
        /// Writes each period's current stack under the current-period auxiliary prefix and its
        /// last stack under the cumulative prefix, then calls OutputTables. Both lists need at
        /// least AppSetting.CurPeriodCount stacks.
        /// </summary>
        void OutputResult(GcCatalog catalog, CalcInfoStack dwgcCifStack, List<CalcInfoStack> curPeriodCifStacks, List<CalcInfoStack> lastPeriodCifStacks)
        {
            for (int periodIndex = 0; periodIndex < AppSetting.CurPeriodCount; periodIndex++)
            {
                CalcInfoStack curPeriodCifStack = curPeriodCifStacks[periodIndex];
                _RdlwdgcObjToTable(catalog, curPeriodCifStack, periodIndex, Info.本期完成_辅助核算);

                CalcInfoStack lastPeriodCifStack = lastPeriodCifStacks[periodIndex];
                _RdlwdgcObjToTable(catalog, lastPeriodCifStack, periodIndex, Info.累计完成_辅助核算);
            }

            OutputTables(catalog, dwgcCifStack, curPeriodCifStacks, lastPeriodCifStacks);
        }

        void OutputTables(GcCatalog catalog, CalcInfoStack dwgcCifStack, List<CalcInfoStack> curPeriodCifStacks, List<CalcInfoStack> lastPeriodCifStacks)
        {
            // Catalog-level and cost-summary values are written before the refresh pass, so that
            // pass sees the values just written.
            DwgcObjToTable(catalog, dwgcCifStack, curPeriodCifStacks, lastPeriodCifStacks);

            PeriodObjToTable(catalog, curPeriodCifStacks, lastPeriodCifStacks, InfoItemOriginType.造价汇总);

            UpdateTableDataAfterPickFromProjectCalctor(catalog);
        }

        /// <summary>
        /// Uses the same two prefixes as OutputResult, so each period fills two sets of columns in
        /// the target table.
        /// </summary>
        void PeriodObjToTable(GcCatalog catalog, List<CalcInfoStack> curPeriodCifStacks, List<CalcInfoStack> lastPeriodCifStacks, InfoItemOriginType originType)
        {
            for (int periodIndex = 0; periodIndex < AppSetting.CurPeriodCount; periodIndex++)
            {
                CalcInfoStack curPeriodCifStack = curPeriodCifStacks[periodIndex];
                _PeriodObjToTable(catalog, curPeriodCifStack, periodIndex, Info.本期完成_辅助核算, originType);

                CalcInfoStack lastPeriodCifStack = lastPeriodCifStacks[periodIndex];
                _PeriodObjToTable(catalog, lastPeriodCifStack, periodIndex, Info.累计完成_辅助核算, originType);
            }
        }

        void _PeriodObjToTable(GcCatalog catalog, CalcInfoStack cifStack, int periodIndex, string prefix, InfoItemOriginType originType)
        {
            // Only the cost-summary origin type is handled; any other origin type writes nothing.
            if (originType != InfoItemOriginType.造价汇总) return;

            FyTable fytable = catalog.FyTables.ZjhzTable;
            CifStackToFyTable(fytable, cifStack, true, InfoItemOriginType.造价汇总, null, periodIndex, prefix, null);
        }

        void UpdateTableDataAfterPickFromProjectCalctor(GcCatalog catalog)
        {
            // Refreshes eight fee tables in a fixed order. A null catalog skips all of them, and
            // UpdateFyTable skips any individual table that is null.
            if (catalog == null) return;

            FyTable fytable;

            fytable = catalog.FyTables.RgfTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.ClfTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.JxfTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.SbfTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.BgzdTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.XmTitleTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.FyhzTable;
            UpdateFyTable(fytable);
            fytable = catalog.FyTables.ZjhzTable;
            UpdateFyTable(fytable);
        }

        void UpdateFyTable(FyTable fytable)
        {
            if (fytable != null)
            {
                // Calls UpdateFyItem on the FyItem elements of the table's Items.
                fytable.Items.ForEachElements<FyItem>(UpdateFyItem, true);
            }
        }

        #endregion
    }
}
