using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension {
	/// <summary>
	/// 一月扩展方法
	/// </summary>
	public static class DayExtensions {

		/// <summary>
		/// 获取当月第一天的日期
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime First(this DateTime current) {

			// The time of day is kept, so this is not midnight unless the input was.
			return current.AddDays(1 - current.Day);
		}

		/// <summary>
		/// 获取每个月第一个星期几的日期
		/// </summary>
		/// <param name="current"></param>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime First(this DateTime current, DayOfWeek dayOfWeek) {

			var first = current.First();
			// Runs at most once, because Next always lands on the requested weekday.
			while (first.DayOfWeek != dayOfWeek) {
				first = first.Next(dayOfWeek);
			}

			return first;
		}


		/// <summary>
		/// 获取当月最后一天的日期
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime Last(this DateTime current) {
			int days = DateTime.DaysInMonth(current.Year, current.Month);
			// Counting from the first day avoids leaving the month. Example: any date in February
			// 2024 gives day 1 plus 28, the 29th.
			return current.First().AddDays(days - 1);
		}

		/// <summary>
		/// 获取当月最后一个星期几的日期
		/// </summary>
		/// <param name="current"></param>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime Last(this DateTime current, DayOfWeek dayOfWeek) {

			DateTime first = current.Last();

			// Steps back 0 to 6 days. Example: last day a Tuesday (2), asking for Friday (5):
			// (2-5+7)%7 is 4, back to the Friday before.
			first = first.AddDays((((int)first.DayOfWeek - (int)dayOfWeek + 7) % 7) * -1);

			return first;
		}

		/// <summary>
		/// 获取一周后的某一天的日期
		/// </summary>
		/// <param name="current"></param>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime Next(this DateTime current, DayOfWeek dayOfWeek) {

			int offsetDays = (int)dayOfWeek - (int)current.DayOfWeek;

			// The same weekday moves a full week ahead, so the result is always strictly later
			// than the input.
			if (offsetDays <= 0) {
				offsetDays += 7;
			}

			return current.AddDays(offsetDays);
		}
	}
}
