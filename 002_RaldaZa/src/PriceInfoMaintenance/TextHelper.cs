/*
 * Parses and splits slash-separated text in which slashes inside braces do not count, and offers
 * small string, StringBuilder and enumerator wrappers that take object arguments.
 * SplitOutsideBraces drives the splitting: AreAllSegmentsMarkers walks its segments through
 * IsMarker, and SplitLastSegment uses that check to refuse a trailing part made only of markers.
 * Character classification is layered, with IsNameChar extending IsNameStartChar and both built on
 * IsInRange. Most members cast their object arguments to a concrete type, so a wrong type throws
 * InvalidCastException at the cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Collections;

namespace PriceInfoMaintenance
{
    internal static partial class TextHelper
    {

        #region 辅助方法

        /// <summary>
        /// Trims first, then needs a leading '{' and a first '}' that is not the last character, so
        /// something must follow the closing brace: "{a}b" gives close 2, below 3, and returns
        /// true, while "{a}" gives close 2, not below 2, and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasBracedPrefix(object text)
        {
            string value = ((string)text).Trim();
            if (value.Length < 3) return false;
            if (value[0] != '{') return false;
            // The search starts at 1 so the opening brace is skipped; only the first '}' counts,
            // even if braces nest.
            int close = value.IndexOf('}', 1);
            if (close == -1) return false;
            return close < value.Length - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNameStartChar(char c)
        {
            return c == '_'
                || IsInRange(c, 'A', 'Z')
                || IsInRange(c, 'a', 'z')
                || IsInRange(c, '\u00C0', '\u00D6')
                || IsInRange(c, '\u00D8', '\u00F6')
                || IsInRange(c, '\u00F8', '\u02FF')
                || IsInRange(c, '\u0370', '\u037D')
                || IsInRange(c, '\u037F', '\u1FFF')
                || IsInRange(c, '\u200C', '\u200D')
                || IsInRange(c, '\u2070', '\u218F')
                || IsInRange(c, '\u2C00', '\u2FEF')
                || IsInRange(c, '\u3001', '\uD7FF')
                || IsInRange(c, '\uF900', '\uFDCF')
                || IsInRange(c, '\uFDF0', '\uFFFD');
        }

        /// <summary>
        /// Accepts everything IsNameStartChar does plus hyphen, dot, ASCII digits, middle dot and
        /// two further ranges, for positions after the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNameChar(char c)
        {
            return IsNameStartChar(c)
                || c == '-'
                || c == '.'
                || IsInRange(c, '0', '9')
                || c == '\u00B7'
                || IsInRange(c, '\u0300', '\u036F')
                || IsInRange(c, '\u203F', '\u2040');
        }

        /// <summary>
        /// Both bounds are inclusive, since !(c &gt; b) is c &lt;= b: IsInRange('Z', 'A', 'Z') is
        /// true, and when a is greater than b nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsInRange(char c, char a, char b)
        {
            return a <= c && !(c > b);
        }

        /// <summary>
        /// Without '#' the whole string comes back untrimmed as first and second is empty;
        /// otherwise it splits at the first '#' and trims both sides, so "a # b#c" gives "a" and
        /// "b#c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SplitAtHash(object text, out string first, out string second)
        {
            string value = (string)text;
            int index = value.IndexOf('#');
            if (index < 0)
            {
                first = value;
                second = "";
                return;
            }
            // A '#' at either end gives "" directly for that side, the same as trimming the empty
            // slice would.
            first = index == 0 ? "" : value.Substring(0, index).Trim();
            second = index == value.Length - 1 ? "" : value.Substring(index + 1).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatPair(object first, object second)
        {
            return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(60738), first, second);
        }

        /// <summary>
        /// Splits at the last '/', ignoring braces, so "x{a/b}" splits inside them. Returns false,
        /// with first holding the whole text and second null, when the tail's brace-aware segments
        /// are all markers; "p/q" yields "p", "q" and true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SplitLastSegment(object text, out string first, out string second)
        {
            first = (string)text;
            second = null;
            string value = (string)text;
            int index = value.LastIndexOf('/');
            if (index >= 0)
            {
                string head = value.Substring(0, index);
                string tail = value.Substring(index + 1);
                if (AreAllSegmentsMarkers(tail)) return false;
                first = head;
                second = tail;
                return true;
            }
            // With no slash the whole text is the tail, and first becomes the same text that
            // IsMarker tests against first.
            if (AreAllSegmentsMarkers(text)) return false;
            second = value;
            first = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(36604);
            return true;
        }

        /// <summary>
        /// Stops with false at the first non-marker segment; EnumerateSegments yields at least one
        /// segment for any string, and "//" yields two empty ones, each tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AreAllSegmentsMarkers(object text)
        {
            foreach (string segment in SplitOutsideBraces(text))
            {
                if (!IsMarker(segment)) return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMarker(object text)
        {
            string value = (string)text;
            return value == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(36604)
                || value == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(60756);
        }

        /// <summary>
        /// Casts to Array for the length and to int[] for each item, so another array type throws
        /// at the first element; an empty array returns "". The separator goes before every item
        /// but the first: {1, 2, 3} yields 1, separator, 2, separator, 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JoinNumbers(object values)
        {
            StringBuilder result = new StringBuilder();
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                if (index != 0)
                {
                    result.Append(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816));
                }
                result.Append(((int[])values)[index]);
            }
            return result.ToString();
        }

        /// <summary>
        /// The cast runs at call time, but EnumerateSegments is an iterator, so its body runs only
        /// when the result is enumerated, and each enumeration scans again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<string> SplitOutsideBraces(this object text)
        {
            return EnumerateSegments((string)text);
        }

        /// <summary>
        /// A string of length 0 or 1 is yielded unchanged, so "/" comes back as "/" instead of two
        /// empty parts.
        /// </summary>
        private static IEnumerable<string> EnumerateSegments(string value)
        {
            if (value.Length <= 1)
            {
                yield return value;
                yield break;
            }
            // depth counts open braces and only a '/' at depth zero splits: "a{b/c}/d" yields
            // "a{b/c}" and "d". A stray '}' takes depth below zero, and no slash splits until it
            // climbs back.
            int depth = 0;
            int start = 0;
            for (int index = 0; index < value.Length; index++)
            {
                char c = value[index];
                if (c == '{')
                {
                    depth++;
                }
                else if (c == '}')
                {
                    depth--;
                }
                else if (c == '/' && depth == 0)
                {
                    yield return value.Substring(start, index - start);
                    start = index + 1;
                }
            }
            // The rest is yielded only if non-empty, so "ab/" yields just "ab", while a leading
            // slash still yields an empty first segment.
            if (start <= value.Length - 1)
            {
                yield return value.Substring(start);
            }
        }

        /// <summary>
        /// Unparsable text gives DateTime.MinValue. Text without an offset gets the host's local
        /// offset from TryParse, so the branch depends on the host time zone. A zero offset returns
        /// UtcDateTime with Kind Utc; any other keeps the written clock time with Kind Unspecified,
        /// so text ending in +08:00 keeps its hours and loses the offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ParseDateTime(object value, object format)
        {
            DateTimeOffset dateTimeOffset;
            if (!DateTimeOffset.TryParse((string)value, out dateTimeOffset))
            {
                return DateTime.MinValue;
            }
            if (dateTimeOffset.Offset == TimeSpan.Zero)
            {
                return dateTimeOffset.UtcDateTime;
            }
            return dateTimeOffset.DateTime;
        }

        #endregion

        #region 方法体代理
        /// <summary>
        /// Each wrapper below casts its arguments and forwards to one framework call or to a helper
        /// above, so a mistyped argument throws here rather than in the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object a, RuntimeFieldHandle b)
        {
            // The array's element type and length must fit the static data the field handle refers
            // to.
            RuntimeHelpers.InitializeArray((Array)a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimChars(object a, object b)
        {
            return ((string)a).Trim((char[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object a, char b, char c)
        {
            return ((string)a).Replace(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object a)
        {
            return ((string)a).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(object a)
        {
            // Returns the lazy sequence from SplitOutsideBraces as object; callers cast it to
            // IEnumerable<string> to walk it.
            return SplitOutsideBraces(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object a, object b)
        {
            // StringBuilder.Append returns the same builder, as do Remove and the other Append
            // overloads used below, so results can be chained.
            return ((StringBuilder)a).Append((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object a)
        {
            return ((IEnumerator)a).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveRange(object a, int b, int c)
        {
            // Throws ArgumentOutOfRangeException when the span from b of length c runs past the
            // builder's end.
            return ((StringBuilder)a).Remove(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object a)
        {
            return ((string)a).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char CharAt(object a, int b)
        {
            return ((string)a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfFrom(object a, char b, int c)
        {
            return ((string)a).IndexOf(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckMarker(object a)
        {
            return IsMarker(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckBracedPrefix(object a)
        {
            return HasBracedPrefix(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object a, char b)
        {
            return ((string)a).IndexOf(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object a, int b)
        {
            return ((string)a).Substring(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object a, int b, int c)
        {
            return ((string)a).Substring(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckNameStartChar(char a)
        {
            return IsNameStartChar(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendChar(object a, char b)
        {
            return ((StringBuilder)a).Append(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckNameChar(char a)
        {
            return IsNameChar(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckInRange(char a, char b, char c)
        {
            return IsInRange(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object a, object b, object c)
        {
            return string.Format((string)a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object a, char b)
        {
            return ((string)a).LastIndexOf(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckAllSegmentsMarkers(object a)
        {
            return AreAllSegmentsMarkers(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object a, object b)
        {
            // Compares by value; two nulls are equal, and null never equals "".
            return (string)a == (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNumber(object a, int b)
        {
            return ((StringBuilder)a).Append(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object a, object b, StringSplitOptions c)
        {
            // Splits on any char in b; StringSplitOptions.RemoveEmptyEntries drops empty pieces.
            return ((string)a).Split((char[])b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToIntArray(object a)
        {
            // List.ToArray copies, so later changes to the list do not reach the array.
            return ((List<int>)a).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OffsetsEqual(TimeSpan a, TimeSpan b)
        {
            return a == b;
        }


        #endregion

    }
}
