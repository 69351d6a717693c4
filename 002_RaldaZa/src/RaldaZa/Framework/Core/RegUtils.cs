/*
 * Tests whether a string has the system-variable shape, using one precompiled pattern.
 */
using System.Text.RegularExpressions;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 正则表达式工具类
    /// </summary>
    public static class RegUtils
    {
        /// <summary>
        /// 检查一个字符串是否为系统变量
        /// </summary>
        /// <returns></returns>
        public static bool IsMatchVar(this string str)
        {
            return VarRegex.IsMatch(str);
        }

        /// <summary>
        /// Matches a hyphen, one character, one or more digits and one final character, so "-a12b"
        /// matches and "-ab" does not.
        /// </summary>
        private static readonly Regex VarRegex = new Regex(@"^-(.)\d+(.)$");
    }
}
