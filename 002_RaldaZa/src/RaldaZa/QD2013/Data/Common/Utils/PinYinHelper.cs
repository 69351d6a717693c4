/*
 * Turns text into looked-up names. QuanPinGo gives each regex-matched character the PinYinNames
 * entry for its default-encoding byte code and passes other characters through. FirstLetterGo
 * calls it once per character and keeps the first letter of each result.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Data.Common.Utils
{
    public class PinYinHelper
    {
        private static readonly string[][] PinYinTable;
        /// <summary>
        /// These are parallel arrays: PinYinNames[j] belongs to PinYinCodes[j], and the backward
        /// scan in QuanPinGo needs PinYinCodes in ascending order.
        /// </summary>
        private static readonly int[] PinYinCodes;
        private static readonly string[] PinYinNames;

        /// <summary>
        /// Null or empty input returns an empty string, and a character whose conversion is empty
        /// adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FirstLetterGo(string str)
        {
            var firstLetters = String.Empty;
            if (string.IsNullOrEmpty(str))
            {
                return firstLetters;
            }

            int count = str.Length;
            for (var index = 0; index < count; index++)
            {
                var pinYin = QuanPinGo(str[index].ToString());
                if (string.IsNullOrEmpty(pinYin))
                {
                    continue;
                }

                firstLetters += pinYin.Substring(0, 1);
            }

            return firstLetters;
        }

        /// <summary>
        /// Matched characters are replaced or kept depending on their code, while unmatched ones
        /// are copied unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string QuanPinGo(string hzString)
        {
            // 匹配中文字符
            var regex = new Regex(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(77342));
            var pyString = "";

            var strArray = hzString.ToCharArray();
            for (var i = 0; i < strArray.Length; i++)
            {
                if (regex.IsMatch(strArray[i].ToString()))
                {
                    // 得到汉字的字节数组
                    var array = Encoding.Default.GetBytes(strArray[i].ToString());
                    int i1 = array[0];
                    int i2 = array[1];
                    // Bytes 200 and 161 give 51200 + 161 - 65536 = -14175, and which bytes come
                    // back depends on the system default code page.
                    var asciiCode = i1 * 256 + i2 - 65536;

                    if (asciiCode > 0 && asciiCode < 160)
                    {
                        pyString += strArray[i].ToString();
                    }
                    else if (asciiCode == -9254)
                    {
                        pyString += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(77360);
                    }
                    else
                    {
                        // The backward scan takes the largest code not above asciiCode, and if
                        // every code is larger, nothing is appended.
                        for (var j = PinYinCodes.Length - 1; j >= 0; j--)
                        {
                            if (PinYinCodes[j] <= asciiCode)
                            {
                                pyString += PinYinNames[j];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    pyString += strArray[i].ToString();
                }
            }

            return pyString;
        }
    }
}
