/*
 * Builds new DateTime values that keep the year, month and day of the input and replace its time
 * of day. The constructors used take no kind, so each result has DateTimeKind.Unspecified whatever
 * the input's kind was.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 日期时间扩展操作类
    /// </summary>
    public static class TimeExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime Midnight(this DateTime current) { return new DateTime(current.Year, current.Month, current.Day); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime Noon(this DateTime current) { return new DateTime(current.Year, current.Month, current.Day, 12, 0, 0); }

        /// <summary>
        /// Seconds and milliseconds become zero, so SetTime(14, 30) gives 14:30:00.000 on the same
        /// day.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime SetTime(this DateTime current, int hour, int minute) { return current.SetTime(hour, minute, 0, 0); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime SetTime(this DateTime current, int hour, int minute, int second) { return current.SetTime(hour, minute, second, 0); }

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException for an hour outside 0 to 23,
        /// a minute or second outside 0 to 59, or milliseconds outside 0 to 999.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime SetTime(this DateTime current, int hour, int minute, int second, int millisecond) { return new DateTime(current.Year, current.Month, current.Day, hour, minute, second, millisecond); }
    }
}
