using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 双浮点型数字扩展
    /// </summary>
    public static partial class DoubleExtensions
    {
        /// <summary>
        /// Double小数位数格式化 使用2位精度
        /// </summary>
        /// <param name="dDecimal">浮点类型小数</param>
        /// <returns>两精度的浮点小数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this double dDecimal)
        {
            // Midpoints round away from zero rather than to even, so 2.345 is meant to become
            // 2.35; a double that sits just below the midpoint in binary can still round down.
            return Math.Round(dDecimal, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Double小数位数格式化
        /// </summary>
        /// <param name="dDecimal">浮点类型小数</param>
        /// <param name="decimals">小数位数</param>
        /// <returns>指定精度的浮点小数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this double dDecimal, int decimals)
        {
            // Math.Round throws ArgumentOutOfRangeException when decimals is outside 0 to 15.
            return Math.Round(dDecimal, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 比较double类型的a和b是否相等
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEq(this double a, double b)
        {
            // Equality is absolute, not relative: any two values within 1E-10 count as equal
            // whatever their size, and NaN never equals anything, itself included.
            if (Math.Abs(a - b) < 1E-10)
                return true;
            return false;
        }

        /// <summary>
        /// 判断该Double类型的是否为0
        /// </summary>
        /// <param name="dDecimal">double数</param>
        /// <returns>等于0返回true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEqZero(this double dDecimal)
        {
            // Same absolute tolerance as IsEq, so 5E-11 counts as zero while 1E-9 does not.
            if (Math.Abs(dDecimal) < 1E-10)
                return true;
            return false;
        }

        /// <summary>
        /// 判断该decimal类型的是否为0
        /// </summary>
        /// <param name="dDecimal">decimal数</param>
        /// <returns>等于0返回true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEqZero(this decimal dDecimal)
        {
            // The decimal tolerance is 1E-9, wider than the 1E-10 used for double, so 5E-10 is
            // zero here but not as a double.
            if (Math.Abs(dDecimal) < 0.000000001M)
                return true;
            return false;
        }


        /// <summary>
        /// 判断该double是否不为0 
        /// </summary>
        /// <param name="dDecimal">double数</param>
        /// <returns>不等于0返回为真</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotEqZero(this double dDecimal)
        {
            return !dDecimal.IsEqZero();
        }

        /// <summary>
        /// 判断该decimal是否不为0
        /// </summary>
        /// <param name="dDecimal">decimal数</param>
        /// <returns>不等于0返回为真</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotEqZero(this decimal dDecimal)
        {
            return !dDecimal.IsEqZero();
        }

        /// <summary>
        /// 求当前数值的 <paramref name="percent"/> 百分比值
        /// </summary>
        /// <param name="number">数值</param>
        /// <param name="percent">百分比以整数计算</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this double number, int percent)
        {
            // The int goes through decimal and back to double, which leaves its value unchanged;
            // the product is computed in double before conversion, so 12.5 with 20 gives 2.5.
            return (decimal)((number * (double)(decimal)percent) / 100);
        }

        /// <summary>
        /// 求当前数值的 <paramref name="percent"/> 百分比值
        /// </summary>
        /// <param name="number">数值</param>
        /// <param name="percent">百分比以整数计算</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this double number, float percent)
        {
            // The float is widened to double before multiplying, so a float percent such as 0.1f
            // carries its binary error into the result.
            return (decimal)((number * percent) / 100);
        }

        /// <summary>
        /// 求当前数值的 <paramref name="percent"/> 百分比值
        /// </summary>
        /// <param name="number">数值</param>
        /// <param name="percent">百分比以整数计算</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this double number, double percent)
        {
            return (decimal)((number * (double)percent) / 100);
        }

        /// <summary>
        /// 求当前数值的 <paramref name="percent"/> 百分比值
        /// </summary>
        /// <param name="number">数值</param>
        /// <param name="percent">百分比以整数计算</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this double number, long percent)
        {
            // Converting the double result to decimal throws OverflowException when it is NaN,
            // infinite or beyond the decimal range.
            return (decimal)((number * percent) / 100);
        }

        /// <summary>
        /// 求当前数值 <paramref name="position"/> 在<paramref name="total"/> 的百分比 如果有非正数则返回0
        /// </summary>
        /// <param name="position">当前数值</param>
        /// <param name="total">当前总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this double position, int total)
        {
            decimal result = 0;
            // Zero or negative inputs, NaN included, skip the division, so a zero total returns 0
            // instead of throwing.
            if (position > 0)
            {
                if (total > 0)
                {
                    const decimal ceilValue = 100;
                    // The division happens in decimal, so 25 of 200 gives exactly 12.5; casting
                    // position to decimal throws OverflowException for infinity or magnitudes
                    // above about 7.9E28.
                    result = (decimal)position / total * ceilValue;
                }
            }
            return result;
        }

        /// <summary>
        /// 求当前数值 <paramref name="position"/> 在<paramref name="total"/> 的百分比 如果有非正数则返回0
        /// </summary>
        /// <param name="position">当前数值</param>
        /// <param name="total">当前总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this double position, float total)
        {
            decimal result = 0;
            if (position > 0.0f)
            {
                if (total > 0)
                {
                    const decimal ceilValue = 100;
                    // The float total is converted to decimal before dividing, which keeps about 7
                    // significant digits of it.
                    result = (decimal)position / (decimal)total * ceilValue;
                }
            }
            return result;
        }

        /// <summary>
        /// 求当前数值 <paramref name="position"/> 在<paramref name="total"/> 的百分比 如果有非正数则返回0
        /// </summary>
        /// <param name="position">当前数值</param>
        /// <param name="total">当前总值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this double position, double total)
        {
            decimal result = 0;
            if (position > 0)
            {
                if (total > 0)
                {
                    const decimal ceilValue = 100;
                    result = (decimal)position / (decimal)total * ceilValue;
                }
            }
            return result;
        }

        /// <summary>
        /// 求当前值 <paramref name="position"/> 在总数的百分比 如果有非正数则返回0
        /// </summary>
        /// <param name="position">当前值</param>
        /// <param name="total">总数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this double position, long total)
        {
            decimal result = 0;

            // Unlike the percentage overloads, this guards the division, so a non-positive long
            // total yields 0 rather than an exception.
            if (position > 0)
            {
                if (total > 0)
                {
                    const decimal ceilValue = 100;
                    result = (decimal)position / total * ceilValue;
                }
            }

            return result;
        }
    }
}
