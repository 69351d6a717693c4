/*
 * Turns * and ? wildcard patterns into anchored regular expressions in two ways and matches
 * strings against them, with IsMatchByWildcardRegex going through GetWildcardRegex and then
 * GetWildcardRegexString. IsMatch walks the input and the pattern by hand instead, keeping a
 * single backtrack point and using no regex.
 */
using System;
using System.Text.RegularExpressions;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 类WildcardUtils.cs的实现描述：通配符工具类
    ///
    /// 扩展通配符
    ///     先对除了通配符外的字符的“.”，"$", "^", "{", "[", "]", "(", "|", ")", "+", "\\"等其他正则中有特殊含义的字符进行转义
    ///     然后替换*和? 为 .* 和 .
    /// </summary>
    public class WildcardUtils
    {
        public WildcardUtils()
        {
        }

        /// <summary>
        /// Matches any single character that is a wildcard or has a special meaning in regex
        /// syntax; it is compiled once and shared by all calls.
        /// </summary>
        private static readonly Regex regExConvWildcardToRegex = new Regex(@"[?\.*^$+(){}\[\]|\\]", RegexOptions.Compiled);
 
        public static string WildcardToRegex(string pattern)
        {
            // 首先将除通配符外的判别符转义，目前看到的有 [ . ^ $ | ( ) [ ] { }  + \\ 
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        /// <summary>
        /// 使用正则表达式对通配符进行转义。
        /// </summary>
        /// <param name="wildcardStr">通配符字符串。</param>
        /// <returns>正则表达式字符串。</returns>
        public static string GetWildcardRegexString(string wildcardStr)
        {
            // Anchored at both ends so the whole input must match, e.g. "a.b*" gives "^a\.b.*$".
            return "^" + regExConvWildcardToRegex.Replace(wildcardStr, m =>
            {
                string s = m.Value;
                return s == "*" ? ".*" : s == "?" ? "." : @"\" + m;
            }) + "$";
        }

        /// <summary>
        /// 使用正则表达式进行通配符匹配。
        /// </summary>
        /// <remarks>
        /// <para>可使用的通配符有 <c>*</c> 和 <c>?</c>。</para>
        /// </remarks>
        /// <param name="wildcarStr">通配符字符串。</param>
        /// <param name="ignoreCase">忽略大小写。</param>
        /// <returns>用于匹配使用的正则表达式对象。</returns>
        public static Regex GetWildcardRegex(string wildcarStr, bool ignoreCase)
        {
            if (!ignoreCase)
            {
                return new Regex(GetWildcardRegexString(wildcarStr));
            }
            else
            {
                return new Regex(GetWildcardRegexString(wildcarStr), RegexOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// 使用正则表达式进行通配符匹配。
        /// </summary>
        /// <remarks>
        /// <para>可使用的通配符有 <c>*</c> 和 <c>?</c>。</para>
        /// </remarks>
        /// <param name="input">输入字符串。</param>
        /// <param name="wildcardStr">通配符字符串。</param>
        /// <param name="ignoreCase">忽略大小写。</param>
        /// <returns>匹配返回 <c>true</c>，包含通配符的匹配同样视作匹配。</returns>
        public static bool IsMatchByWildcardRegex(string input, string wildcardStr, bool ignoreCase)
        {
            // A new Regex is built on every call; when matching many inputs against one pattern,
            // GetWildcardRegex can be called once and reused.
            return GetWildcardRegex(wildcardStr, ignoreCase).IsMatch(input);
        }

        /// <summary>
        /// 匹配函数
        /// </summary>
        /// <param name="input">用来进行匹配的字符串</param>
        /// <param name="pattern">模板，其中 ? 表示任意字符（一个）。 * 表示任意数量任意类型的字符（可以是没有）。</param>
        /// <returns>匹配，返回true，否则返回false。</returns>
        public static bool IsMatch(string input, string pattern)
        {
            bool returnValue = false;
            int inputIndex;
            int inputIndex2;
            int patternIndex;
            int multiCharMatchIndex;
            inputIndex = 0;
            patternIndex = 0;
            // Matches the literal prefix before the first *, comparing characters exactly and
            // case-sensitively; any mismatch means false.
            while (inputIndex < input.Length && patternIndex < pattern.Length && pattern[patternIndex] != '*')
            {
                if (pattern[patternIndex] != '?' && input[inputIndex] != pattern[patternIndex])
                {
                    return returnValue;
                }
                ++patternIndex;
                ++inputIndex;
                // With no * left to absorb extra characters, a pattern that runs out before the
                // input cannot match.
                if (patternIndex == pattern.Length && inputIndex < input.Length)
                {
                    return returnValue;
                }
            }
            multiCharMatchIndex = 0;
            inputIndex2 = 0;
            // Reached with input left only when the pattern sits at a *, so the first pass through
            // here always records a backtrack point.
            while (inputIndex < input.Length)
            {
                if (patternIndex < pattern.Length && pattern[patternIndex] == '*')
                {
                    // A * that ends the pattern matches whatever input remains.
                    if (++patternIndex >= pattern.Length)
                    {
                        returnValue = true;
                        return returnValue;
                    }
                    // Remembers where to resume in the pattern after the star, and the next input
                    // position to retry from if the rest fails.
                    multiCharMatchIndex = patternIndex;
                    inputIndex2 = inputIndex + 1;
                }
                else if (patternIndex < pattern.Length && (pattern[patternIndex] == input[inputIndex] || pattern[patternIndex] == '?'))
                {
                    ++patternIndex;
                    ++inputIndex;
                }
                else
                {
                    // On a mismatch, lets the last * absorb one more character and retries the
                    // rest of the pattern, e.g. "*ab" on "xab" fails at 'x', then resumes at 'a'.
                    patternIndex = multiCharMatchIndex;
                    inputIndex = inputIndex2++;
                }
            }
            // The input is used up, and trailing stars can match nothing, so "ab" matches "ab**".
            while (patternIndex < pattern.Length && pattern[patternIndex] == '*')
            {
                ++patternIndex;
            }
            return patternIndex >= pattern.Length;
        }
    }
}
