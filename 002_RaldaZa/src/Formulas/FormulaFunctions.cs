/*
 * Provides text functions for a CalcEngine formula engine. RegisterFunctions adds nineteen
 * handlers, each under a name fetched from Resources.StringTable, with either a fixed argument
 * count or a minimum–maximum range. Each handler gets the argument expressions and converts them
 * by explicit casts to string or double, so value conversion is left to the Expression type.
 * Positions read from formulas and returned to them are 1-based, while .NET string methods are
 * 0-based, so the handlers subtract or add 1.
 */
namespace Formulas
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.CompilerServices;
    internal static class FormulaFunctions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterFunctions(object engine)
        {
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45394), 1, new CalcEngine.CalcEngineFunction(Char));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45406), 1, new CalcEngine.CalcEngineFunction(Code));
            // An upper bound of int.MaxValue lets Concatenate take any number of arguments, from
            // one up.
            RegisterWithRange(engine, Resources.StringTable.Marsbs3Rmfa(45418), 1, int.MaxValue, new CalcEngine.CalcEngineFunction(Concatenate));
            RegisterWithRange(engine, Resources.StringTable.Marsbs3Rmfa(45444), 2, 3, new CalcEngine.CalcEngineFunction(Find));
            RegisterWithRange(engine, Resources.StringTable.Marsbs3Rmfa(45456), 1, 2, new CalcEngine.CalcEngineFunction(Left));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45468), 1, new CalcEngine.CalcEngineFunction(Len));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45478), 1, new CalcEngine.CalcEngineFunction(Lower));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45492), 3, new CalcEngine.CalcEngineFunction(Mid));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45502), 1, new CalcEngine.CalcEngineFunction(Proper));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45518), 4, new CalcEngine.CalcEngineFunction(Replace));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45536), 2, new CalcEngine.CalcEngineFunction(Rept));
            RegisterWithRange(engine, Resources.StringTable.Marsbs3Rmfa(45548), 1, 2, new CalcEngine.CalcEngineFunction(Right));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45562), 2, new CalcEngine.CalcEngineFunction(Search));
            RegisterWithRange(engine, Resources.StringTable.Marsbs3Rmfa(45578), 3, 4, new CalcEngine.CalcEngineFunction(Substitute));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45602), 1, new CalcEngine.CalcEngineFunction(T));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45608), 2, new CalcEngine.CalcEngineFunction(Text));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45620), 1, new CalcEngine.CalcEngineFunction(Trim));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45632), 1, new CalcEngine.CalcEngineFunction(Upper));
            RegisterWithCount(engine, Resources.StringTable.Marsbs3Rmfa(45646), 1, new CalcEngine.CalcEngineFunction(Value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Char(List<CalcEngine.Expression> parms)
        {
            // The number is truncated to int before it becomes a char, so 65.9 gives 65, which is
            // "A".
            return ((char)(int)(double)parms[0]).ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Code(List<CalcEngine.Expression> parms)
        {
            // Returns the UTF-16 code of the first character only, and an empty string throws
            // IndexOutOfRangeException.
            return (int)((string)parms[0])[0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Concatenate(List<CalcEngine.Expression> parms)
        {
            StringBuilder builder = new StringBuilder();
            // Each argument is cast to string and appended in the order given.
            foreach (CalcEngine.Expression item in parms)
                builder.Append((string)item);
            return builder.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Find(List<CalcEngine.Expression> parms)
        {
            // Find matches case-sensitively; Search shares FindPosition but ignores case.
            return FindPosition(parms, StringComparison.Ordinal);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindPosition(List<CalcEngine.Expression> parms, StringComparison comparison)
        {
            string find = (string)parms[0];
            string text = (string)parms[1];
            int start = 0;
            // The optional third argument is a 1-based start, so 1 becomes 0. A start beyond the
            // text length makes IndexOf throw.
            if (parms.Count > 2)
                start = (int)(double)parms[2] - 1;

            int index = text.IndexOf(find, start, comparison);
            // A miss returns -1 as it is, not 0. A hit is turned into a 1-based position, so
            // finding "cd" in "abcd" gives 2 + 1 = 3.
            if (index <= -1)
                return index;

            return index + 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Left(List<CalcEngine.Expression> parms)
        {
            // With no count argument Left returns one character. A count longer than the text
            // makes Substring throw.
            int count = 1;
            if (parms.Count > 1)
                count = (int)(double)parms[1];

            return ((string)parms[0]).Substring(0, count);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Len(List<CalcEngine.Expression> parms)
        {
            return ((string)parms[0]).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Lower(List<CalcEngine.Expression> parms)
        {
            return ((string)parms[0]).ToLower();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Mid(List<CalcEngine.Expression> parms)
        {
            // Mid("abcdef", 2, 3) becomes Substring(1, 3), which gives "bcd".
            return ((string)parms[0]).Substring((int)(double)parms[1] - 1, (int)(double)parms[2]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Proper(List<CalcEngine.Expression> parms)
        {
            string text = (string)parms[0];
            // Only the first character of the whole string is upper-cased and the rest is
            // lower-cased, so "hELLO wORLD" gives "Hello world". An empty string throws on
            // Substring(0, 1).
            return text.Substring(0, 1).ToUpper() + text.Substring(1).ToLower();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Replace(List<CalcEngine.Expression> parms)
        {
            string text = (string)parms[0];
            // Replace("abcdef", 2, 3, "X") gives start 1, then "a" + "X" + "ef", which is "aXef".
            int start = (int)(double)parms[1] - 1;
            int length = (int)(double)parms[2];
            string replacement = (string)parms[3];
            StringBuilder builder = new StringBuilder();
            builder.Append(text.Substring(0, start));
            builder.Append(replacement);
            builder.Append(text.Substring(start + length));
            return builder.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Rept(List<CalcEngine.Expression> parms)
        {
            StringBuilder builder = new StringBuilder();
            string text = (string)parms[0];
            // The count is converted again on each pass of the loop. A count of zero or below
            // gives an empty string.
            for (int i = 0; i < (int)(double)parms[1]; i++)
                builder.Append(text);

            return builder.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Right(List<CalcEngine.Expression> parms)
        {
            int count = 1;
            if (parms.Count > 1)
                count = (int)(double)parms[1];

            string text = (string)parms[0];
            // Right("abcdef", 2) becomes Substring(6 - 2), which gives "ef".
            return text.Substring(text.Length - count);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Search(List<CalcEngine.Expression> parms)
        {
            return FindPosition(parms, StringComparison.OrdinalIgnoreCase);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Substitute(List<CalcEngine.Expression> parms)
        {
            string text = (string)parms[0];
            string oldText = (string)parms[1];
            string newText = (string)parms[2];

            // Without an instance argument every occurrence is replaced.
            if (parms.Count == 3)
                return text.Replace(oldText, newText);

            int instance = (int)(double)parms[3];
            // An instance below 1 throws, with the message taken from the string table.
            if (instance < 1)
                throw new Exception(Resources.StringTable.Marsbs3Rmfa(45660));

            int index = text.IndexOf(oldText);
            // Each step searches from one past the last match, so overlapping matches count. In
            // "aaa" with "aa" and instance 2, the matches are at 0 and then at 1. Both IndexOf
            // calls use the current culture.
            for (; index > -1 && instance > 1; instance--)
                index = text.IndexOf(oldText, index + 1);

            // If the text has fewer occurrences than the instance asks for, it comes back
            // unchanged.
            if (index <= -1)
                return text;

            return text.Substring(0, index) + newText + text.Substring(index + oldText.Length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object T(List<CalcEngine.Expression> parms)
        {
            // T is just the argument cast to string.
            return (string)parms[0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Text(List<CalcEngine.Expression> parms)
        {
            // Formats the number with a .NET format string in the current culture, so 3.14159 with
            // "0.00" gives "3.14" with that culture's decimal separator.
            return ((double)parms[0]).ToString((string)parms[1], System.Globalization.CultureInfo.CurrentCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Trim(List<CalcEngine.Expression> parms)
        {
            // Only leading and trailing whitespace is removed; runs of spaces inside the text
            // stay.
            return ((string)parms[0]).Trim();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Upper(List<CalcEngine.Expression> parms)
        {
            return ((string)parms[0]).ToUpper();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Value(List<CalcEngine.Expression> parms)
        {
            // NumberStyles.Any with the invariant culture accepts thousands separators and signs,
            // so "1,234.5" gives 1234.5. Text that cannot be parsed throws FormatException.
            return double.Parse((string)parms[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Casts the engine and the delegate back from object and registers a fixed argument count.
        /// An argument of the wrong type fails here with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RegisterWithCount(object engine, object name, int parmCount, object function) { ((CalcEngine.CalcEngine)engine).RegisterFunction((string)name, parmCount, (CalcEngine.CalcEngineFunction)function); }
        /// <summary>
        /// Registers the handler with an allowed argument range from parmMin to parmMax instead of
        /// a single count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void RegisterWithRange(object engine, object name, int parmMin, int parmMax, object function) { ((CalcEngine.CalcEngine)engine).RegisterFunction((string)name, parmMin, parmMax, (CalcEngine.CalcEngineFunction)function); }
    }
}
