/*
 * Converts between decimal values and Chinese numeral text in both directions. ArabToChn splits
 * the value's text at the point, renders the integer in four-digit groups with TransThousand,
 * joins them with 万 and 亿 plus zero-filling rules, and appends the fraction from TransDecimal.
 * ChnToArab reverses this: it strips 负, splits at 点, cuts the integer text at each 亿 and 万, reads
 * each piece with GetArabThousandPart, weights it by powers of 10000 and adds the fraction from
 * GetArabDecimalPart. Both directions index the digit and unit arrays that the constructor fills,
 * so those arrays must exist before any conversion.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class NumberConventer
    {
        /// <summary>
        /// Indexed by a digit's position within a four-digit group: 0 is the ones place with no
        /// unit, then 十, 百, 千.
        /// </summary>
        private string[] thousandsUnts;    // 万以内单位
        private string[] numberUnts;   // 数字单位
        /// <summary>
        /// Indices 0 to 9 hold the lower-case digits, so a digit's value equals its index; the unit
        /// characters follow at 10 to 14.
        /// </summary>
        private string[] chineseUnts;  // 中文数字及单位

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public NumberConventer()
        {
            this.initUntis();  // 初始化单位Array

        }
        #endregion

        #region 阿拉伯数值转换为中文
        /// <summary>
        /// 阿拉伯数值转换为中文
        /// </summary>
        /// <param name="ArabNum"></param>
        /// <returns></returns>
        public string ArabToChn(decimal ArabNum)
        {
            string chnStr = null, signStr = null;
            string[] numStrUnits = null;
            long integerPart = 0, srcInteger = 0;
            string decimalStr = null, groupStr = null, lowerGroupStr = null, zeroStr = null;
            int i = 0, groupInt = 0;

            // 处理负数
            signStr = (ArabNum < decimal.Zero) ? "负" : "";
            chnStr = string.Empty;

            // 对数进行预处理，分离整数与小数部分
            numStrUnits = ArabNum.ToString().Replace(",", string.Empty).Split(new char[]{'.'});
            // The integer part is taken without its sign, which signStr already holds, and the
            // digit groups below are built from it.
            integerPart = System.Math.Abs(System.Convert.ToInt64(numStrUnits[0]));
            srcInteger = integerPart;

            // 处理小数部分
            decimalStr = (numStrUnits.Length > 1) ? numStrUnits[1] : string.Empty;
            // The fraction text keeps any trailing zeros from the decimal's scale, e.g. 1.50m
            // gives "50"; TransDecimal drops them.
            if (numStrUnits.Length > 1)
            {
                decimalStr = this.TransDecimal(decimalStr);
            }
            groupStr = string.Empty;

            // 整数部分按万进分段处理
            for (i = 0; i <= (srcInteger.ToString().Length - 1) / 4; i++)
            {
                // Peels off the lowest remaining four digits; integerPart keeps the higher ones
                // for the next pass.
                groupInt = System.Convert.ToInt32(integerPart % 10000L);
                integerPart /= 10000L;
                // Keeps the text of the group just below, which decides whether a 零 goes between
                // the two groups.
                lowerGroupStr = groupStr;
                groupStr = this.TransThousand(groupInt);

                // The lowest group becomes the whole text so far, a lone 零 included; later passes
                // remove that 零 when higher groups exist.
                if (i == 0)
                {
                    chnStr = groupStr;
                    continue;
                }

                // 低一段不足千时补零
                zeroStr = (lowerGroupStr.IndexOf("千", System.StringComparison.Ordinal) == -1 && lowerGroupStr != "零") ? "零" : "";

                if (i == 1)
                {
                    // A zero lowest group is dropped so 20000 does not end in 零.
                    if (chnStr == "零")
                    {
                        chnStr = string.Empty;
                    }
                    chnStr = groupStr + "万" + zeroStr + chnStr;
                }
                else if (i == 2)
                {
                    // A zero 万 group left "零万" at the front; removing it makes 100000005 read
                    // "一亿零五".
                    chnStr = chnStr.Replace("零万", string.Empty);
                    chnStr = groupStr + "亿" + zeroStr + chnStr;
                }
                else if (i == 3)
                {
                    // A zero group at the 亿 position leaves "零亿" at the front; it is collapsed to
                    // "亿", so the 万 unit added next reads as 万亿.
                    chnStr = chnStr.Replace("零亿", "亿");
                    chnStr = groupStr + "万" + zeroStr + chnStr;
                }
                else if (i == 4)
                {
                    // Same removal of a zero 万 group's "零万" as at i == 2, now for the group below
                    // the second 亿.
                    chnStr = chnStr.Replace("零万", string.Empty);
                    chnStr = groupStr + "亿" + zeroStr + chnStr;
                }
            }

            // The sign goes before the whole text; an all-zero fraction adds nothing.
            return signStr + chnStr + decimalStr;
        }
        #endregion

        #region 将小数部分转换为中文
        /// <summary>
        /// 将小数部分转换为中文
        /// </summary>
        /// <param name="decimalStr"></param>
        /// <returns></returns>
        private string TransDecimal(string decimalStr)
        {
            // Starting with the point means that when every digit is zero, stripping trailing 零
            // also removes the point and the result is empty.
            string chineseStr = "点";
            string lastStr = null;
            int i = 0;

            // 逐位转换
            for (i = 0; i < decimalStr.Length; i++)
            {
                // Each fraction character is parsed as a digit and used as an index into
                // chineseUnts.
                chineseStr = chineseStr + this.chineseUnts[System.Convert.ToInt32(decimalStr[i].ToString())];
            }

            // 去除末尾的零与小数点
            while (chineseStr.Length > 0)
            {
                // Trailing zeros are cut one at a time, e.g. "点五零零" becomes "点五"; the loop stops
                // at the first other character, and reaching the point removes it too.
                lastStr = chineseStr[chineseStr.Length - 1].ToString();
                if (lastStr != "点" && lastStr != "零")
                {
                    break;
                }
                chineseStr = chineseStr.Substring(0, chineseStr.Length - 1);
            }
            return chineseStr;
        }
        #endregion

        #region 将万以内部分转换为中文
        /// <summary>
        /// 将万以内的数转换为中文
        /// </summary>
        /// <param name="number"></param>
        private string TransThousand(int number)
        {
            string chineseStr = null;
            bool isTailZero = false, isZeroAdded = false;
            int srcInt = 0, tmpInt = 0, i = 0;

            // ArabToChn depends on this exact text to detect and drop zero groups.
            if (number == 0)
            {
                return "零";
            }

            chineseStr = string.Empty;
            srcInt = number;

            // Digits are read from the ones place upward and each piece is prepended, so i is the
            // current position and indexes thousandsUnts; 15 yields "一十五".
            while (srcInt != 0)
            {
                tmpInt = srcInt % 10;

                if (tmpInt == 0)
                {   // 如果当前位为0
                    // Setting both flags here makes trailing zeros, as in 1200, add nothing.
                    if (i == 0)
                    {   // 如果是个位数
                        isTailZero = true;
                        isZeroAdded = true;
                    }
                    else if (!isTailZero && !isZeroAdded)
                    {   // 加进中间的零
                        // Only one 零 is written for a run of inner zeros: 1005 gives "一千零五", the
                        // second zero being skipped because isZeroAdded is set.
                        chineseStr = this.chineseUnts[0] + chineseStr;
                        isZeroAdded = true;
                    }
                }
                else
                {   // 如果是非零数字

                    // i为数量级标志
                    chineseStr = this.chineseUnts[tmpInt] + this.thousandsUnts[i] + chineseStr;
                    // Clearing the flags lets a zero above this digit count as an inner zero
                    // again, e.g. 1020 gives "一千零二十".
                    isTailZero = false;
                    isZeroAdded = false;
                }

                srcInt /= 10;  // 降低一个数量级
                i++;
            }
            return chineseStr;
        }
        #endregion

        #region 初始化单位Untis
        /// <summary>
        /// 初始化单位Untis
        /// </summary>
        private void initUntis()
        {
            this.numberUnts = new string[]{ "零", "壹", "贰", "叁", "肆", "伍",
                                             "陆", "柒", "捌", "玖" };

            this.chineseUnts = new string[]{ "零", "一", "二", "三", "四", "五",
                                             "六", "七", "八", "九",
                                             "十", "百", "千", "万", "亿" };

            this.thousandsUnts = new string[]
                        { 
						  "", "十", "百", "千"};

        }
        #endregion

        #region 传入汉字返回阿拉伯
        /// <summary>
        /// 传入汉字返回阿拉伯
        /// </summary>
        /// <param name="chnNum"></param>
        /// <returns></returns>
        public decimal ChnToArab(string chnNum)
        {
            decimal arabNum = decimal.Zero;
            int signTag = 0, tmpIndex = 0, unitCount = 0;
            string srcStr = null; decimal decPart = decimal.Zero;
            string[] twoParts = null;   // 整数与小数部分
            string[] parts = null;      // 万进部分
            string intStr = null;

            // 先判断正负情况
            srcStr = chnNum;
            // Any 负 anywhere makes the result negative, and every 负 is removed before parsing.
            if (chnNum.IndexOf("负", System.StringComparison.Ordinal) != -1)
            {
                signTag = 1;
                srcStr = srcStr.Replace("负", string.Empty);
            }
            srcStr = srcStr.Replace("点", ".");
            twoParts = srcStr.Split(new char[]{'.'});// 分离小数与整数部分
            intStr = twoParts[0];

            // 取得阿拉伯的小数部分
            if (twoParts.Length > 1)
            {
                decPart = this.GetArabDecimalPart(twoParts[1]);
            }

            // 统计亿的个数
            tmpIndex = 0;
            // Counts the 亿 characters; each search starts just after the previous match.
            while (tmpIndex < intStr.Length && intStr.IndexOf("亿", tmpIndex, System.StringComparison.Ordinal) != -1)
            {
                unitCount++;
                tmpIndex = intStr.IndexOf("亿", tmpIndex, System.StringComparison.Ordinal) + 1;
            }

            // 计算以汉字表示的整数

            switch (unitCount)
            {
                // The sign applies to the fraction too; a count other than 0, 1 or 2 matches no
                // case and the result stays zero.
                case 0:
                    {
                        // 没有亿的情况
                        arabNum = (signTag == 0 ? 1 : -1) * (this.GetArabBigPart(intStr) + decPart);
                        break;

                    }
                case 1:
                    {
                        // 含一个亿的情况
                        parts = intStr.Replace("亿", ",").Split(new char[]{','});
                        // E.g. "一亿零五" splits into "一" and "零五", giving 1 × 100000000 + 5 =
                        // 100000005.
                        arabNum = (signTag == 0 ? 1 : -1) *
                             (this.GetArabBigPart(parts[0]) * 100000000m + this.GetArabBigPart(parts[1]) + decPart);

                        break;

                    }
                case 2:
                    {
                        // 含两个亿的情况
                        parts = intStr.Replace("亿", ",").Split(new char[]{','});
                        // The three pieces are weighted 10^16, 10^8 and 1, matching the five-group
                        // text ArabToChn builds, where the middle piece holds a 万 group.
                        arabNum = (signTag == 0 ? 1 : -1) *
                             (this.GetArabBigPart(parts[0]) * 10000000000000000m +
                              this.GetArabBigPart(parts[1]) * 100000000m +
                              this.GetArabBigPart(parts[2]) + decPart);
                        break;
                    }
            }

            return arabNum;
        }
        #endregion

        #region 转换亿以内的汉字
        /// <summary>
        /// 按万进转换亿以内的汉字
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private decimal GetArabBigPart(string a)
        {
            decimal arabInt = decimal.Zero;
            string srcStr = null;
            string[] arabs = null;
            int i = 0;

            // 初始化
            srcStr = a;

            // A null piece counts as zero.
            if (srcStr == null)
            {
                return arabInt;
            }

            // 以万分段
            srcStr = srcStr.Replace("万", ",");
            // Pieces are weighted from the last, by 10000^i: "一万零五" gives "一" and "零五", so 5 + 1 ×
            // 10000 = 10005; "二万" leaves an empty last piece worth 0, giving 20000.
            arabs = srcStr.Split(new char[]{','});

            for (i = 0; i < arabs.Length; i++)
            {
                arabInt += (decimal)this.GetArabThousandPart(arabs[arabs.Length - i - 1]) * System.Convert.ToDecimal(System.Math.Pow(10000, i));
            }

            return arabInt;
        }
        #endregion

        #region 汉字字符串转换为小数
        /// <summary>
        /// 汉字字符串转换为小数
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private decimal GetArabDecimalPart(string a)
        {
            string num = null;
            int i = 0;
            int digit;

            // 提取汉字的数字

            for (i = 0; i < a.Length; i++)
            {
                // The digits are concatenated and read as "0." followed by them, so "五二" gives
                // 0.52.
                digit = this.GetDigitValue(a[i].ToString());
                num = num + digit.ToString();
            }

            num = "0." + num;
            return System.Convert.ToDecimal(num);
        }
        #endregion

        #region 取得小于10000的数
        /// <summary>
        /// 取得万以内的中文数字的值
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public int GetArabThousandPart(string number)
        {
            string numStr;
            int numInt = 0;
            int dotIndex;

            // 初始化
            numStr = number;

            if (numStr == "零")
            {
                return 0;
            }

            // 以十开头时补上一
            if (numStr != string.Empty && numStr[0].ToString() == "十")
            {
                // A leading 十 means one ten, so "十五" is read as "一十五", i.e. 15.
                numStr = "一" + numStr;
            }

            // Place comes from the unit characters, so 零 carries no value, e.g. "三千零二十" becomes
            // "三千二十".
            numStr = numStr.Replace("零", string.Empty);
            numInt = 0;

            // 处理千位的情况
            dotIndex = numStr.IndexOf("千", System.StringComparison.Ordinal);

            // The character before each unit is its digit, and everything up to the unit is
            // removed so later searches see only lower places: "三千二十" gives 3000, then 20, total
            // 3020.
            if (dotIndex != -1)
            {
                numInt += this.GetDigitValue(numStr.Substring(0, dotIndex)) * 1000;
                numStr = numStr.Remove(0, dotIndex + 1);
            }

            // 处理百位的情况
            dotIndex = numStr.IndexOf("百", System.StringComparison.Ordinal);

            if (dotIndex != -1)
            {
                numInt += this.GetDigitValue(numStr.Substring(0, dotIndex)) * 100;
                numStr = numStr.Remove(0, dotIndex + 1);
            }

            // 处理十位的情况
            dotIndex = numStr.IndexOf("十", System.StringComparison.Ordinal);

            if (dotIndex != -1)
            {
                numInt += this.GetDigitValue(numStr.Substring(0, dotIndex)) * 10;
                numStr = numStr.Remove(0, dotIndex + 1);
            }

            // 取得个位数
            if (numStr != string.Empty)
            {
                // Whatever remains after the tens is the ones digit.
                numInt += this.GetDigitValue(numStr);
            }

            return numInt;
        }
        #endregion

        #region 汉字转换为数字值
        /// <summary>
        /// 汉字转换为数字值
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private int GetDigitValue(string a)
        {
            // Only chineseUnts[0] to [9] are matched; any other text returns -1.
            if (chineseUnts[0] == a)
                return 0;
            if (chineseUnts[1] == a)
                return 1;
            if (chineseUnts[2] == a)
                return 2;
            if (chineseUnts[3] == a)
                return 3;
            if (chineseUnts[4] == a)
                return 4;
            if (chineseUnts[5] == a)
                return 5;
            if (chineseUnts[6] == a)
                return 6;
            if (chineseUnts[7] == a)
                return 7;
            if (chineseUnts[8] == a)
                return 8;
            if (chineseUnts[9] == a)
                return 9;

            return -1;
        }
        #endregion
    }
}
