/*
 * Renders a DateTime as a Chinese lunisolar date: ToChineseDateTime reads year, month and day from
 * the shared ChineseLunisolarCalendar, folds its 13-month numbering of leap years back to 1–12
 * plus a leap flag, and then builds the text with the three Get helpers, which map numbers onto
 * the static character tables and throw ArgumentOutOfRangeException outside their ranges.
 */
namespace RaldaZa.Framework.Extension
{
    using System;
    using System.Globalization;

    public static class ChineseDate
    {
        /// <summary>
        /// Shared by all calls; it numbers months 1–13 in leap years and throws for dates outside
        /// its supported range.
        /// </summary>
        private static readonly ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();


        private static readonly string[] niandizhi = new string[] { "甲", "乙", "丙", "丁", "戊", "己", "庚", "辛", "壬", "癸" };
        private static readonly string[] yuefangwei = new string[] { "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥", "子", "丑" };
        private static readonly string[] shenggan = new string[] { "子", "丑", "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥" };
        private static readonly string[] chinaMonth = new string[] { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        /// <summary>
        /// Day prefixes: 初 for 1–10, 十 for 11–19, 廿 for 21–29 and 卅 for 31; 20 and 30 are handled
        /// separately.
        /// </summary>
        private static readonly string[] arraynumberword = new string[] { "初", "十", "廿", "卅" };
        private static readonly string[] chineseNumber = new string[] { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };

        /// <summary>
        /// 获取阴历年的干支记年法
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static string GetLunisolarYear(int year)
        {
            if (year > 3)
            {
                // For 2024, 2020 % 10 = 0 picks 甲 and 2020 % 12 = 4 picks 辰, giving 甲辰年(辰年); years
                // below 4 would produce negative indexes.
                int gan = (year - 4) % 10;
                int zhi = (year - 4) % 12;
                //等于甲;等于子表示4年
                return niandizhi[gan] + shenggan[zhi] + "年(" + shenggan[zhi] + "年)";
            }
            throw new ArgumentOutOfRangeException("传入年份不能小于4");
        }

        /// <summary>
        /// 获取阴历月份
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public static string GetLunisolarMonth(int month)
        {
            if (month >= 13 || month <= 0)
            {
                throw new ArgumentOutOfRangeException("农历月份取值范围在[1-12]之间");
            }
            else
            {
                return chinaMonth[month - 1];
            }
        }

        /// <summary>
        /// 获取阴历日期
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static string GetLunisolarDay(int day)
        {
            if (day > 0 && day < 32)
            {
                // These are written as units plus 十, so 20 is 二十 and 30 is 三十, where the general
                // formula below would give 十十 and 廿十.
                if (day == 20 || day == 30)
                {
                    return chineseNumber[(day - 1) / 10] + arraynumberword[1];
                }
                // For example 1 gives 初一, 10 gives 初十, 15 gives 十五 and 23 gives 廿三.
                return arraynumberword[(day - 1) / 10] + chineseNumber[(day - 1) % 10];
            }
            throw new ArgumentOutOfRangeException("农历日期取值范围在[1-30]之间");
        }

        /// <summary>
        /// 转换为中国农历日期格式
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="stringFormat">datetime的格式化字符</param>
        /// <returns></returns>
        public static string ToChineseDateTime(this DateTime datetime, string stringFormat = "")
        {
            int year = calendar.GetYear(datetime);
            int month = calendar.GetMonth(datetime);
            int day = calendar.GetDayOfMonth(datetime);
            // A value of 0 means the year has no leap month; otherwise it is the leap month's
            // 1-based position among the 13, e.g. 5 when the leap month repeats the fourth.
            int leapMonth = calendar.GetLeapMonth(year);
            bool isleap = false;
            if (leapMonth > 0)
            {
                // With leapMonth 5, calendar month 5 becomes 闰四, month 6 becomes 五, and months 1–4
                // are unchanged.
                if (leapMonth == month)//闰月
                {
                    isleap = true;
                    month -= 1;
                }
                else if (month > leapMonth)
                {
                    month -= 1;
                }
            }
            if (string.IsNullOrEmpty(stringFormat))
            {
                return ChineseDate.GetLunisolarYear(year) + ' ' + (isleap ? "闰" : string.Empty) + ChineseDate.GetLunisolarMonth(month) + '月' + ChineseDate.GetLunisolarDay(day);
            }
            // Only the [year], [month] and [day] tokens are replaced, with no 月 after the month;
            // all three parts are computed even when a token is missing.
            return stringFormat
                .Replace("[year]", ChineseDate.GetLunisolarYear(year))
                .Replace("[month]", (isleap ? "闰" : string.Empty) + ChineseDate.GetLunisolarMonth(month))
                .Replace("[day]", ChineseDate.GetLunisolarDay(day));
        }
    }
}
