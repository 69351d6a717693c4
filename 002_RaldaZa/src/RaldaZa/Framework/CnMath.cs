/*
 * Rounds numbers half away from zero, so 2.5 becomes 3 and -2.5 becomes -3, instead of the
 * banker's rounding that Math.Round uses by default. Double inputs are converted to decimal before
 * rounding and back afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework
{
    public static class CnMath
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(double value)
        {
            // Casting to decimal throws OverflowException for NaN, infinity or magnitudes beyond
            // decimal's range.
            return (double)Math.Round((decimal)value, MidpointRounding.AwayFromZero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Round(double value, int digits)
        {
            return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(decimal d, int decimals)
        {
            return Math.Round((decimal)d, decimals, MidpointRounding.AwayFromZero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal Round(decimal d, MidpointRounding mode)
        {
            return Math.Round((decimal)d, MidpointRounding.AwayFromZero);
        }
    }
}
