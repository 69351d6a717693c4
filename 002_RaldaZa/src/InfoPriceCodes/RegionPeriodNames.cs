using System.Runtime.CompilerServices;
using RaldaZa.QD2013.QDCommon;

namespace InfoPriceCodes
{
    internal partial class RegionPeriodNames
    {
#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegionPeriodNames()
        {
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
            ljMeF38SScGvHREmqXMd(this);
        }
#endif

        private static string Text(int id)
        {
            return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(id);
        }

        /// <summary>
        /// Rows are scanned in order and the first row whose key text equals the code wins. A code
        /// matching no row gives an empty text, so callers that append this result leave their
        /// prefix unchanged.
        /// </summary>
        private static string Lookup(string code, int[,] table)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                if (code == Text(table[i, 0]))
                    return Text(table[i, 1]);
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRegionName(object a)
        {
            // When the current province setting equals this text, every code yields an empty name,
            // before the code itself is even checked.
            if ((string)AppSetting.CurProvince == Text(162430))
                return "";
            // A null argument passes the cast and is caught below. A non-string argument throws
            // InvalidCastException here.
            string code = (string)a;
            if (string.IsNullOrEmpty(code))
                return "";
            // Only exactly four characters are accepted. The first two select the province and the
            // last two select the city.
            if (code.Length != 4)
                return "";
            string name = "";
            string provinceCode = code.Substring(0, 2);
            string cityCode = code.Substring(2, 2);
            // This branch alone returns just the city lookup with no province text in front, so an
            // unknown city here gives an empty name.
            if (provinceCode == Text(9370))
            {
                name = Lookup(cityCode, new int[,] { { 162440, 162512 }, { 162448, 162540 }, { 162456, 162568 }, { 162464, 162596 }, { 162472, 162624 }, { 162480, 162652 }, { 162488, 162680 }, { 162496, 162708 }, { 162504, 162736 }, { 8660, 162764 } });
            }
            else if (provinceCode == Text(162440))
            {
                // The province text is set first, so an unknown city still returns the province
                // name alone.
                name = Text(162792);
                name = name + Lookup(cityCode, new int[,] { { 162448, 162812 }, { 162456, 162824 }, { 162464, 162836 }, { 162472, 162848 }, { 162480, 162860 }, { 162488, 162872 }, { 162496, 162884 }, { 162504, 162896 }, { 8660, 162908 } });
            }
            else if (provinceCode == Text(162448))
            {
                name = Text(162920);
                name = name + Lookup(cityCode, new int[,] { { 162448, 162940 }, { 162456, 162952 }, { 162464, 162964 }, { 162472, 162976 } });
            }
            else if (provinceCode == Text(162456))
            {
                name = Text(162988);
                name = name + Lookup(cityCode, new int[,] { { 162448, 163008 }, { 162456, 163020 }, { 162464, 163032 }, { 162472, 163044 }, { 162480, 163056 }, { 162488, 163068 }, { 162496, 163080 }, { 162504, 163092 }, { 8660, 163104 } });
            }
            else if (provinceCode == Text(162464))
            {
                name = Text(163116);
                name = name + Lookup(cityCode, new int[,] { { 162448, 163136 }, { 162456, 163148 }, { 162464, 163162 }, { 162472, 163176 }, { 162480, 163188 } });
            }
            else if (provinceCode == Text(162472))
            {
                name = Text(163202);
                name = name + Lookup(cityCode, new int[,] { { 162448, 163262 }, { 162456, 163276 }, { 162464, 163290 }, { 162472, 163304 }, { 162480, 163318 }, { 162488, 163330 }, { 162496, 163342 }, { 162504, 163354 }, { 8660, 163366 }, { 163222, 163378 }, { 163230, 163390 }, { 163238, 163402 }, { 163246, 163420 }, { 163254, 163438 } });
            }
            else if (provinceCode == Text(162480))
            {
                name = Text(163456);
                name = name + Lookup(cityCode, new int[,] { { 162448, 163476 }, { 162456, 163488 }, { 162464, 163500 }, { 162472, 163512 }, { 162480, 163524 }, { 162488, 163536 }, { 162496, 163548 }, { 162504, 163560 }, { 8660, 163572 }, { 163222, 163584 }, { 163230, 163402 } });
            }
            else if (provinceCode == Text(162488))
            {
                name = Text(163602);
                name = name + Lookup(cityCode, new int[,] { { 162440, 163622 }, { 162448, 163634 }, { 162456, 163646 }, { 162464, 163658 }, { 162472, 163670 }, { 162480, 163682 }, { 162488, 163694 } });
            }
            else if (provinceCode == Text(162496))
            {
                name = Text(163706);
                name = name + Lookup(cityCode, new int[,] { { 162448, 163726 }, { 162456, 163738 }, { 162464, 163750 }, { 162472, 163762 }, { 162480, 163774 }, { 162488, 163786 }, { 162496, 163798 }, { 162504, 163810 }, { 8660, 163822 }, { 163222, 163834 } });
            }
            else if (provinceCode == Text(162504))
            {
                name = Text(163846);
                name = name + Lookup(cityCode, new int[,] { { 162440, 163866 }, { 162448, 163880 }, { 162456, 163894 }, { 162464, 163906 }, { 162472, 163920 }, { 162480, 163932 }, { 162488, 163944 }, { 162496, 163956 }, { 162504, 163968 }, { 8660, 163980 } });
            }
            else if (provinceCode == Text(8660))
            {
                // For this province the city part is ignored entirely.
                name = Text(163992);
            }
            // A province code matching no branch leaves the name empty.
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetPeriodName(object a)
        {
            // As above, null is handled by the next check, but a non-string argument throws on the
            // cast.
            string code = (string)a;
            if (string.IsNullOrEmpty(code))
                return "";
            if (code.Length != 6)
                return "";
            // The first two characters are passed to every format unparsed. The last four split
            // into two numbers.
            string prefix = code.Substring(0, 2);
            string period = code.Substring(2, 4);
            // int.Parse throws FormatException on non-digit pairs. A pair such as "-1" parses to a
            // negative value and falls through to the empty result.
            int major = int.Parse(period.Substring(0, 2));
            int minor = int.Parse(period.Substring(2, 2));
            // A major value of zero formats either the prefix alone or the prefix with the minor
            // value. Any nonzero minor is accepted here.
            if (major == 0)
            {
                if (minor != 0)
                    return string.Format(Text(164028), prefix, minor);
                return string.Format(Text(164012), prefix);
            }
            // For majors 1 to 12, a minor of 0 gives the major alone and 1 to 31 adds a day. The
            // day is not checked against the month, so "xx0231" is formatted. Minors 41 to 43
            // select three further formats, and any other minor gives an empty text.
            if (major >= 1 && major <= 12)
            {
                if (minor == 0)
                    return string.Format(Text(164054), prefix, major);
                if (minor >= 1 && minor <= 31)
                    return string.Format(Text(164078), prefix, major, minor);
                if (minor == 41)
                    return string.Format(Text(164110), prefix, major);
                if (minor == 42)
                    return string.Format(Text(164138), prefix, major);
                if (minor == 43)
                    return string.Format(Text(164166), prefix, major);
                return "";
            }
            // Majors 20, 30, 40 and 50 are valid only with minor 00. For example, "xx2000"
            // formats, while "xx2001" returns empty.
            if (major == 20 || major == 30 || major == 40 || major == 50)
            {
                if (minor != 0)
                    return "";
                if (major == 20)
                    return string.Format(Text(164194), prefix);
                if (major == 30)
                    return string.Format(Text(164216), prefix);
                if (major == 40)
                    return string.Format(Text(164238), prefix);
                return string.Format(Text(164260), prefix);
            }
            // Major 60 takes only minor 01 or 02. Any other minor falls through to the empty
            // result.
            if (major == 60)
            {
                if (minor == 1)
                    return string.Format(Text(164282), prefix);
                if (minor == 2)
                    return string.Format(Text(164304), prefix);
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EmptyText1(object a)
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EmptyText2(object a)
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EmptyText3(object a)
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EmptyText4(object a)
        {
            return "";
        }
    }
}
