using RaldaZa.Framework.Extension;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// Long扩展类
    /// 数学方法
    /// </summary>
    public static class LongExtensions
    {
        /// <summary>
        /// 求百分百的值
        /// </summary>
        /// <param name="number"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this long number, int percent)
        {
            // Decimal keeps the fraction exactly, so 7 at 50 percent gives 3.5.
            return (decimal)number * percent / 100;
        }

        /// <summary>
        /// 求百分百的值
        /// </summary>
        /// <param name="number"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this long number, float percent)
        {
            // The float math keeps only about 7 significant digits, so large longs lose precision.
            // The decimal cast throws OverflowException for NaN, infinity or results outside the
            // decimal range.
            return (decimal)(number * percent / 100f);
        }

        /// <summary>
        /// 求百分百的值
        /// </summary>
        /// <param name="number"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this long number, double percent)
        {
            // Double keeps about 15 to 16 digits. NaN or infinity in percent makes the decimal
            // cast throw OverflowException.
            return (decimal)(number * percent / 100.0);
        }

        /// <summary>
        /// 求百分百的值
        /// </summary>
        /// <param name="number"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this long number, decimal percent)
        {
            // Decimal keeps the fraction exactly, so 7 at 50 percent gives 3.5.
            return (decimal)number * percent / new decimal(100);
        }

        /// <summary>
        /// 求百分百的值
        /// </summary>
        /// <param name="number"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentageOf(this long number, long percent)
        {
            // Decimal keeps the fraction exactly, so 199 at 1 percent gives 1.99.
            return (decimal)number * percent / 100;
        }

        /// <summary>
        /// 求百分之多少
        /// </summary>
        /// <param name="position"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this long position, int total)
        {
            decimal result = default(decimal);
            // Zero or negative input returns 0, which also avoids dividing by a zero total. A
            // position above the total is not capped, so 300 of 200 gives 300.
            if (position <= 0 || total <= 0)
            {
                return result;
            }
            // This divides before multiplying by 100. For example, 25 of 200 gives 0.125 × 100 =
            // 12.5.
            result = (decimal)position / (decimal)total * new decimal(100);
            return result;
        }

        /// <summary>
        /// 求百分之多少
        /// </summary>
        /// <param name="position"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this long position, float total)
        {
            decimal result = default(decimal);
            // Writing !(total > 0) also sends NaN to the zero result. Positive infinity still
            // passes and makes the decimal cast throw.
            if (position <= 0 || !(total > 0f))
            {
                return result;
            }
            result = (decimal)position / (decimal)total * new decimal(100);
            return result;
        }

        /// <summary>
        /// 求百分之多少
        /// </summary>
        /// <param name="position"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this long position, double total)
        {
            decimal result = default(decimal);
            // NaN returns 0, but positive infinity passes and throws in the decimal conversion.
            if (position <= 0 || !(total > 0.0))
            {
                return result;
            }
            result = (decimal)position / (decimal)total * new decimal(100);
            return result;
        }

        /// <summary>
        /// 求百分之多少
        /// </summary>
        /// <param name="position"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this long position, decimal total)
        {
            decimal result = default(decimal);
            if (position <= 0 || !(total > decimal.Zero))
            {
                return result;
            }
            result = (decimal)position / total * new decimal(100);
            return result;
        }

        /// <summary>
        /// 求百分之多少
        /// </summary>
        /// <param name="position"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal PercentOf(this long position, long total)
        {
            decimal result = default(decimal);
            if (position <= 0 || total <= 0)
            {
                return result;
            }
            result = (decimal)position / (decimal)total * new decimal(100);
            return result;
        }
    }
}
