/*
 * Turns fee items into calculation info items for this partial calculator. One method writes a
 * fee's amount into a calc-stack entry keyed by its trimmed BL, another builds prefixed entries
 * scaled by a ratio, and CalcCs derives HJ2 and BZHJ from HJ and two quantities. Unless
 * AppSetting.IgnoreRound is set, results are rounded to the precision chosen by 综合单价精度.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 园工 <see cref="IProjectCalctor"/> 实现
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region " ================ 综合单价信息项 ================ "

        /// <summary>
        /// 用费用项设置"综合单价"信息项
        /// </summary>
        private void 计算综合单价(FyItem p, CalcInfoStack calc_stack)
        {
            String key = p.BL;

            if (key != null)
            {
                key = key.Trim();
            }

            // Trimming first means a whitespace-only BL counts as empty, so nothing is added to
            // the stack.
            if (String.IsNullOrEmpty(key)) return;

            if (p.IsHjFyItem()) return;

            InfoItem item = calc_stack.FindOrCreate(key);

            if (item == null) return;

            item.Caption = p.MC;

            item.Value = p.GetJe();

            // The entry is still created and captioned, but its value is forced to 0.
            if (p.Bjrhj)
            {
                item.Value = 0;
            }

            // OR keeps any origin flags already on an entry that FindOrCreate found.
            item.Origin |= InfoItemOriginType.综合单价;
        }

        #endregion

        #region " ================ 生成费用信息项 ================ "

        private void 生成费用信息项(FyItem x, double bl, List<InfoItem> newInfoItems)
        {
            InfoItem item = new InfoItem();

            item.Name = FY_VAR_PREFIX + x.BL;

            item.Caption = x.MC;

            double je = x.HJ;

            if (!AppSetting.IgnoreRound)
            {
                je = GcMath2.Round(je, 综合单价精度());
            }

            if (AppSetting.IgnoreRound)
            {
                je = je * bl;
            }
            else
            {
                // Rounding happens before and after scaling. With HJ 1.234, precision 2 and bl 3,
                // the value becomes 1.23 and then 3.69, not 3.70.
                je = GcMath2.Round(je * bl, 综合单价精度());
            }

            item.Value = je;

            item.IgnoreMultiply = true;

            newInfoItems.Add(item);

            // The extra entry reuses the scaled je, so both entries carry the same value.
            if (x.JSS == SPECIAL_JSS_1 || x.JSS == SPECIAL_JSS_2 || x.JSS == SPECIAL_JSS_3 || x.JSS == SPECIAL_JSS_4 || x.JSS == SPECIAL_JSS_5)
            {
                item = new InfoItem();

                item.Name = FY_VAR_PREFIX + x.JSS;

                item.Caption = x.MC;

                item.Value = je;

                item.IgnoreMultiply = true;

                newInfoItems.Add(item);
            }
        }

        #endregion

        #region " ================ 计算每项措施费 ================ "

        private void CalcCs(FyItem p, double sl, double qdsl)
        {
            #region " 设置 `基数2´ "

            double hj2 = p.HJ * sl;

            p.HJ2 = AppSetting.IgnoreRound ? hj2 : GcMath2.Round(hj2, 综合单价精度());

            #endregion

            #region " 设置 `基数´ "

            // A qdsl of zero gives BZHJ 0 instead of dividing by zero.
            if (qdsl != 0)
            {
                double bzhj = p.HJ * sl / qdsl;

                p.BZHJ = AppSetting.IgnoreRound ? bzhj : GcMath2.Round(bzhj, 综合单价精度());
            }
            else
            {
                p.BZHJ = 0;
            }

            #endregion
        }

        #endregion

        #region " ================ 辅助 ================ "

        private int 综合单价精度()
        {
            if (AppSetting.使用新精度保留)
            {
                // The default rule's WsZhdj is passed along with the element and name constants.
                return ProjectCalcAccuracyHelper.GetElementAccuracy(FY_ACCURACY_ELEMENT, FY_ACCURACY_NAME, "", GcDefaultSetting.DefWsRule.WsZhdj);
            }

            return m_prjRule.WS_ZHDJ;
        }

        private static bool IsSameYBh(HLItem x, HLItem jxzc)
        {
            return x.GetYBh() == jxzc.GetYBh();
        }

        #endregion
    }
}
