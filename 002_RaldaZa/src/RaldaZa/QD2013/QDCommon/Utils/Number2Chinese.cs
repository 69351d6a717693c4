using System;

namespace RaldaZa.QD2013.QDCommon.Utils
{
    public class Number2Chinese
    {


        /// <summary>
        /// Converts an amount to uppercase Chinese financial numerals by first building a marker
        /// string that interleaves each digit with a single-letter unit marker, then translating
        /// that string character by character. For example, 12.34 gives "1s2y3j4f" and then
        /// 壹拾贰圆叁角肆分.
        /// </summary>
        public static String GetChinaMoney(double money)
        {
            String units = "";//数字与单位标记
            String chineseMoney = "";//输出结果
            // The "0.00" format rounds to two decimals, so the last two characters are always the
            // jiao and fen digits. The separator sits at index n-3, and every case below skips
            // that index.
            String string2 = money.ToString("0.00");
            int n = string2.Trim().Length;

            // The length picks how many integer digits there are, from 1 (n = 4) up to 9 (n = 12),
            // so amounts up to 999,999,999.99 are covered. Each case places one unit marker after
            // each integer digit, from the highest place down to y.
            switch (n)
            {
                case 4:
                    // 0.5 formats as "0.50", giving "0y5j0f", which becomes 零圆伍角零分; a zero integer
                    // part is still written out.
                    units = string2[0] + "y" + string2[2] + "j" + string2[3] + "f";
                    break;
                case 5:
                    units = string2[0] + "s" + string2[1] + "y" + string2[3] + "j" + string2[4] + "f";
                    break;
                case 6:
                    units = string2[0] + "b" + string2[1] + "s" + string2[2] + "y" + string2[4] + "j" + string2[5] + "f";
                    break;
                case 7:
                    units = string2[0] + "q" + string2[1] + "b" + string2[2] + "s" + string2[3] + "y" + string2[5] + "j" + string2[6] + "f";
                    break;
                case 8:  //万
                    // The leading digit here is in the ten-thousands place. Longer lengths reuse
                    // s, b and q below w, so 12345678.00 reads 壹仟贰佰叁拾肆万伍仟陆佰柒拾捌圆零角零分.
                    units = string2[0] + "w" + string2[1] + "q" + string2[2] + "b" + string2[3] + "s" + string2[4] + "y" + string2[6] + "j" + string2[7] + "f";
                    break;
                case 9:
                    units = string2[0] + "s" + string2[1] + "w" + string2[2] + "q" + string2[3] + "b" + string2[4] + "s" + string2[5] + "y" + string2[7] + "j" + string2[8] + "f";
                    break;
                case 10:
                    units = string2[0] + "b" + string2[1] + "s" + string2[2] + "w" + string2[3] + "q" + string2[4] + "b" + string2[5] + "s" + string2[6] + "y" + string2[8] + "j" + string2[9] + "f";
                    break;
                case 11:
                    units = string2[0] + "q" + string2[1] + "b" + string2[2] + "s" + string2[3] + "w" + string2[4] + "q" + string2[5] + "b" + string2[6] + "s" + string2[7] + "y" + string2[9] + "j" + string2[10] + "f";
                    break;
                case 12:  //亿
                    units = string2[0] + "m" + string2[1] + "q" + string2[2] + "b" + string2[3] + "s" + string2[4] + "w" + string2[5] + "q" + string2[6] + "b" + string2[7] + "s" + string2[8] + "y" + string2[10] + "j" + string2[11] + "f";
                    break;
                // Any other length leaves units empty, so the method returns an empty string, for
                // example for 1000000000.00.
                default:
                    break;
            }

            // Zeros are not merged or dropped. 100.00 becomes "1b0s0y0j0f", which reads
            // 壹佰零拾零圆零角零分.
            for (int i = 0; i < units.Length; i++)
            {
                char num = units[i];
                switch (num)
                {
                    case '0':
                        chineseMoney = chineseMoney + "零";
                        break;
                    case '1':
                        chineseMoney = chineseMoney + "壹";
                        break;
                    case '2':
                        chineseMoney = chineseMoney + "贰";
                        break;
                    case '3':
                        chineseMoney = chineseMoney + "叁";
                        break;
                    case '4':
                        chineseMoney = chineseMoney + "肆";
                        break;
                    case '5':
                        chineseMoney = chineseMoney + "伍";
                        break;
                    case '6':
                        chineseMoney = chineseMoney + "陆";
                        break;
                    case '7':
                        chineseMoney = chineseMoney + "柒";
                        break;
                    case '8':
                        chineseMoney = chineseMoney + "捌";
                        break;
                    case '9':
                        chineseMoney = chineseMoney + "玖";
                        break;
                    case 'm':
                        chineseMoney = chineseMoney + "亿";
                        break;
                    case 'w':
                        chineseMoney = chineseMoney + "万";
                        break;
                    case 'q':
                        chineseMoney = chineseMoney + "仟";
                        break;
                    case 'b':
                        chineseMoney = chineseMoney + "佰";
                        break;
                    case 's':
                        chineseMoney = chineseMoney + "拾";
                        break;
                    case 'y':
                        chineseMoney = chineseMoney + "圆";
                        break;
                    case 'j':
                        chineseMoney = chineseMoney + "角";
                        break;
                    case 'f':
                        chineseMoney = chineseMoney + "分";
                        break;
                    // Characters with no mapping add nothing to the result.
                    default:
                        break;
                }
            }

            return chineseMoney;
        }


    }
}
