/*
 * Converts between measurement units using factors that are loaded once from the province's
 * unified-unit XML config. Init reads the unitsConverter pairs and then the unitsAll pairs into a
 * list, storing each pair in both directions. For unitsAll it also copies existing entries onto
 * the paired unit. The list is then flattened into a case-insensitive dictionary keyed "from,to".
 * GetValue passes both unit strings through FormatDw, which also yields an integer multiplier for
 * each, and combines the dictionary factor with those multipliers.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 统一单位换算配置类
    /// </summary>
    public static class UnitConversionConfig
    {
        #region 单位换算配置
        /// <summary>
        /// Working list of directed conversions, rebuilt on every Init run and only read there to
        /// fill the dictionary.
        /// </summary>
        private static List<UnitItem> _liUnitConvertList;

        //优化
        private static Dictionary<string, double> c = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Lookups go through this property so that Init has always run before the map is read.
        /// </summary>
        private static Dictionary<string, double> Dicc
        {
            get
            {
                Init();
                return c;
            }
        }
        /// <summary>
        /// Set only at the end of Init, so a load that throws leaves it false and the next access
        /// rebuilds from scratch.
        /// </summary>
        private static bool isDicInited = false;

        private static void Init()
        {
            if (isDicInited)
                return;
            // Clearing first keeps a retried load from keeping entries left by an earlier failed
            // attempt.
            c.Clear();
            _liUnitConvertList = new List<UnitItem>();
            var element = XElementEx.Load(QdPath.GetCurProvinceConfigFile("pg/Unit/解析统一计量.xml"));
            XElement xelement = element.Element("unitsAll");
            XElement xelement2 = element.Element("unitsConverter");
            if (xelement2 != null)
            {
                foreach (XElement param in xelement2.Elements("comParam"))
                {
                    string dw1 = XElementExtensions.AttribAsString(param, "units1");
                    string dw2 = XElementExtensions.AttribAsString(param, "units2");
                    double num3 = XElementExtensions.AttribAs<double>(param, "cv", 0.0);
                    if (string.IsNullOrEmpty(dw1))
                        continue;
                    if (string.IsNullOrEmpty(dw2))
                        continue;
                    // A zero or missing cv is skipped because the reverse entry needs its
                    // reciprocal.
                    if (DoubleExtensions.IsEqZero(num3))
                        continue;
                    _liUnitConvertList.Add(new UnitItem { Dw1 = dw1, Dw2 = dw2, Value = num3 });
                    // Each pair is stored both ways, e.g. cv 0.001 for m→km gives km→m 1000.
                    _liUnitConvertList.Add(new UnitItem { Dw1 = dw2, Dw2 = dw1, Value = 1.0 / num3 });
                }
            }
            if (xelement != null)
            {
                foreach (XElement param in xelement.Elements("comParam"))
                {
                    string units1 = XElementExtensions.AttribAsString(param, "units1");
                    string units2 = XElementExtensions.AttribAsString(param, "units2");
                    double num3 = XElementExtensions.AttribAs<double>(param, "cv", 0.0);
                    if (string.IsNullOrEmpty(units1) || string.IsNullOrEmpty(units2) || DoubleExtensions.IsEqZero(num3))
                        continue;
                    _liUnitConvertList.Add(new UnitItem { Dw1 = units1, Dw2 = units2, Value = num3 });
                    _liUnitConvertList.Add(new UnitItem { Dw1 = units2, Dw2 = units1, Value = 1.0 / num3 });
                    // FindAll returns a separate list, so adding to _liUnitConvertList inside the
                    // loop is allowed. Matches include entries from unitsConverter and from
                    // earlier unitsAll rows. Each match units2→Z yields units1→Z with that match's
                    // factor unchanged.
                    foreach (var item in _liUnitConvertList.FindAll(x => x.Dw1 == units2 && x.Dw2 != units1))
                    {
                        _liUnitConvertList.Add(new UnitItem
                        {
                            Dw1 = units1,
                            Dw2 = item.Dw2,
                            Value = item.Value
                        });
                    }
                    // Mirrors the loop above: each existing units1→Z entry yields units2→Z with
                    // the same factor.
                    foreach (var item2 in _liUnitConvertList.FindAll(x => x.Dw1 == units1 && x.Dw2 != units2))
                    {
                        _liUnitConvertList.Add(new UnitItem
                        {
                            Dw1 = units2,
                            Dw2 = item2.Dw2,
                            Value = item2.Value
                        });
                    }
                }
            }

            //优化字典
            foreach (var item in _liUnitConvertList)
            {
                // Skipped so the reciprocal below never divides by zero.
                if (DoubleExtensions.IsEqZero(item.Value))
                    continue;
                string key = string.Format("{0},{1}", item.Dw1, item.Dw2);
                // The first entry for a key wins and later duplicates are ignored. The reverse key
                // is filled with the reciprocal only when it is still absent.
                if (!c.ContainsKey(key))
                    c.Add(key, item.Value);
                key = string.Format("{0},{1}", item.Dw2, item.Dw1);
                if (!c.ContainsKey(key))
                    c.Add(key, 1.0 / item.Value);
            }
            isDicInited = true;
        }
        #endregion

        #region 计算方法

        /// <summary>
        /// Returns 1.0 when a unit is empty or no conversion is found, so the bool overload is
        /// needed to tell failure apart.
        /// </summary>
        public static double GetValue(string dw1, string dw2)
        {
            double b = 1.0;
            GetValue(dw1, dw2, out b);
            return b;
        }

        public static bool GetValue(string dw1, string dw2, out double value)
        {
            value = 1.0;
            if (String.IsNullOrEmpty(dw1) || String.IsNullOrEmpty(dw2))
                return false;
            // Identical raw strings succeed with factor 1 before any parsing.
            if (dw1 == dw2)
                return true;
            int num, num2;
            dw1 = FormatDw(dw1, out num);
            dw2 = FormatDw(dw2, out num2);
            if (dw1 == dw2)
            {
                // The cast avoids integer division, e.g. num 100 and num2 8 give 12.5, not 12.
                value = (double)num / num2;
                return true;
            }
            // In this province, differing units report success with factor 0 and the dictionary is
            // never consulted.
            if (AppSetting.IsYunNanSheng())
            {
                value = 0.0;
                return true;
            }
            string key = string.Format("{0},{1}", dw1, dw2);
            double d;
            if (Dicc.TryGetValue(key, out d))
            {
                // Scales the stored factor by both multipliers, e.g. d 1000, num 2, num2 1 gives
                // 2000.
                value = d * num / num2;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the regex-replaced text of dw and sets num to the integer parsed from dw with
        /// that text removed. Num stays 1 when that remainder is not a plain integer, and empty
        /// input returns an empty string.
        /// </summary>
        private static string FormatDw(string dw, out int num)
        {
            num = 1;
            if (string.IsNullOrEmpty(dw))
                return string.Empty;
            string text = Regex.Replace(dw, "((\\d+|[(（]\\d+[)）]))?(.*)", "");
            string input;
            if (text.Length > 0)
            {
                input = dw.Replace(text, "");
            }
            else
            {
                input = dw;
            }
            if (!int.TryParse(input, out num))
            {
                num = 1;
            }
            return text;
        }

        #endregion
    }
}
