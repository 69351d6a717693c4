/*
 * Computes gaps and orderings between two times, given as DateTime values or as strings, and
 * formats time spans as hour-minute text. Each method is static and stands alone; the string-based
 * ones use DateTime.Parse, so malformed input throws FormatException.
 */
using System;

namespace RaldaZa.Framework.Extension;

public class DateTimeHelper
{
    /// <summary>
    /// 根据两个时间点换算出时间间隔
    /// </summary>
    /// <param name="bTime"></param>
    /// <param name="eTime"></param>
    /// <returns></returns>
    public static TimeSpan TimeSpanByDateTime(DateTime bTime, DateTime eTime)
    {
        DateTime bTime2 = bTime;
        DateTime eTime2 = eTime;
        TimeSpan ts = bTime2.Subtract(eTime2);
        // Duration drops the sign, so argument order does not matter: 09:00 and 10:30 give 01:30
        // either way.
        return ts.Duration();
    }

    /// <summary>
    /// 根据两个时间点字符换算出时间间隔
    /// </summary>
    /// <param name="bTime"></param>
    /// <param name="eTime"></param>
    /// <returns></returns>
    public static TimeSpan TimeSpanInfoByString(string bTime, string eTime)
    {
        // Parsing follows the current culture, so the same string can read differently on another
        // machine.
        DateTime bTime2 = DateTime.Parse(bTime);
        DateTime eTime2 = DateTime.Parse(eTime);
        TimeSpan ts = bTime2.Subtract(eTime2);
        return ts.Duration();
    }

    /// <summary>
    /// 根据两个时间点字符串比较
    /// </summary>
    /// <param name="bTime"></param>
    /// <param name="eTime"></param>
    /// <returns></returns>
    public static int CompareToDatetimeByString(string bTime, string eTime)
    {
        DateTime date1Time = DateTime.Parse(bTime);
        DateTime date2Time = DateTime.Parse(eTime);

        // Negative, zero or positive as the first time is earlier than, equal to or later than the
        // second.
        return date1Time.CompareTo(date2Time);
    }

    /// <summary>
    /// 时间转换为分钟
    /// </summary>
    /// <param name="ts"></param>
    /// <returns></returns>
    public static string TimeSpanParseString(TimeSpan ts)
    {
        // Days are folded into hours and seconds are dropped, so 1 day 2 hours 5 minutes gives
        // "26:05".
        int hours = 0;
        if (ts.Days != 0)
        {
            hours += ts.Days * 24;
        }
        hours += ts.Hours;

        return $"{(hours < 10 ? "0" + hours : hours.ToString())}:{(ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes.ToString())}";
    }

    /// <summary>
    /// 时间转换为分钟
    /// </summary>
    /// <param name="ts"></param>
    /// <param name="i">0、1转为小时分钟秒 2、3转为天小时分钟秒</param>
    /// <returns></returns>
    public static string TimeSpanParseString(TimeSpan ts, int i = 0)
    {
        // A call with only a span binds to the one-parameter overload, so this body runs only when
        // i is passed; values other than 0 to 3 return an empty string.
        string timestr=string.Empty;
        int hours = 0;
        switch (i)
        {
            case 0:
                if (ts.Days != 0)
                {
                    hours += ts.Days * 24;
                }
                hours += ts.Hours;
                // No zero padding here: 1 day 2:05:03 gives "26:5:3".
                timestr = $"{hours}:{ts.Minutes}:{ts.Seconds}";
                break;
            case 1:
                int day = 0;
                if (ts.Days != 0)
                {
                    day += ts.Days * 24;
                }
                day += ts.Hours;

                timestr = $"{day}小时{ts.Minutes}分钟{ts.Seconds}秒";
                break;
            case 2:
                timestr = $"{ts.Days}天{ts.Hours}小时{ts.Minutes}分钟{ts.Seconds}秒";
                break;
            // Same text as case 2.
            case 3:
                timestr = $"{ts.Days}天{ts.Hours}小时{ts.Minutes}分钟{ts.Seconds}秒";
                break;
        }

        return timestr;
    }

    /// <summary>
    /// 获取时间样式
    /// </summary>
    /// <param name="ts"></param>
    /// <returns></returns>
    public static string TimeStringStyle(TimeSpan ts)
    {
        // Days are ignored, so 1 day 2 hours 5 minutes gives "02:05".
        return $"{(ts.Hours < 10 ? "0" + ts.Hours : ts.Hours.ToString())}:{(ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes.ToString())}";
    }
}
