/*
 * Holds one text-replacement rule: the string to look for, the text to put in its place, and an
 * IsUse flag. The class only stores these values and performs no replacement itself.
 */
using System.Runtime.CompilerServices;

namespace TextReplacement
{
    class ReplaceRule
    {
        /// <summary>
        /// 要查找的字符
        /// </summary>
        private string matchValue;

        /// <summary>
        /// 要替换的字符(文本)
        /// </summary>
        private string replaceValue;

        private bool isUse;

        /// <summary>
        /// 要查找的字符
        /// </summary>
        public string MatchValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return matchValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { matchValue = value; }
        }

        /// <summary>
        /// 要替换的字符(文本)
        /// </summary>
        public string ReplaceValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return replaceValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { replaceValue = value; }
        }

        /// <summary>
        /// Defaults to false, as the strings default to null; the class attaches no behaviour to
        /// the flag.
        /// </summary>
        public bool IsUse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return isUse; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { isUse = value; }
        }
    }
}
