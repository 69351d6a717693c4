/*
 * Turns an int into other notations. The two Chinese converters walk the decimal digits
 * recursively: the leading digit picks a numeral, the digit count picks a unit, and the rest of
 * the number is converted the same way. They can leave artifacts such as a leading "一十" or a
 * trailing "零", which the Plus wrappers then trim. The letter converters map 1 to A (or a), and
 * values above 26 wrap around. The Roman converter takes a seven-letter base array and reads it in
 * steps of two per decimal place, and the upper and lower variants only supply that array.
 */
using RaldaZa.Framework.Extension;
using System;
using System.Linq;

namespace RaldaZa.Framework.Common
{
    public static class NumberToChineseUtils
    {
        #region 阿拉伯数字转汉字
        /// <summary>
        /// 增强版：阿拉伯数字转中文
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToStrPlus(int number)
        {
            // Round numbers leave an artifact here: 100 gives "一百零" and 10 gives "一十零". The
            // trimming below reduces these to "一百" and "十".
            string str = ConvertToStr(number);

            // The length check keeps zero's single "零" intact, because dropping it would give an
            // empty string.
            if (str.Length > 1)
            {
                //如果以"一十"开始，去掉“一”字
                if (str[0] == '一' && str[1] == '十')
                {
                    str = str.Remove(0, 1);
                }

                //末尾为“零”则去掉
                if (str.LastOrDefault() == '零')
                {
                    str = str.RemoveLastChar();
                }
            }

            return str;
        }

        /// <summary>
        /// 增强版：阿拉伯数字转中文繁体
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToTraditionalStrPlus(int number)
        {
            // Same trimming as the simplified version: 10 gives "壹拾零" here and ends up as "拾", and
            // 12 gives "拾貳".
            string str = ConvertToTraditionalStr(number);

            if (str.Length > 1)
            {
                //如果以"壹拾"开始，去掉“壹”字
                if (str[0] == '壹' && str[1] == '拾')
                {
                    str = str.Remove(0, 1);
                }

                //末尾为“零”则去掉
                if (str.LastOrDefault() == '零')
                {
                    str = str.RemoveLastChar();
                }
            }

            return str;
        }

        /// <summary>
        /// Builds the text recursively: the leading digit, then a unit chosen by the digit count,
        /// then the rest of the number. Lengths 6 and 7 reuse the ten and hundred units, because
        /// the rest then carries its own "万", or "万" is added when the rest is below ten thousand.
        /// </summary>
        public static string ConvertToTraditionalStr(int number)
        {
            string str = "";
            string prestr = number.ToString();
            string presubStr;
            string restStr;
            int intlen = prestr.Length;
            int tempInt;

            presubStr = prestr.Substring(0, 1);

            #region 数值判断

            switch (presubStr)
            {
                case "1":
                    str = "壹";
                    break;
                case "2":
                    str = "貳";
                    break;
                case "3":
                    str = "叄";
                    break;
                case "4":
                    str = "肆";
                    break;
                case "5":
                    str = "伍";
                    break;
                case "6":
                    str = "陸";
                    break;
                case "7":
                    str = "柒";
                    break;
                case "8":
                    str = "捌";
                    break;
                case "9":
                    str = "玖";
                    break;
                default:
                    str = "零";
                    break;
            }

            #endregion

            // A single digit ends the recursion. A zero rest reaches here as 0 and returns "零",
            // which is where the trailing "零" of round numbers comes from.
            if (intlen <= 1)
            {
                return str;
            }

            #region 进制判断

            switch (intlen)
            {
                case 2:
                case 6:
                    str += "拾";
                    break;

                case 3:
                case 7:
                    str += "佰";
                    break;

                case 4:
                    str += "仟";
                    break;

                case 5:
                    str += "万";
                    break;
            }
            #endregion

            // restStr keeps the leading zeros and tempInt drops them. So when the two differ, a
            // gap of zeros was skipped: 1005 has rest "005" and tempInt 5, so one "零" is inserted
            // to give "壹仟零伍".
            restStr = prestr.Substring(1, intlen - 1);
            tempInt = int.Parse(restStr);
            // For six or seven digits the unit is only 拾 or 佰. When the rest is below 10000 it
            // will not produce its own 万, so one is added here. For example, 100005 becomes
            // "壹拾万零伍" before trimming, while 120000 recurses on 20000, which supplies "貳万".
            if ((intlen == 6 || intlen == 7) && tempInt < 10000)
            {
                str += "万";
            }
            if (restStr != tempInt.ToString() && tempInt != 0)
            {
                str += "零";
            }

            str = str + ConvertToTraditionalStr(tempInt);

            return str;
        }

        /// <summary>
        /// The simplified-character counterpart of ConvertToTraditionalStr, with the same recursion
        /// and units 十, 百, 千, 万. For example, 105 gives "一" + "百", then rest "05" differs from 5,
        /// so "零" is added, then "五", giving "一百零五".
        /// </summary>
        public static string ConvertToStr(int number)
        {
            string str = "";
            string prestr = number.ToString();
            string presubStr;
            string restStr;
            int intlen = prestr.Length;
            int tempInt;

            presubStr = prestr.Substring(0, 1);

            #region 数值判断

            switch (presubStr)
            {
                case "1":
                    str = "一";
                    break;
                case "2":
                    str = "二";
                    break;
                case "3":
                    str = "三";
                    break;
                case "4":
                    str = "四";
                    break;
                case "5":
                    str = "五";
                    break;
                case "6":
                    str = "六";
                    break;
                case "7":
                    str = "七";
                    break;
                case "8":
                    str = "八";
                    break;
                case "9":
                    str = "九";
                    break;
                default:
                    str = "零";
                    break;
            }

            #endregion

            if (intlen <= 1)
            {
                return str;
            }

            #region 进制判断

            switch (intlen)
            {
                case 2:
                case 6:
                    str += "十";
                    break;

                case 3:
                case 7:
                    str += "百";
                    break;

                case 4:
                    str += "千";
                    break;

                case 5:
                    str += "万";
                    break;
            }
            #endregion

            restStr = prestr.Substring(1, intlen - 1);
            // The tempInt != 0 check below stops an all-zero rest such as "00" from adding a "零"
            // of its own. The recursive call on 0 then appends the single trailing "零".
            tempInt = int.Parse(restStr);
            if ((intlen == 6 || intlen == 7) && tempInt < 10000)
            {
                str += "万";
            }
            if (restStr != tempInt.ToString() && tempInt != 0)
            {
                str += "零";
            }

            str = str + ConvertToStr(tempInt);

            return str;
        }
        #endregion

        #region 数字转大写字母
        /// <summary>
        /// 增强版：数字转大写字母A~Z，不够26个的则从A开始继续数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToUpperCasePlus(int number)
        {
            //number从1开始
            if (number > 26)
            {
                // The value is moved to base 0 before the modulo so that multiples of 26 map to Z
                // rather than past it: 27 gives 1 (A), and 52 gives 51 % 26 + 1 = 26 (Z).
                number = (number - 1) % 26 + 1;
            }

            char chrInt = Convert.ToChar(65 + number - 1);             //大写字母A对应10进制65
            return chrInt.ToString();
        }

        /// <summary>
        /// 增强版：数字转小写字母a~z，不够26个的则从a开始继续数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToLowerCasePlus(int number)
        {
            //number从1开始
            if (number > 26)
            {
                // Same wrap as the upper-case version: 28 gives 27 % 26 + 1 = 2, which is 'b'.
                number = (number - 1) % 26 + 1;
            }

            char chrInt = Convert.ToChar(97 + number - 1);             //小写字母a对应10进制97
            return chrInt.ToString();
        }

        #endregion

        #region 数字转罗马数字
        /// <summary>
        /// 增强版：阿拉伯数字转罗马数字
        /// </summary>
        /// <param name="number"></param>
        /// <param name="rmBase"></param>
        /// <returns></returns>
        public static string ConvertToRomanPlus(int number, char[] rmBase)
        {
            // j points at the "one" letter of the current decimal place. rmBase[j+1] is its "five"
            // letter and rmBase[j+2] is the next place's "one" letter, so rmBase must list the
            // letters in ascending order, as I, V, X, L, C, D, M.
            int j = 0;
            string str = "";
            int digit = 0;

            while (number > 0)
            {
                // Digits are taken from the least significant end and prepended. For 1994: 4 gives
                // "IV", then 9 gives "XC", then 9 gives "CM", then 1 gives "M", making "MCMXCIV".
                // A zero digit appends nothing.
                digit = number % 10;

                switch (digit)
                {
                    case 1:
                        str = rmBase[j].ToString() + str;
                        break;
                    case 2:
                        str = rmBase[j].ToString() + rmBase[j].ToString() + str;
                        break;
                    case 3:
                        str = rmBase[j].ToString() + rmBase[j].ToString() + rmBase[j].ToString() + str;
                        break;
                    case 4:
                        // 4 and 9 use the subtractive form, with the smaller letter written before
                        // the larger.
                        str = rmBase[j].ToString() + rmBase[j + 1].ToString() + str;
                        break;
                    case 5:
                        str = rmBase[j + 1].ToString() + str;
                        break;
                    case 6:
                        str = rmBase[j + 1].ToString() + rmBase[j].ToString() + str;
                        break;
                    case 7:
                        str = rmBase[j + 1].ToString() + rmBase[j].ToString() + rmBase[j].ToString() + str;
                        break;
                    case 8:
                        str = rmBase[j + 1].ToString() + rmBase[j].ToString() + rmBase[j].ToString() + rmBase[j].ToString() + str;
                        break;
                    case 9:
                        str = rmBase[j].ToString() + rmBase[j + 2].ToString() + str;
                        break;
                }

                // For the positive values that reach this line, this equals integer division by
                // 10.
                number = (int)Math.Floor((double)number / 10);
                // The thousands place reads index 6. A thousands digit of 4 or more would read
                // index 7 or 8, past the seven-letter arrays, so only 1 to 3999 convert. Zero or
                // negative input skips the loop and returns an empty string.
                j += 2;

            }
            return str;
        }

        public static string ConvertToUpperRomanPlus(int number)
        {
            // Upper-case letters ordered one, five, ten per place, as ConvertToRomanPlus expects.
            return ConvertToRomanPlus(number, new[] { 'I', 'V', 'X', 'L', 'C', 'D', 'M' });
        }

        public static string ConvertToLowerRomanPlus(int number)
        {
            return ConvertToRomanPlus(number, new[] { 'i', 'v', 'x', 'l', 'c', 'd', 'm' });
        }
        #endregion
    }
}
