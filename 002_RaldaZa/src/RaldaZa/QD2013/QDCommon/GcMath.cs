/*
 * Rounds a double to a given number of decimals, with midpoint values going away from zero, by
 * rounding its decimal form; when GcDefaultSetting.DisableCalcWsRule is set the value is returned
 * unchanged. The two classes share identical code.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDCommon
{
    public static class GcMath2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(double value, int decimals)
        {
            if (GcDefaultSetting.DisableCalcWsRule)
            {
                return value;
            }
            // 2.675 becomes 2.675m and rounds to 2.68; -2.5 with 0 decimals gives -3. Decimals
            // outside 0 to 28, NaN, infinity or magnitudes beyond decimal range throw.
            return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), decimals, MidpointRounding.AwayFromZero));
        }
    }

    public static class GcMathEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(double value, int decimals)
        {
            if (GcDefaultSetting.DisableCalcWsRule)
            {
                return value;
            }
            return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), decimals, MidpointRounding.AwayFromZero));
        }
    }
}
