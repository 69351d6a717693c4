/*
 * Extension methods for decimal that round, convert to text and do percentage arithmetic. The
 * rounding methods use MidpointRounding.AwayFromZero. The N-format and float helpers round first
 * through those methods, so their output agrees with Format. ToCmycurD builds uppercase Chinese
 * currency text digit by digit from a fixed unit table. The percentage methods are plain
 * arithmetic with no rounding.
 */
using System;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 【静态类】【扩展】 decimal类型扩展
    /// </summary>
    public static class DecimalExtension
    {
        #region double浮点数转换
        /// <summary>
        /// 格式化【decimal】转为【浮点类型】，并返回保留2位小数数据【默认值为2】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        public static double ToFloatFormat(this decimal dDecimal)
        {
            // Rounds to two places away from zero, then hands the decimal's string form to the
            // ToFloat string extension.
            string dDecimalString = dDecimal.Format().ToString();
            return dDecimalString.ToFloat();
        }
        /// <summary>
        /// 格式化【decimal】转为【浮点类型】，并返回保留对应指定位——小数数据
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        /// <param name="decimals">保留小数位 decimals是指保留几位小数 会自动四舍五入</param>
        public static double ToFloatFormat(this decimal dDecimal, int decimals)
        {
            // The F format pins the string to exactly the requested number of places, so a value
            // such as 3m with decimals 2 is passed on as "3.00".
            string dDecimalString = dDecimal.Format(decimals).ToString("F" + decimals + "");
            return dDecimalString.ToFloat();
        }
        #endregion

        #region 金额转换大写
        /// <summary>
        /// 金额转换大写【如：¥1,456,000.09 转换为 人民币大写】
        /// </summary>
        public static string ToCmycurD(this decimal num)
        {
            string digitChars = "零壹贰叁肆伍陆柒捌玖";
            // There is one unit per digit position of an amount held in fen, up to 15 digits. The
            // two units at the end are jiao and fen.
            string unitChars = "万仟佰拾亿仟佰拾万仟佰拾元角分";
            string NumStr = "", RetVal = "", DW = "", ch = "", digitStr = "";
            int zeroCount = 0, digit = 0;
            // The sign is dropped, so a negative amount yields the same text as its absolute
            // value. This Math.Round overload uses the default to-even midpoint rule, unlike
            // Format.
            num = Math.Round(Math.Abs(num), 2);
            long d = (long)(num * 100);
            NumStr = d.ToString();
            int j = NumStr.Length;
            if (j > 15)
            {
                return "溢出";
            }
            // Keeps the last j units so each digit lines up with its unit. For ¥1,456,000.09, the
            // string is 145600009 and j is 9. That leaves 佰拾万仟佰拾元角分.
            unitChars = unitChars.Substring(15 - j);
            for (int j1 = 0; j1 < j; j1++)
            {
                digitStr = NumStr.Substring(j1, 1);
                digit = Convert.ToInt32(digitStr);
                // Positions j-3, j-7, j-11 and j-15 carry the section units 元, 万, 亿 and the top 万.
                // Every other position is an ordinary digit.
                if (j1 != j - 3 && j1 != j - 7 && j1 != j - 11 && j1 != j - 15)
                {
                    // A zero digit emits nothing and is counted, so that the next non-zero digit
                    // can be prefixed with a single 零.
                    if (digitStr == "0")
                    {
                        ch = "";
                        DW = "";
                        zeroCount++;
                    }
                    else if (zeroCount != 0)
                    {
                        ch = "零" + digitChars.Substring(digit, 1);
                        DW = unitChars.Substring(j1, 1);
                        zeroCount = 0;
                    }
                    else
                    {
                        ch = digitChars.Substring(digit, 1);
                        DW = unitChars.Substring(j1, 1);
                        zeroCount = 0;
                    }
                }
                else
                {
                    // At a section boundary, a non-zero digit is written with its unit, prefixed
                    // by 零 if zeros came before it.
                    if (digitStr != "0" && zeroCount != 0)
                    {
                        ch = "零" + digitChars.Substring(digit, 1);
                        DW = unitChars.Substring(j1, 1);
                        zeroCount = 0;
                    }
                    else if (digitStr != "0")
                    {
                        ch = digitChars.Substring(digit, 1);
                        DW = unitChars.Substring(j1, 1);
                        zeroCount = 0;
                    }
                    else if (zeroCount >= 3)
                    {
                        // At least three zeros before a zero boundary digit means the whole
                        // section is empty, so its unit is also skipped.
                        ch = "";
                        DW = "";
                        zeroCount++;
                    }
                    else if (j >= 11)
                    {
                        // Otherwise the section unit is written without a digit. The zero count
                        // keeps growing, so a later non-zero digit still gets a 零.
                        ch = "";
                        DW = unitChars.Substring(j1, 1);
                        zeroCount++;
                    }
                    else
                    {
                        ch = "";
                        DW = unitChars.Substring(j1, 1);
                        zeroCount++;
                    }
                }
                // 亿 and 元 are always written, even when an empty section suppressed them above. In
                // the trace for 145600009, the zero at 元 gives 壹佰肆拾伍万陆仟元, and the final 9 gives
                // 零玖分.
                if (j1 == j - 11 || j1 == j - 3)
                {
                    DW = unitChars.Substring(j1, 1);
                }
                RetVal = RetVal + ch + DW;
                // 整 is appended only when the fen digit is zero.
                if (j1 == j - 1 && digitStr == "0")
                {
                    RetVal = RetVal + "整";
                }
            }
            // Zero would otherwise produce only 整, so it is replaced by the full phrase.
            if (num == 0)
            {
                RetVal = "零元整";
            }
            return RetVal;
        }
        #endregion

        #region Decimal格式化
        /// <summary>
        /// 格式化【decimal】 保留2位小数【四舍五入】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        public static decimal Format(this decimal dDecimal)
        {
            // With AwayFromZero, 2.345m becomes 2.35 and -2.345m becomes -2.35. The to-even rule
            // would give 2.34.
            return Math.Round(dDecimal, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 格式化【decimal】 保留对应指定位——小数【四舍五入】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        /// <param name="decimals">保留小数位 decimals是指保留几位小数 会自动四舍五入</param>
        public static decimal Format(this decimal dDecimal, int decimals)
        {
            // The decimals value must be between 0 and 28, as required by Math.Round for decimal.
            return Math.Round(dDecimal, decimals, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Decimal字符串格式化
        //1,2,3格式化 N 格式处理 如 value.ToString("N2") 保留2位小数点

        /// <summary>
        /// N格式处理【decimal类型】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        public static string FormatN(this decimal dDecimal)
        {
            return dDecimal.FormatN(2);
        }
        /// <summary>
        /// N格式处理【decimal类型】【decimal类型】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        /// <param name="decimals">decimals 如：F0=0|1位数 保留2位小数点</param>
        public static string FormatN(this decimal dDecimal, int decimals)
        {
            string formatN = "N" + decimals;
            // The value is rounded away from zero first, so the N format does not apply its own
            // midpoint handling. Group separators and the decimal mark come from the current
            // culture.
            return dDecimal.Format(decimals).ToString(formatN);
        }

        //RMB人民币货币样式格式化
        /// <summary>
        /// 如：decimal类型 转化为RMB货币模式 如："¥ 10,588.05"
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        public static string FormatC(this decimal dDecimal)
        {
            return dDecimal.FormatC(2);
        }

        /// <summary>
        /// 如：decimal类型 转化为RMB货币模式 如：decimals=3"¥" + 10,588.054545
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        /// <param name="decimals">decimals 如：F0=0位数 保留2位小数点</param>
        public static string FormatC(this decimal dDecimal, int decimals)
        {
            string formatC = "C" + decimals;
            // No pre-rounding is done here. The currency symbol and layout come from the current
            // culture, not from a fixed ¥.
            return dDecimal.ToString(formatC);
        }

        /// <summary>
        /// 如：decimal => 百分会格式化
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        public static string FormatP(this decimal dDecimal)
        {
            return dDecimal.FormatP(2);
        }

        /// <summary>
        /// 【如：decimal => 百分会格式化】
        /// </summary>
        /// <param name="dDecimal">待格式的数值</param>
        /// <param name="decimals">decimals 如：F0=0位数 保留2位小数点</param>
        public static string FormatP(this decimal dDecimal, int decimals)
        {
            string formatP = "P" + decimals;
            // The P format multiplies by 100, so 0.1234m gives 12.34 with the culture's percent
            // sign and spacing.
            return dDecimal.ToString(formatP);
        }
        #endregion
        #region 百分比【数值】
        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentageOf(this decimal number, int percent)
        {
            // Returns the given percent of the number, so 200m with 15 gives 30.
            return number * percent / 100;
        }

        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentOf(this decimal position, int total)
        {
            // Returns what percent the position is of the total. 25m of 200 gives 12.5. A zero or
            // negative position or total returns 0, which also avoids dividing by zero.
            return position > 0 && total > 0 ? position / total * 100 : 0;
        }

        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentageOf(this decimal number, decimal percent)
        {
            return number * percent / 100;
        }

        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentOf(this decimal position, decimal total)
        {
            // The same rule applies with a decimal total. 1m of 3m gives roughly 33.33 with the
            // quotient's full decimal precision, unrounded.
            return position > 0 && total > 0 ? position / total * 100 : 0;
        }

        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentageOf(this decimal number, long percent)
        {
            // The long percent widens to decimal before the multiplication.
            return number * percent / 100;
        }

        /// <summary>
        /// 百分比格式化【数值】
        /// </summary>
        public static decimal PercentOf(this decimal position, long total)
        {
            // The long total is converted to decimal for the division, and the same positive-only
            // guard applies.
            return position > 0 && total > 0 ? position / total * 100 : 0;
        }
        #endregion
    }
}
