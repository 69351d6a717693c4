/*
 * Repeats a string a given number of times by copying its characters into a single preallocated
 * buffer.
 */
using System;

namespace RaldaZa.UIControl
{
    public static class StrExtensions
    {
        /// <summary>
        /// 字符串的重复函数(新加)
        /// </summary>
        public static string RepeatString(this String str, Int32 n)
        {
            Char[] c = str.ToCharArray();
            Char[] ret = new Char[c.Length * n];
            for (Int32 i = 0; i < n; i++)
            {
                // BlockCopy offsets and counts are in bytes and each char is 2 bytes. For "ab"
                // with n = 3, pass i copies 4 bytes to byte offset 4i, giving "ababab"; n = 0
                // gives an empty string.
                Buffer.BlockCopy(c, 0, ret, i * c.Length * 2, c.Length * 2);
            }
            return new String(ret);
        }
    }
}
