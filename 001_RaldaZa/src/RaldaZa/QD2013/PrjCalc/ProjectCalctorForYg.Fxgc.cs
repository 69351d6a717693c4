/*
 * Evaluates a project catalog's fee tables in a fixed order, storing each result as a local
 * variable or calculated item on a calc stack so that later tables can read it. The measure-fee,
 * other-fee and cost-summary tables are evaluated twice: first into a scratch stack, gfStack, and
 * then into the caller's infoStack. The table from GetQtfyTable is evaluated against infoStack
 * with gfStack passed alongside. A second method zeroes each Yzgj item's quantity, has
 * SameBhSlSummer walk the Fbfx and Cs items for it, and then hands the Yzgj list to DANryK0xUc3
 * with new stacks.
 */
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.计算;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        private void Calc_Fxgc(GcCatalog gcCatalog, CalcInfoStack infoStack, int periodNo = -1, string periodType = "上报")
        {
            double cal_Value;
            FyTable fyTable;
            // A separate stack keeps the preliminary values out of infoStack. It is later passed
            // as the extra stack when the GetQtfyTable table is evaluated.
            CalcInfoStack gfStack = NewCalcInfoStack();

            if (StringEquals(GetBlQz(haWrJUvaU4g), ""))
            {
                SetBlQz(haWrJUvaU4g, "");
            }

            // This applies only when the current province matches one value. Each table that
            // passes IsZlj is evaluated against infoStack, and the result is added to gfStack as a
            // calculated item keyed by the trimmed fee id.
            if (SameString(GetCurProvince(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044)))
            {
                IEnumerable<FyTable> periodTables = ((IEnumerable<FyTable>)GetFyTables(gcCatalog)).Where(FyTableFilters.Instance.IsZlj);
                if (periodTables.Any())
                {
                    foreach (FyTable table in periodTables)
                    {
                        double tableValue = GetValueByYgTableInfo(table, infoStack, true, InfoItemOriginType.无, null, -1, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572), null);
                        if (gfStack != null)
                        {
                            PushInfo(gfStack);
                        }
                        AddCalcedItem(gfStack, (string)TrimCode(GetFyId(table)), GetFyTableName(table), tableValue, 0);
                    }
                }
            }

            fyTable = (FyTable)GetFyCsTable(GetFyTables(gcCatalog));
            Fy_Param_Ext ext = new Fy_Param_Ext();
            // The ratio defaults to 0 so that a zero GetFbxmhj leaves it at 0 instead of dividing
            // by zero. Otherwise it is a percentage: a calculated value of 50 over a GetFbxmhj of
            // 1000 gives 5.
            Set实际比例(ext, 0d);
            if (Abs(GetFbxmhj(gcCatalog)) > double.Epsilon)
            {
                Set实际比例(ext, FindCalcedValue(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998)) / GetFbxmhj(gcCatalog) * 100d);
            }

            // This evaluates against gfStack and passes infoStack as the extra stack. The ext
            // ratio reaches this evaluation and the later non-ShenHe evaluation of the same table.
            double cal_Value_Gf = GetValueByYgTableInfo(fyTable, gfStack, true, InfoItemOriginType.措施费, infoStack, periodNo, periodType, ext);
            AddLocalVar(gfStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251898), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251914), cal_Value_Gf, 0);

            fyTable = (FyTable)GetQtfTable(GetFyTables(gcCatalog));
            double cal_Value_Qt = GetValueByYgTableInfo(fyTable, gfStack, true, InfoItemOriginType.其它费, infoStack, periodNo, periodType, null);
            AddLocalVar(gfStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233758), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251878), cal_Value_Qt, 0);

            fyTable = (FyTable)GetZjHzTable(GetFyTables(gcCatalog));
            GetValueByYgTableInfo(fyTable, gfStack, true, InfoItemOriginType.造价汇总, infoStack, periodNo, periodType, null);

            fyTable = (FyTable)GetQtfyTable(GetFyTables(gcCatalog));
            // This evaluation reads infoStack with gfStack supplied as the extra stack, so it sees
            // the measure-fee, other-fee and cost-summary results computed just above.
            cal_Value = GetValueByYgTableInfo(fyTable, infoStack, true, InfoItemOriginType.无, gfStack, periodNo, periodType, null);

            fyTable = (FyTable)GetFyCsTable(GetFyTables(gcCatalog));
            double cal_Value_Cs = 0d;
            // ShenHe documents take the measure fee from GetReportTableValue, which gets no period
            // or ratio. All other documents use the period-aware evaluation with ext.
            if (IsShenHeDoc())
            {
                cal_Value_Cs = GetReportTableValue(fyTable, infoStack, true, InfoItemOriginType.措施费, null);
            }
            else
            {
                cal_Value_Cs = GetValueByYgTableInfo(fyTable, infoStack, true, InfoItemOriginType.措施费, null, periodNo, periodType, ext);
            }
            cal_Value = cal_Value_Cs;
            AddLocalVar(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251898), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251914), cal_Value, 0);

            // The second local variable is the measure fee plus an already calculated value; for
            // example, 120 plus 30 gives 150.
            cal_Value = cal_Value_Cs + FindCalcedValue(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
            AddLocalVar(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251950), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251966), cal_Value, 0);

            IEnumerable<FyTable> otherTables = ((IEnumerable<FyTable>)GetFyTables(gcCatalog)).Where(FyTableFilters.Instance.IsQtxm);
            if (otherTables.Any())
            {
                // Each IsQtxm table is evaluated against infoStack and recorded as a calculated
                // item under its trimmed fee id, the same way as the IsZlj tables above.
                for (int i = 0; i < otherTables.Count(); i++)
                {
                    FyTable table = otherTables.ToArray()[i];
                    cal_Value = GetValueByYgTableInfo(table, infoStack, true, InfoItemOriginType.无, null, periodNo, periodType, null);
                    string flCode = (string)TrimCode(GetFyId(table));
                    AddCalcedItem(infoStack, flCode, GetFyTableName(table), cal_Value, 0);
                }
            }

            fyTable = (FyTable)GetQtfTable(GetFyTables(gcCatalog));
            // For YanGong documents, the other-fee table's items are computed per period first, so
            // the table total that follows is evaluated after them.
            if (IsYanGongDoc())
            {
                this.Calc_XmCatalog_Item(gcCatalog, fyTable, infoStack, periodNo, periodType);
            }
            cal_Value = GetValueByYgTableInfo(fyTable, infoStack, true, InfoItemOriginType.其它费, null, periodNo, periodType, null);
            AddLocalVar(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233758), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251878), cal_Value, 0);

            // The cost summary is evaluated last, after all the local variables and calculated
            // items above are in infoStack.
            fyTable = (FyTable)GetZjHzTable(GetFyTables(gcCatalog));
            cal_Value = GetValueByYgTableInfo(fyTable, infoStack, true, InfoItemOriginType.造价汇总, null, periodNo, periodType, null);
            AddLocalVar(infoStack, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251986), cal_Value, 0);
        }

        /// <summary>
        /// Packs the catalog, stack and period into a PeriodFyCalculator and runs its CalcItem on
        /// every fee item of zcXmTable. If the table or the stack is null, it returns without
        /// visiting any items.
        /// </summary>
        private void Calc_XmCatalog_Item(GcCatalog gcCatalog, FyTable zcXmTable, CalcInfoStack calcInfoStack, int curPeriodNo = -1, string periodType = "上报")
        {
            PeriodFyCalculator state = new PeriodFyCalculator();
            state.gcCatalog = gcCatalog;
            state.calcInfoStack = calcInfoStack;
            state.curPeriodNo = curPeriodNo;
            state.periodType = periodType;
            if (zcXmTable == null)
            {
                return;
            }
            if (state.calcInfoStack == null)
            {
                return;
            }
            ((FyList)GetFyItems(zcXmTable)).ForEachFyItems(new Action<FyItem>(state.CalcItem), true);
        }

        private void Calc_Fxgc_Yzgj(GcCatalog gcCatalog, CalcInfoStack infoStack)
        {
            #region 清单下增加工料机信息
            // For any catalog that is not an Fxgc, the method returns before DANryK0xUc3 is
            // reached.
            Fxgc fxgc = gcCatalog as Fxgc;
            if (fxgc == null)
            {
                return;
            }
            var zzgjList = fxgc.GetXmList(XmListType.Yzgj);
            if (zzgjList != null)
            {
                foreach (XmItem zzgjItem in zzgjList)
                {
                    SameBhSlSummer state = new SameBhSlSummer();
                    state.item = zzgjItem;
                    // Zeroing the quantity first means AddSlOfSameBh starts from 0 rather than
                    // building on the quantity left by an earlier run.
                    SetSl(state.item, 0d);
                    fxgc.ForEachXmItems(new Action<XmItem>(state.AddSlOfSameBh), XmListType.Fbfx | XmListType.Cs, true, true);
                }
            }
            #endregion
            // This still runs when GetXmList returns null. It takes one plain new stack and two
            // stacks sized by GetCurPeriodCount.
            DANryK0xUc3(gcCatalog, XmListType.Yzgj, NewCalcInfoStack(), NewCalcInfoStack(GetCurPeriodCount()), NewCalcInfoStack(GetCurPeriodCount()));
        }
    }
}
