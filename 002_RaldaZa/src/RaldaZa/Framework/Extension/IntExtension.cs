using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// Int扩展方法
    /// </summary>
    public static class IntExtension
    {
        /// <summary>
        /// Int 转 decimal
        /// </summary>
        /// <param name="i">数</param>
        /// <returns>decimal 类型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal(this int i)
        {
            return Convert.ToDecimal(i);
        }

        /// <summary>
        /// Int 转 double
        /// </summary>
        /// <param name="i">数</param>
        /// <returns>double 类型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this int i)
        {
            return Convert.ToDouble(i);
        }

        /// <summary>
        /// Int 转 bool
        /// </summary>
        /// <param name="i">数</param>
        /// <returns>等于1返回true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this int i)
        {
            // Only exactly 1 maps to true; 0, 2 and negative values are all false, unlike
            // Convert.ToBoolean, which treats any non-zero value as true.
            return i == 1;
        }
    }
}
