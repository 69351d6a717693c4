using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 浮点型数字扩展
    /// </summary>
    public static class FloatExtensions
    {
        /// <summary>
        /// Float小数位数格式化 使用2位精度
        /// </summary>
        /// <param name="dDecimal">浮点类型小数</param>
        /// <returns>两精度的浮点小数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this float dDecimal)
        {
            // The float is widened to double before rounding, so 0.1f becomes 0.100000001490116
            // and rounding acts on that binary value.
            return Math.Round(dDecimal, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Float小数位数格式化
        /// </summary>
        /// <param name="dDecimal">浮点类型小数</param>
        /// <param name="decimals">小数位数</param>
        /// <returns>指定精度的浮点小数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this float dDecimal, int decimals)
        {
            return Math.Round(dDecimal, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 判断该float类型的是否为0
        /// </summary>
        /// <param name="dDecimal">float数</param>
        /// <returns>等于0返回true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEqZero(this float dDecimal)
        {
            // A float can hold values below 1E-10, so tiny non-zero floats such as 1E-12f count as
            // zero.
            if (Math.Abs(dDecimal) < 1E-10)
                return true;
            return false;
        }

        /// <summary>
        /// 求当前数值在 <paramref name="percentOf"/> 中所占的百分比
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="percentOf">总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this float value, int percentOf)
        {
            // The result is value divided by percentOf times 100, the share of the total, unlike
            // the double PercentageOf which takes a percent of the number; 5 of 20 gives 25.
            return (decimal)((value / percentOf) * 100f);
        }

        /// <summary>
        /// 求当前数值在 <paramref name="percentOf"/> 中所占的百分比
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="percentOf">总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this float value, float percentOf)
        {
            // A zero percentOf gives Infinity or NaN, and the decimal conversion then throws
            // OverflowException.
            return (decimal)((value / percentOf) * 100f);
        }

        /// <summary>
        /// 求当前数值在 <paramref name="percentOf"/> 中所占的百分比
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="percentOf">总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this float value, double percentOf)
        {
            // The division is done in double, so 1f of 3.0 gives about 33.3333333333333.
            return (decimal)((value / percentOf) * 100);
        }

        /// <summary>
        /// 求当前数值在 <paramref name="percentOf"/> 中所占的百分比
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="percentOf">总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this float value, long percentOf)
        {
            return (decimal)((value / percentOf) * 100f);
        }
    }
}
