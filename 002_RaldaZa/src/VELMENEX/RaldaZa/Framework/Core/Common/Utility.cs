/*
 * Extension methods for converting objects to numbers, booleans and dates, formatting dates and
 * handling exceptions, each forwarding its arguments unchanged to the shared Convert instance, so
 * replacing that instance changes every call here.
 */
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Data.OleDb;
using RaldaZa.Framework.Extension;

namespace VELMENEX.RaldaZa.Framework.Core.Common
{
    /// <summary>
    /// 通用工具类
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Shared by all callers and settable; assigning null makes each method below throw
        /// NullReferenceException.
        /// </summary>
        public static DefaultConvert Convert { get; set; } = new DefaultConvert();
        public static int ToInt(this object value, int defaultValue = 0)
        {
            return Convert.ToInt(value, defaultValue);
        }

        public static long ToLong(this object value, long defaultValue = 0)
        {
            return Convert.ToLong(value, defaultValue);
        }

        public static double ToDouble(this object value, double defaultValue = 0)
        {
            return Convert.ToDouble(value, defaultValue);
        }
        public static bool ToBoolean(this object value, bool defaultValue = false)
        {
            return Convert.ToBoolean(value, defaultValue);
        }
        /// <summary>
        /// With no default given, the fallback passed to Convert is DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(this object value)
        {
            return Convert.ToDateTime(value, DateTime.MinValue);
        }

        public static DateTime ToDateTime(this object value, DateTime defaultValue)
        {
            return Convert.ToDateTime(value, defaultValue);
        }

        /// <summary>
        /// A one-argument call binds here rather than to the next overload, since C# prefers the
        /// candidate without omitted optional parameters; both pass null as emptyValue.
        /// </summary>
        public static string ToFullString(this DateTime value)
        {
            return Convert.ToFullString(value, null);
        }

        public static string ToFullString(this DateTime value, string emptyValue = null)
        {
            return Convert.ToFullString(value, emptyValue);
        }

        public static string ToString(this DateTime value, string format, string emptyValue)
        {
            return Convert.ToString(value, format, emptyValue);
        }

        public static Exception GetTrue(this Exception ex)
        {
            return Convert.GetTrue(ex);
        }
    }
}
