using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension {
	/// <summary>
	/// 时间类型扩展函数
	/// </summary>
	public static class DateTimeExtension {

		/// <summary>
		/// 最小时间
		/// </summary>
		public static DateTime MinDateTime {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// The floor is a fixed date, not DateTime.MinValue, so it stays within ranges that
				// databases accept.
				return new DateTime(1900, 1, 1);
			}
		}

		/// <summary>
		///  使用统一的 DateTime.Format 格式化格式("yyyy-MM-dd HH:mm:ss")
		/// </summary>
		/// <param name="dt">自身时间</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String Format(this DateTime dt) {
			return dt.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// 使用统一的长时间格式格式化
		/// </summary>
		/// <param name="dt">自身时间</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FormatL(this DateTime dt)
		{
			return dt.ToString("FORMAT_L_PLACEHOLDER");
		}

		/// <summary>
		/// 使用统一的 DateTime.Format 格式化格式("yyyy-MM-dd")
		/// </summary>
		/// <param name="dt">自身时间</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FormatD(this DateTime dt)
		{
			return dt.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// 使用统一的格式化格式("yyyy-M-d")
		/// 时间项，日期
		/// </summary>
		/// <param name="dt">自身时间</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String FormatLD(this DateTime dt)
		{
			return dt.ToString("yyyy-M-d");
		}

		/// <summary>
		/// 返回时间与现在相距多长时间
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeSpan Elapsed(this DateTime datetime)
		{
			// Uses local time, so a UTC input gives an offset equal to the zone difference; a
			// future date gives a negative span.
			return DateTime.Now - datetime;
		}

		/// <summary>
		/// 给定参数得到日期所在周的周数
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="weekrule">指示如何确定年度的第一周的值。</param>
		/// <param name="firstDayOfWeek">表示一周的开始的值</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int WeekOfYear(this DateTime datetime, CalendarWeekRule weekrule, DayOfWeek firstDayOfWeek) {
			// The calendar follows the current thread culture, so results can differ between
			// machines with different culture settings.
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;
			return calendar.GetWeekOfYear(datetime, weekrule, firstDayOfWeek);
		}
		/// <summary>
		/// 给定参数得到日期所在周的周数
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="firstDayOfWeek">表示一周的开始的值</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int WeekOfYear(this DateTime datetime, DayOfWeek firstDayOfWeek) {
			// A fresh DateTimeFormatInfo is culture-invariant, so its rule is FirstDay and does
			// not follow the current culture.
			CalendarWeekRule weekrule = new DateTimeFormatInfo().CalendarWeekRule;
			return datetime.WeekOfYear(weekrule, firstDayOfWeek);
		}
		/// <summary>
		/// 给定参数得到日期所在周的周数
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="weekrule">指示如何确定年度的第一周的值。</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int WeekOfYear(this DateTime datetime, CalendarWeekRule weekrule) {
			// The invariant format gives Sunday as the first day, whatever the current culture
			// says.
			DayOfWeek firstDayOfWeek = new DateTimeFormatInfo().FirstDayOfWeek;
			return datetime.WeekOfYear(weekrule, firstDayOfWeek);
		}

		/// <summary>
		/// 给定参数得到日期所在周的周数
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int WeekOfYear(this DateTime datetime) {
			// Both defaults come from the invariant format: FirstDay rule and a Sunday start.
			DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
			CalendarWeekRule weekrule = dtfi.CalendarWeekRule;
			DayOfWeek firstDayOfWeek = dtfi.FirstDayOfWeek;
			return datetime.WeekOfYear(weekrule, firstDayOfWeek);
		}

		/// <summary>
		/// 得到当周的日期，如本周五，本周三
		/// </summary>
		/// <param name="datetime">源时间</param>
		/// <param name="day"></param>
		/// <param name="firstDayOfWeek"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime GetDateTimeForDayOfWeek(this DateTime datetime, DayOfWeek day, DayOfWeek firstDayOfWeek) {
			// Both days are turned into positions from the week start, so the result can be
			// earlier or later than the source date. Example with Monday as start: source
			// Wednesday is 2, Friday is 4, so two days are added.
			var seqOfcurrent = GetOrdinal(datetime.DayOfWeek, firstDayOfWeek);
			var seqOfday = GetOrdinal(day, firstDayOfWeek);
			return datetime.AddDays(seqOfday - seqOfcurrent);
		}


		/// <summary>
		/// 得到当周的日期，如本周五，本周三
		/// </summary>
		/// <param name="datetime">源时间</param>
		/// <param name="day"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime GetDateTimeForDayOfWeek(this DateTime datetime, DayOfWeek day) {
			DayOfWeek firstDayOfWeek = new DateTimeFormatInfo().FirstDayOfWeek;
			return datetime.GetDateTimeForDayOfWeek(day, firstDayOfWeek);
		}

		/// <summary>
		/// 返回时间所在周的第一天的时间
		/// </summary>
		/// <param name="datetime">指定时间</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime FirstDateTimeOfWeek(this DateTime datetime) {
			DayOfWeek firstDayOfWeek = new DateTimeFormatInfo().FirstDayOfWeek;
			return datetime.FirstDateTimeOfWeek(firstDayOfWeek);
		}


		/// <summary>
		/// 返回时间所在周的第一天的时间
		/// </summary>
		/// <param name="datetime">指定时间</param>
		/// <param name="firstDayOfWeek">一周的第一天</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime FirstDateTimeOfWeek(this DateTime datetime, DayOfWeek firstDayOfWeek) {
			// The time of day is kept; only the date moves back to the week start.
			return datetime.AddDays(-GetOrdinal(datetime.DayOfWeek, firstDayOfWeek));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetOrdinal(DayOfWeek current, DayOfWeek firstDayOfWeek) {
			// Wraps into the range 0 to 6. Example: current Sunday (0) with Monday (1) as start
			// gives -1, which becomes 6.
			int result = (int)current - (int)firstDayOfWeek;
			if (result < 0) {
				result = 7 + result;
			}
			return result;
		}

		/// <summary>
		/// 转换为日期文本
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="defaultvalue"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GetValueOrDefaultToString(this DateTime? datetime, String defaultvalue) {
			if (datetime == null) return defaultvalue;
			// Without a format the text depends on the current culture.
			return datetime.Value.ToString();
		}

		/// <summary>
		/// 转换为日期文本
		/// </summary>
		/// <param name="datetime"></param>
		/// <param name="format"></param>
		/// <param name="defaultvalue"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GetValueOrDefaultToString(this DateTime? datetime, String format, String defaultvalue) {
			if (datetime == null) return defaultvalue;
			return datetime.Value.ToString(format);
		}

		/// <summary>
		/// 判断是 from 与 to 之间，包头包尾，使用 <see cref="System.IComparable{T}.CompareTo"/> 比较
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="value"></param>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean Between<T>(this T value, T from, T to) where T : IComparable<T> {
			// Both ends are inclusive; if from is greater than to, nothing matches.
			return value.CompareTo(from) >= 0 && value.CompareTo(to) <= 0;
		}
	}
}
