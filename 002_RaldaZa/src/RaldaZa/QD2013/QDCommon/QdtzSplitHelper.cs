/*
 * Splits a text value into at most two parts on ASCII and full-width commas, after applying regex
 * rules read once from TZ_Split_Define.xml in the province config. The static constructor loads
 * the rules into shared state before GetQdTzValue can run. Only items whose IsUse attribute is
 * true take part. Each enabled rule turns ASCII commas inside its matches into full-width commas,
 * both before and after the split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 按照配置文件拆分专业
    /// </summary>
    public static class QdtzSplitHelper
    {

        private static bool _initialized = false;
        private static List<QdtzSplitItem> _splits;

        static QdtzSplitHelper()
        {
            check_initialize();
        }

        /// <summary>
        /// 检测初始化
        /// </summary>
        private static void check_initialize()
        {
            if (_initialized)
            {
                return;
            }
            // Set before the file is read, so a missing file leaves an empty rule list and is not
            // looked for again; the value is then split on commas alone.
            _initialized = true;
            _splits = new List<QdtzSplitItem>();
            var fileName = QdPath.GetCurProvinceConfigFile("TZ_Split_Define.xml");
            if (System.IO.File.Exists(fileName))
            {
                XElement ele = XElementEx.Load(fileName);
                foreach (var item in ele.Elements("item"))
                {
                    _splits.Add(new QdtzSplitItem
                    {
                        MatchValue = item.AttribAsString("MatchValue"),
                        ReplaceValue = item.AttribAsString("ReplaceValue"),
                        IsUse = item.AttribAs<bool>("IsUse", false)
                    });
                }
            }
        }

        /// <summary>
        /// 获得拆分后的专业
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<string> GetQdTzValue(string value)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                return list;
            }
            // For each enabled rule, this takes the first MatchValue match that still holds an
            // ASCII comma and replaces that text everywhere with a full-width comma version. It
            // repeats until no such match is left.
            foreach (var item in _splits.Where(x => x.IsUse))
            {
                while (System.Text.RegularExpressions.Regex.IsMatch(value, item.MatchValue))
                {
                    var match = System.Text.RegularExpressions.Regex.Matches(value, item.MatchValue).Cast<System.Text.RegularExpressions.Match>().FirstOrDefault(m => m.Value.Contains(","));
                    if (match == null)
                    {
                        break;
                    }
                    value = value.Replace(match.Value, match.Value.Replace(",", "，"));
                }
            }
            // Both comma forms separate pieces, and empty pieces are kept.
            foreach (var item in value.Split(new string[] { ",", "，" }, StringSplitOptions.None))
            {
                string newValue = item;
                foreach (var rep in _splits.Where(x => x.IsUse))
                {
                    while (System.Text.RegularExpressions.Regex.IsMatch(newValue, rep.MatchValue))
                    {
                        // Matches are searched with ReplaceValue, while the loop condition tests
                        // MatchValue.
                        var match = System.Text.RegularExpressions.Regex.Matches(newValue, rep.ReplaceValue).Cast<System.Text.RegularExpressions.Match>().FirstOrDefault(m => m.Value.Contains(","));
                        if (match == null)
                        {
                            break;
                        }
                        newValue = newValue.Replace(match.Value, match.Value.Replace(",", "，"));
                    }
                }
                list.Add(newValue);
            }
            // Every piece from the third on is appended to the second with no separator: "a,b,c,d"
            // gives ["a","b","c","d"], then ["a","bcd"].
            if (list.Count > 2)
            {
                for (int i = 2; i < list.Count; i++)
                {
                    list[1] = list[1] + list[i];
                }
                list.RemoveRange(2, list.Count - 2);
            }
            return list;
        }
    }
}
