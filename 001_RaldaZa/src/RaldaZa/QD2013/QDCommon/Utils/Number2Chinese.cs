/*
 * Converts a double into an uppercase Chinese money string in two passes. The amount is first
 * formatted with two decimals, and the length of that text picks a template that places a
 * placeholder letter for each place unit after its digit, skipping the decimal point. A second
 * pass then replaces every digit and placeholder with its Chinese character, so zero digits stay
 * in the output together with their units.
 */
using System;
namespace RaldaZa.QD2013.QDCommon.Utils
{
    public class Number2Chinese
    {
        public static string GetChinaMoney(double money)
        {
            String str = "";
            String result = "";
            // "F2" rounds to two decimals, so the last two characters are the fractional digits
            // and the point sits just before them; for example 12.5 becomes "12.50".
            String line = money.ToString("F2");
            int i;
            char c;
            int len = line.Trim().Length;
            // The text length selects the template, and lengths 4 to 12 cover one to nine integer
            // digits; any other length leaves str empty, so the method returns an empty string.
            switch (len)
            {
                case 4:
                    str = line[0] + "f" + line[2] + "m" + line[3] + "j";
                    break;
                case 5:
                    // Tracing 12.5: "12.50" gives "1s2f5m0j", which the loop below turns into
                    // 壹拾贰元伍角零分.
                    str = line[0] + "s" + line[1] + "f" + line[3] + "m" + line[4] + "j";
                    break;
                case 6:
                    str = line[0] + "b" + line[1] + "s" + line[2] + "f" + line[4] + "m" + line[5] + "j";
                    break;
                case 7:
                    str = line[0] + "q" + line[1] + "b" + line[2] + "s" + line[3] + "f" + line[5] + "m" + line[6] + "j";
                    break;
                case 8:
                    str = line[0] + "w" + line[1] + "q" + line[2] + "b" + line[3] + "s" + line[4] + "f" + line[6] + "m" + line[7] + "j";
                    break;
                case 9:
                    str = line[0] + "s" + line[1] + "w" + line[2] + "q" + line[3] + "b" + line[4] + "s" + line[5] + "f" + line[7] + "m" + line[8] + "j";
                    break;
                case 10:
                    str = line[0] + "b" + line[1] + "s" + line[2] + "w" + line[3] + "q" + line[4] + "b" + line[5] + "s" + line[6] + "f" + line[8] + "m" + line[9] + "j";
                    break;
                case 11:
                    str = line[0] + "q" + line[1] + "b" + line[2] + "s" + line[3] + "w" + line[4] + "q" + line[5] + "b" + line[6] + "s" + line[7] + "f" + line[9] + "m" + line[10] + "j";
                    break;
                case 12:
                    str = line[0] + "y" + line[1] + "q" + line[2] + "b" + line[3] + "s" + line[4] + "w" + line[5] + "q" + line[6] + "b" + line[7] + "s" + line[8] + "f" + line[10] + "m" + line[11] + "j";
                    break;
                default:
                    break;
            }
            // A character that matches none of the checks below adds nothing to the result.
            for (i = 0; i < str.Trim().Length; i++)
            {
                c = str[i];
                if (c == '0') result = result + "零";
                if (c == '1') result = result + "壹";
                if (c == '2') result = result + "贰";
                if (c == '3') result = result + "叁";
                if (c == '4') result = result + "肆";
                if (c == '5') result = result + "伍";
                if (c == '6') result = result + "陆";
                if (c == '7') result = result + "柒";
                if (c == '8') result = result + "捌";
                if (c == '9') result = result + "玖";
                if (c == 'q') result = result + "仟";
                if (c == 'w') result = result + "万";
                if (c == 'b') result = result + "佰";
                if (c == 's') result = result + "拾";
                if (c == 'y') result = result + "亿";
                if (c == 'm') result = result + "角";
                if (c == 'j') result = result + "分";
                if (c == 'f') result = result + "元";
            }
            return result;
        }
    }
}
