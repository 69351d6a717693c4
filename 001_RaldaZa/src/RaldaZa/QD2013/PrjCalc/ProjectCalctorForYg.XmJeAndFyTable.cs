/*
 * Works out a project's acceptance (验工) summary and calculates fee tables. For a project, the
 * amounts and converted quantities of every acceptance period are summed into its YgHz summary,
 * which holds cumulative money, cumulative quantity, percent of the total accepted and remaining
 * money. ClearXmJe resets those four fields. CalcFyTable clones a fee item, runs the variable
 * calculation on the clone through CalcFyTableCx, rounds its total in CalcFyTableHeji, and returns
 * the clone.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计价，用于验工计价计算
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 计算整个项目的验工累计费用
        /// </summary>
        /// <param name="xm">项目</param>
        private void CalcXmJe(XmItem xm)
        {
            // Projects that are null or not marked for acceptance are skipped, so their summary
            // keeps its previous values.
            if (xm == null)
                return;
            if (!xm.IsYg)
                return;

            double SumLjMoney = 0.0;
            double xmZhgclj = 0.0;
            double xmYghszf = 0.0;
            double dSumMoney = 0.0;

            // With an empty period list, all sums stay 0 and SyMoney becomes the full Hj.
            foreach (XmYgPeriod period in xm.YgItem.YgList)
            {
                SumLjMoney += period.YgMoney;
                xmZhgclj += period.Zhgclj;
            }

            dSumMoney = xm.Hj - SumLjMoney;

            // Guards the division when the total is zero, in which case Yghszf stays 0. Example:
            // Hj 200 with periods of 50 and 30 gives LjMoney 80, Yghszf 40.00 and SyMoney 120.
            if (Math.Abs(xm.Hj) > double.Epsilon)
                xmYghszf = Math.Round(SumLjMoney / xm.Hj * 100d, 2, MidpointRounding.AwayFromZero);

            xm.YgItem.YgHz.LjMoney = SumLjMoney;
            xm.YgItem.YgHz.Zhgclj = xmZhgclj;
            xm.YgItem.YgHz.Yghszf = xmYghszf;
            xm.YgItem.YgHz.SyMoney = dSumMoney;
        }

        /// <summary>
        /// 计算整个项目的预决算验工累计费用
        /// </summary>
        /// <param name="xm">项目</param>
        private void CalcXmJeYjs(XmItem xm)
        {
            if (xm == null)
                return;
            if (!xm.IsYg)
                return;

            double SumLjMoney = 0.0;
            double zhgclj = 0.0;
            double yghszf = 0.0;
            double dSumMoney = 0.0;

            // Aggregates the periods exactly as CalcXmJe does and writes the same four YgHz
            // fields.
            foreach (XmYgPeriod item in xm.YgItem.YgList)
            {
                SumLjMoney += item.YgMoney;
                zhgclj += item.Zhgclj;
            }

            dSumMoney = xm.Hj - SumLjMoney;

            if (Math.Abs(xm.Hj) > double.Epsilon)
                yghszf = Math.Round(SumLjMoney / xm.Hj * 100d, 2, MidpointRounding.AwayFromZero);

            xm.YgItem.YgHz.LjMoney = SumLjMoney;
            xm.YgItem.YgHz.Zhgclj = zhgclj;
            xm.YgItem.YgHz.Yghszf = yghszf;
            xm.YgItem.YgHz.SyMoney = dSumMoney;
        }

        /// <summary>
        /// 清空项目的验工累计费用
        /// </summary>
        /// <param name="xm">项目</param>
        private void ClearXmJe(XmItem xm)
        {
            // Only null is checked here, so the summary is zeroed whether or not the project is
            // marked for acceptance.
            if (xm == null)
                return;

            xm.YgItem.YgHz.LjMoney = 0d;
            xm.YgItem.YgHz.Zhgclj = 0d;
            xm.YgItem.YgHz.Yghszf = 0d;
            xm.YgItem.YgHz.SyMoney = 0d;
        }

        private RaldaZa.QD2013.Model.FyTable CalcFyTable(RaldaZa.QD2013.Model.FyItem fy, CalcInfoStack stack)
        {
            // The calculation runs on a clone, leaving the source fee item's values unchanged.
            RaldaZa.QD2013.Model.FyTable table = (RaldaZa.QD2013.Model.FyTable)fy.Clone();
            CalcFyTableHeji(fy, table, stack);
            return table;
        }

        private double CalcFyTableHeji(RaldaZa.QD2013.Model.FyItem fy, RaldaZa.QD2013.Model.FyTable table, CalcInfoStack stack)
        {
            double heji = 0;
            try
            {
                if (fy != null && table != null)
                {
                    CalcFyTableCx(fy, table, stack);
                    // Picks the number of decimal places for the total. It uses GetWs with the
                    // comprehensive unit price rule (WsZhdj) when CanRoundFyHeji allows, otherwise
                    // the project rule's WsFy.
                    if (CanRoundFyHeji())
                    {
                        heji = RoundValue(table.FyHeji, GetWs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", GetGcCalcWsRule().WsZhdj));
                    }
                    else
                    {
                        heji = RoundValue(table.FyHeji, m_prjRule.WsFy);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown from CalcFyTableCx, is shown and logged, and 0
                // is returned.
                ShowMsg(ex.Message);
                Logger.Write(ex.Message);
            }
            return heji;
        }

        private RaldaZa.QD2013.Model.FyTable CalcFyTableCx(RaldaZa.QD2013.Model.FyItem fy, RaldaZa.QD2013.Model.FyTable table, CalcInfoStack stack)
        {
            RaldaZa.QD2013.Model.FyTable result = table;
            try
            {
                if (fy != null && table != null)
                {
                    // The variable source and current fee item must be set before CalcFyCx runs,
                    // and stack.DoOnVariable handles each variable.
                    haWrJUvaU4g.VarSource = GetVarSource();
                    haWrJUvaU4g.CurFyItem = fy;
                    haWrJUvaU4g.CalcFyCx(table, new VariableProc(stack.DoOnVariable), null, null, -1, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572), null);
                }
            }
            finally
            {
                // Clears the current fee item even when the calculation throws; the exception
                // still reaches CalcFyTableHeji's handler.
                haWrJUvaU4g.CurFyItem = null;
            }

            return result;
        }
    }
}
