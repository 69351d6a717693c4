/*
 * Provides helpers for ration codes: two lookup helpers built on first access from the current
 * province's config files, code normalisation, and range tests. BmInRange(bh, rangeStr) splits a
 * comma list into items. Each item is either an exact code or a "start~end" pair, and pairs go to
 * BmInRange(bh, start, end). That overload compares numerically when all three values parse as
 * long. Otherwise it zero-pads each hyphen-separated segment through ParseAreaBm and GetWordValue,
 * so that string order matches numeric order.
 */
using RaldaZa.QD2013.QDCommon;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.Model
{
    public static class DeBmUtils
    {
        static DeBhMatchHelper bmHelper;
        /// <summary>
        /// 不带地域编码的册号，章节号，编码码配置作为默认值
        /// </summary>
        public static DeBhMatchHelper BmHelper
        {
            get
            {
                // The ?? assignment builds the helper on the first read and returns the same
                // instance on every later read.
                return bmHelper ?? (bmHelper = new DeBhMatchHelper(QdPath.GetCurProvinceConfigFile("定额匹配.cfg")));
            }
        }


        static DeBmCodeHelper _debm05To17BmHelper;
        /// <summary>
        /// 带地域编码
        /// </summary>
        public static DeBmCodeHelper debm05To17BmHelper
        {
            get
            {
                // Unlike BmHelper, this helper reads the "con" config file, and GetDeInfo goes
                // through it.
                return _debm05To17BmHelper ?? (_debm05To17BmHelper = new DeBmCodeHelper(QdPath.GetCurProvinceConfigFile("定额匹配con.cfg")));
            }
        }

        /// <summary>
        /// 由定额编号获取定额地域号
        /// </summary>
        /// <param name="debh"></param>
        /// <returns></returns>
        public static string GetDeBhByDz(string debh)
        {
            string bh;
            // Null or empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(debh)) return "";

            bh = Regex.Replace(debh, @"[a-zA-Z]{2}([8]{1})", @"$18");
            // If the replacement produces an empty string, the original code is returned.
            if (string.IsNullOrEmpty(bh)) bh = debh;

            return bh;
        }

        public static string GetRationByBh(string debh)
        {
            // The ration currently set in AppSetting.CurRation is the fallback when the code does
            // not settle it.
            return GetRationByBh(debh, AppSetting.CurRation);
        }

        public static string GetRationByBh(string debh, string defRation)
        {
            return BmHelper.GetRationByBh(debh, defRation);
        }

        public static string GetSpecialtyByBh(string debh, string defSpecialty)
        {
            return BmHelper.GetRationByBh(debh, defSpecialty);
        }

        /// <summary>
        /// 检查格式是否正确，是否进行了分割
        /// 返回是否格式正确
        /// </summary>
        private static bool CheckFormat(object str, ref string first, ref string second, char spc = ',')
        {
            string[] arr = null;

            // The object is cast to string, so a non-string argument throws instead of returning
            // false.
            if (string.IsNullOrEmpty((string)str)) return false;
            else arr = ((string)str).Split(spc);

            if (arr.Length > 0)
                first = arr[0];

            // With no separator only first is set and second keeps the caller's value; for "a,b,c"
            // first is "a", second is "b" and "c" is ignored.
            if (arr.Length > 1)
                second = arr[1];

            return true;
        }

        /// <summary>
        /// 检查bm是否在startBh到endBh的范围内
        /// </summary>
        public static bool BmInRange(string bh, string startBh, string endBh)
        {
            bool result = false;

            // bh不能为空
            if (string.IsNullOrEmpty(bh)) return false;

            // 开始与结束相同时直接比较
            if (!string.IsNullOrEmpty(startBh) && !string.IsNullOrEmpty(endBh) && startBh == endBh && bh == startBh)
                return true;

            // 如果是纯数字，直接进行比较
            long latnum;
            long largenum;
            long num;
            // The numeric path needs all three values to parse; for "105" with "100" and "200" it
            // returns true, and anything non-numeric falls through to the hyphen rules.
            if (long.TryParse(bh, out num))
                if (long.TryParse(startBh, out latnum))
                    if (long.TryParse(endBh, out largenum))
                        return (num >= latnum && num <= largenum);

            if (string.IsNullOrEmpty(startBh) || string.IsNullOrEmpty(endBh)) return result;

            // Codes that are not numeric and lack a hyphen in any of the three values are never in
            // range.
            if (bh.Contains("-") && startBh.Contains("-") && endBh.Contains("-"))
            {
                string sbhf = ParseAreaBm(startBh, 1);
                string ebhf = ParseAreaBm(endBh, 1);
                string bhf = ParseAreaBm(bh, 1);

                // Padding makes "2-10" compare above "2-9": they become "000002-000010" and
                // "000002-000009", whereas the raw strings would order the other way.
                if (bhf.CompareTo(sbhf) < 0) return false;
                if (bhf.CompareTo(ebhf) > 0) return false;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 将按'-'分隔的编码逐段转换后重新拼接
        /// </summary>
        static string ParseAreaBm(object bm, int level)
        {
            string x = (string)bm;
            // Only level 1 is transformed; any other level returns the input unchanged.
            if (level != 1) return x;
            try
            {
                x = "";
                string[] arr = ((string)bm).Split(new char[] { '-' });
                for (int i = 0; i < arr.Length; i++)
                {
                    string aa = GetWordValue(arr[i]);

                    if (string.IsNullOrEmpty(x))
                        x = aa;
                    else
                        x = string.Concat(x, "-", aa);
                }
            }
            catch
            {
                // Any failure while converting segments falls back to the unconverted code.
                x = (string)bm;
            }
            return x;
        }

        /// <summary>
        /// 将编码转换为可比较的补位字符串
        /// </summary>
        private static string GetWordValue(object bm)
        {
            if (string.IsNullOrEmpty((string)bm))
                return "";

            Regex reg = new Regex(@"(\d+)\-(\d+)");
            // A plain segment is left-padded to six characters, so "7" becomes "000007".
            if (!reg.IsMatch((string)bm))
                return ((string)bm).PadLeft(6, '0');

            Match match = reg.Match((string)bm);
            string m = match.Groups["1"].Value;
            string n = match.Groups["2"].Value;

            // For "12-3" the result is "12" followed by "3" padded to four, giving "120003", which
            // keeps the total width at six.
            return m + n.PadLeft(6 - m.Length, '0');
        }

        /// <summary>
        /// 获取8位定额编码
        /// </summary>
        /// <param name="bh">原始定额编码</param>
        /// <returns></returns>
        public static string GetDeBh(string bh)
        {
            if (string.IsNullOrEmpty(bh))
                return string.Empty;
            // Codes are forced to exactly eight characters: "123456789" becomes "12345678" and
            // "0101" becomes "01010000".
            if (bh.Length >= 8)
                return bh.Substring(0, 8);
            return bh.PadRight(8, '0');
        }

        /// <summary>
        /// 检查bm是否在rangeStr范围内，此范围支持多种范围和并列序列
        /// </summary>
        /// <param name="bh">bm编码</param>
        /// <param name="rangeStr">格式为 2-2~3-3,2-4,2-5</param>
        /// <returns>返回是否在bm范围内</returns>
        public static bool BmInRange(string bh, string rangeStr)
        {
            bool result = false;

            if (string.IsNullOrEmpty(bh)) return false;

            if (string.IsNullOrEmpty(rangeStr)) return false;

            // A range string that equals the code counts as a match even if it contains "~" or
            // ",".
            if (bh == rangeStr) return true;

            // 含有~的为连续区间，否则为单个编码
            Func<string, bool> func = delegate (string s)
            {
                string[] arr;
                if (s.Contains("~"))
                    arr = s.Split('~');
                else
                    return bh == s;

                // An item with more than one "~", such as "1~2~3", never matches.
                if (arr.Length == 2)
                    return DeBmUtils.BmInRange(bh, arr[0], arr[1]);
                else
                    return false;
            };

            // 将范围按,分开，逐个判断
            if (rangeStr.Contains(","))
            {
                // Any stops at the first matching item, so for bh "2-5" and "2-2~2-3,2-5" the
                // second item decides. Items are not trimmed, so " 2-5" would not match.
                if (Enumerable.Any<string>(rangeStr.Split(new char[] { ',' }), func))
                    return true;
            }
            else
                result = func(rangeStr);

            return result;
        }

        /// <summary>
        /// 由定额编码获取定额信息
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static DeInfo GetDeInfo(string bm)
        {
            // The lookup goes through the area-coded helper rather than BmHelper.
            return debm05To17BmHelper.GetDeInfo(bm);
        }

        /// <summary>
        /// 通过字符进行判断
        /// </summary>
        /// <remarks>
        /// 简洁版<paramref name="bh"/>必须大于等于等于<paramref name="BeginBh"/>，<paramref name="bh" />必须小于等于<paramref name="EndBh"/>
        /// </remarks>
        /// <param name="bh"></param>
        /// <param name="BeginBh"></param>
        /// <param name="EndBh"></param>
        /// <returns></returns>
        public static bool OrderBmInRange(string bh, string BeginBh, string EndBh)
        {
            if (string.IsNullOrEmpty(bh)) return false;
            else
            {
                // This is a raw culture-sensitive string comparison with no padding, so "2-10"
                // sorts before "2-9". A null BeginBh sorts below any code and passes, while a null
                // EndBh makes every non-empty code fail.
                if (string.Compare(bh, BeginBh) < 0)
                    return false;
                else if (string.Compare(bh, EndBh) > 0)
                    return false;
            }
            return true;
        }
    }
}
