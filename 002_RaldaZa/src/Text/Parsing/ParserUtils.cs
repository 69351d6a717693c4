/*
 * Static string helpers for a parser: they test for a leading brace block, split text at a hash,
 * split paths on slashes outside braces, separate a path's last segment from its parent, join
 * integers and parse date-times. TryParseLocator calls AreAllValid, which walks SplitSegments and
 * tests each piece with IsReservedWord. Most public methods cast their object argument to string
 * or int[], so an argument of another type throws InvalidCastException.
 */
using Text.Parsing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
namespace Text.Parsing
{
    internal static class ParserUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasBraceBlock(object value)
        {
            // Trimming comes before the length check, so surrounding whitespace never counts
            // toward the three-character minimum.
            string text = ((string)value).Trim();
            if (text.Length < 3)
            {
                return false;
            }
            if (text[0] != '{')
            {
                return false;
            }
            // The search starts at 1 and finds the first closing brace; nested braces are not
            // matched.
            int closeIndex = text.IndexOf('}', 1);
            if (closeIndex == -1)
            {
                return false;
            }
            // At least one character must follow that brace: "{a}b" gives 2 < 3, true; "{ab}"
            // gives 3 < 3, false.
            return closeIndex < text.Length - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNameStartChar(char ch)
        {
            // Accepts underscore, ASCII letters and the listed UTF-16 ranges; digits, hyphen and
            // colon are not accepted as a first character.
            return ch == '_'
                || IsInRange(ch, 'A', 'Z')
                || IsInRange(ch, 'a', 'z')
                || IsInRange(ch, '\u00C0', '\u00D6')
                || IsInRange(ch, '\u00D8', '\u00F6')
                || IsInRange(ch, '\u00F8', '\u02FF')
                || IsInRange(ch, '\u0370', '\u037D')
                || IsInRange(ch, '\u037F', '\u1FFF')
                || IsInRange(ch, '\u200C', '\u200D')
                || IsInRange(ch, '\u2070', '\u218F')
                || IsInRange(ch, '\u2C00', '\u2FEF')
                || IsInRange(ch, '\u3001', '\uD7FF')
                || IsInRange(ch, '\uF900', '\uFDCF')
                || IsInRange(ch, '\uFDF0', '\uFFFD');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNamePartChar(char ch)
        {
            // Any start character also qualifies here, plus hyphen, dot, digits, middle dot,
            // combining marks U+0300 to U+036F and U+203F to U+2040.
            return IsNameStartChar(ch)
                || ch == '-'
                || ch == '.'
                || IsInRange(ch, '0', '9')
                || ch == '\u00B7'
                || IsInRange(ch, '\u0300', '\u036F')
                || IsInRange(ch, '\u203F', '\u2040');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsInRange(char ch, char low, char high)
        {
            // Both bounds are inclusive, so IsInRange('Z', 'A', 'Z') is true.
            if (ch < low)
            {
                return false;
            }
            if (ch > high)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SplitAtHash(object value, out string before, out string after)
        {
            string text = (string)value;
            // Only the first '#' splits; later ones stay in the after part.
            int index = text.IndexOf('#');
            if (index < 0)
            {
                // With no hash the text is returned untrimmed, unlike the split case, where "a #
                // b" gives "a" and "b".
                before = text;
                after = "";
                return;
            }
            if (index == 0)
            {
                before = "";
            }
            else
            {
                before = text.Substring(0, index).Trim();
            }
            // A trailing hash yields an empty after part rather than calling Substring past the
            // end.
            if (index == text.Length - 1)
            {
                after = "";
            }
            else
            {
                after = text.Substring(index + 1).Trim();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatMessage(object first, object second)
        {
            // The format string comes from StringLookup, with first and second as its arguments.
            return string.Format(StringLookup.jqHaF7P1wga(60738), first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryParseLocator(object value, out string parent, out string name)
        {
            string text = (string)value;
            parent = text;
            name = null;
            // LastIndexOf ignores braces, so a slash inside {...} can still split here, unlike in
            // SplitSegments.
            int index = text.LastIndexOf('/');
            if (index < 0)
            {
                // Fails when every segment of the whole text is reserved; otherwise the text
                // becomes the name and parent is set to a lookup value.
                if (AreAllValid(text))
                {
                    return false;
                }
                name = text;
                parent = StringLookup.jqHaF7P1wga(36604);
                return true;
            }
            string head = text.Substring(0, index);
            string tail = text.Substring(index + 1);
            // For "a/b", parent becomes "a" and name "b" unless "b" consists only of reserved
            // segments.
            if (AreAllValid(tail))
            {
                return false;
            }
            parent = head;
            name = tail;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AreAllValid(object value)
        {
            // Returns false at the first non-reserved segment; an empty sequence gives true.
            foreach (string segment in SplitSegments(value))
            {
                if (!IsReservedWord(segment))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReservedWord(object value)
        {
            string text = (string)value;
            return text == StringLookup.jqHaF7P1wga(36604) || text == StringLookup.jqHaF7P1wga(60756);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JoinIntArray(object values)
        {
            int[] array = (int[])values;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                if (i != 0)
                {
                    // The separator from StringLookup goes only between elements, so an empty
                    // array yields an empty string.
                    builder.Append(StringLookup.jqHaF7P1wga(2816));
                }
                builder.Append(array[i]);
            }
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<string> SplitSegments(this object value)
        {
            string text = (string)value;
            // Strings of length 0 or 1, even "/", are yielded whole without scanning.
            if (text.Length <= 1)
            {
                yield return text;
                yield break;
            }
            int depth = 0;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                // The depth counter keeps slashes inside braces from splitting: "a/{b/c}/d" yields
                // "a", "{b/c}", "d".
                if (ch == '{')
                {
                    depth++;
                }
                else if (ch == '}')
                {
                    depth--;
                }
                else if (ch == '/' && depth == 0)
                {
                    // A leading slash or two adjacent slashes yield empty segments.
                    yield return text.Substring(start, i - start);
                    start = i + 1;
                }
            }
            // A trailing slash adds no final empty segment, since start then equals the length.
            if (start <= text.Length - 1)
            {
                yield return text.Substring(start);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ParseDateTime(object text, object unused)
        {
            DateTimeOffset result;
            // Text that cannot be parsed yields DateTime.MinValue.
            if (!DateTimeOffset.TryParse((string)text, out result))
            {
                return DateTime.MinValue;
            }
            // A zero offset returns a DateTime of kind Utc; any other offset returns the local
            // clock time with kind Unspecified, dropping the offset.
            if (result.Offset == TimeSpan.Zero)
            {
                return result.UtcDateTime;
            }
            return result.DateTime;
        }
    }
}
