/*
 * Stores hj in WWC_HJ on a FyYgSummary and derives WC_BL and WWC_BL as percentages of hj from
 * WC_HJ, setting both to 0 when hj is zero.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.验工.费用;
using System.Diagnostics.CodeAnalysis;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 主要用于验工项目计算工具，其计算方法不需要有回到，可以分步骤计算
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        [SuppressMessage("ReSharper", "ConditionIsAlwaysTrueOrFalse")]
        public static void SetFyYgSummary(FyYgSummary fyYgSummary,double hj)
        {
            fyYgSummary.WWC_HJ = hj;
            if (hj.IsNotEqZero())
            {
                // Each share is rounded separately to two places, halves away from zero, so the
                // two need not sum to exactly 100. For example, WC_HJ 1 with hj 3 gives 33.33 here
                // and 66.67 on the next line.
                fyYgSummary.WC_BL = Math.Round(100 * fyYgSummary.WC_HJ/hj, 2, MidpointRounding.AwayFromZero);
                fyYgSummary.WWC_BL = Math.Round(100 * (hj - fyYgSummary.WC_HJ)/hj, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Dividing doubles by a zero total would give infinity or NaN, so both shares are
                // set to 0 instead.
                fyYgSummary.WC_BL = 0;
                fyYgSummary.WWC_BL = 0;
            }
        }
    }
}
