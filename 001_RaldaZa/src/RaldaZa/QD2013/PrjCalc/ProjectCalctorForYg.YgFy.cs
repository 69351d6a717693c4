/*
 * Computes and exports fee item amounts for a project item during measurement. CalcProjectFyByQty
 * sets each fee item's JE from xmItem.CalcedInfo, looked up by the item's trimmed BL key.
 * FillFyInfo and FillFyYgInfo copy fee amounts into a CalcInfoStack under that same key, and
 * FillFyYgInfo can read either the current amount or a per-period amount. All three skip fee items
 * whose BL is null, empty or whitespace.
 */
using System;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 项目计算器-验工计量
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// AccuracyElementType and AccuracyElementField are passed to the accuracy helper.
        /// DjFyItemMc is matched against a fee item's MC. The two period constants pick which
        /// period amount FillFyYgInfo reads.
        /// </summary>
        private const string AccuracyElementType = "#1";
        private const string AccuracyElementField = "#2";
        private const string DjFyItemMc = "#3";
        private const string PeriodTypeSum = "#4";
        private const string PeriodTypeSingle = "#5";

        #region 计算验工费用

        /// <summary>
        /// 计算项目
        /// </summary>
        /// <param name="xmItem"></param>
        public void CalcProjectFyByQty(XmItem xmItem)
        {
            xmItem.费用项.ForEach(p =>
            {
                // BL is trimmed so a whitespace-only key counts as empty and lookups use the bare
                // key; for example " A1 " is looked up as "A1".
                string bl = p.BL;
                if (bl != null)
                {
                    bl = bl.Trim();
                }

                if (string.IsNullOrEmpty(bl))
                {
                    return;
                }

                // FL is reset to 0 for every item with a BL. This includes items that return early
                // below.
                p.FL = 0d;

                // IsHjFyItem items keep their existing JE here.
                if (!p.IsHjFyItem())
                {
                    if (xmItem.CalcedInfo == null)
                    {
                        // When CalcedInfo is null, a non-IsHjFyItem item returns here and so also
                        // misses the DjFyItemMc override below.
                        return;
                    }

                    double xmjeValue = xmItem.CalcedInfo.FindCalcedValue(bl);

                    // With IgnoreRound the raw value is kept. Otherwise the digit count comes from
                    // the accuracy helper, with the default rule's WsZhdj as a fallback, or from
                    // m_prjRule.WS_ZHDJ.
                    p.JE = AppSetting.IgnoreRound
                        ? xmjeValue
                        : GcMath2.Round(xmjeValue, AppSetting.使用新精度保留
                            ? ProjectCalcAccuracyHelper.GetElementAccuracy(AccuracyElementType, AccuracyElementField, "", ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsZhdj)
                            : m_prjRule.WS_ZHDJ);
                }

                // This runs after the lookup, so an item named DjFyItemMc ends with JE equal to
                // xmItem.DJ. That applies whether or not it is an IsHjFyItem item.
                if (p.MC == DjFyItemMc)
                {
                    p.JE = xmItem.DJ;
                }
            });
        }

        #endregion

        #region 增加的逻辑

        /// <summary>
        /// 将费用项金额写入计算信息堆栈
        /// </summary>
        /// <param name="xmItem"></param>
        /// <param name="aCalcInfoStack"></param>
        /// <param name="origin"></param>
        public void FillFyInfo(XmItem xmItem, CalcInfoStack aCalcInfoStack, InfoItemOriginType origin)
        {
            xmItem.费用项.ForEach(p =>
            {
                string bl = p.BL;
                if (bl != null)
                {
                    bl = bl.Trim();
                }

                if (string.IsNullOrEmpty(bl) || p.IsHjFyItem())
                {
                    return;
                }

                // An item whose entry cannot be found or created is skipped.
                InfoItem info = aCalcInfoStack.FindOrCreate(bl);
                if (info == null)
                {
                    return;
                }

                info.Caption = p.MC;
                info.Value = p.GetJe();
                // OR merges the flags, so an entry written from several origins keeps each of
                // them.
                info.Origin = info.Origin | origin;
            });
        }

        /// <summary>
        /// 将费用项验工金额写入计算信息堆栈
        /// </summary>
        /// <param name="xmItem"></param>
        /// <param name="aCalcInfoStack"></param>
        /// <param name="origin"></param>
        /// <param name="curPeriodNo">-1:本次;  正整数：表示验工期号</param>
        /// <param name="periodType"></param>
        public void FillFyYgInfo(XmItem xmItem, CalcInfoStack aCalcInfoStack, InfoItemOriginType origin, int curPeriodNo, string periodType)
        {
            xmItem.费用项.ForEach(p =>
            {
                string bl = p.BL;
                if (bl != null)
                {
                    bl = bl.Trim();
                }

                if (string.IsNullOrEmpty(bl))
                {
                    return;
                }

                if (curPeriodNo == -1)
                {
                    if (p.IsHjFyItem())
                    {
                        return;
                    }

                    InfoItem info = aCalcInfoStack.FindOrCreate(bl);
                    if (info == null)
                    {
                        return;
                    }

                    info.Caption = p.MC;
                    info.Value = p.GetJe();
                    // A Bjrhj item still gets its entry and caption, but its value is forced to 0.
                    if (p.Bjrhj)
                    {
                        info.Value = 0d;
                    }
                    info.Origin = info.Origin | origin;
                    return;
                }

                // Negative period numbers other than -1 write nothing.
                if (curPeriodNo < 0 || p.IsHjFyItem())
                {
                    return;
                }

                InfoItem periodInfo = aCalcInfoStack.FindOrCreate(bl);
                if (periodInfo == null)
                {
                    return;
                }

                periodInfo.Caption = p.MC;
                // If periodType matches neither constant, Value keeps whatever the entry already
                // held.
                if (periodType == PeriodTypeSum)
                {
                    periodInfo.Value = p.YG.Periods.SumJeToPeriod(curPeriodNo);
                }
                else if (periodType == PeriodTypeSingle)
                {
                    periodInfo.Value = p.YG.Periods.GetJeOfPeriod(curPeriodNo);
                }

                if (p.Bjrhj)
                {
                    periodInfo.Value = 0d;
                }
                periodInfo.Origin = periodInfo.Origin | origin;
            });
        }

        #endregion

    }
}
