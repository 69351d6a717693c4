/*
 * Loads a per-province XML file once, through the static constructor, into a shared dictionary.
 * The dictionary maps each configuration type to a comma-separated list of codes and inclusive
 * numeric ranges written as start~end. IsMatch reads that dictionary to decide whether a code is
 * allowed for a type, and a type with no list places no restriction.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Linq;
namespace RaldaZa.QD2013.QDCommon.Configs
{
    public static class YjRangeMatchCofigHelper
    {
        /// <summary>
        /// Keyed by the 配置类型 attribute. It stays empty when the file is missing, and keeps only the
        /// entries read before a load error.
        /// </summary>
        private static Dictionary<string, List<string>> Configs;
        static YjRangeMatchCofigHelper()
        {
            LoadConfig();
        }
        private static void LoadConfig()
        {
            try
            {
                Configs = new Dictionary<string, List<string>>();
                var file = QdPath.GetCurProvinceConfigFile("区划专业指标配置.xml");
                if (!File.Exists(file))
                {
                    return;
                }
                var elements = XElement.Load(file).Elements("区域").ToList();
                foreach (var item in elements)
                {
                    var type = item.Attribute("配置类型").Value;
                    if (string.IsNullOrEmpty(type))
                    {
                        continue;
                    }
                    // The first element for a type wins, and later duplicates are ignored.
                    if (!Configs.ContainsKey(type))
                    {
                        // Only newlines are removed and the whole text trimmed, so single entries
                        // may keep spaces, which IsMatch trims when comparing.
                        var rangeMatch = item.Value.Replace("\n", "").Trim().Split(',').ToList();
                        Configs.Add(type, rangeMatch);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogInfo(string.Format("读取区划专业配置文件出错::{0}", ex.Message));
            }
        }
        public static bool IsMatch(string bhbm, string type)
        {
            if (string.IsNullOrEmpty(bhbm))
            {
                return false;
            }
            var succeed = true;
            // An empty or unconfigured type imposes no restriction, so any non-empty code matches.
            if (string.IsNullOrEmpty(type))
            {
                return true;
            }
            if (!Configs.TryGetValue(type, out var matchRang))
            {
                return succeed;
            }
            // Splits an entry as start~end and tests the code against the inclusive range, setting
            // succeed when it falls inside. For list 1001,2000~2999, code 2500 matches, since 2000
            // <= 2500 <= 2999, while 3000 does not.
            Func<string, bool> func = df =>
            {
                int start;
                int end;
                int code;
                var bhbmRangs = df.Split('~');
                if (!int.TryParse(bhbmRangs[0], out start))
                {
                    return false;
                }
                if (!int.TryParse(bhbmRangs[1], out end))
                {
                    return false;
                }
                if (int.TryParse(bhbm, out code))
                {
                    var matched = start <= code && !(end < code);
                    if (matched)
                    {
                        succeed = true;
                    }
                    return matched;
                }
                else
                {
                    return false;
                }
            };
            // Only an entry equal to the code (blanks around it ignored) matches, so code "10"
            // does not match a listed "1001".
            if (matchRang.Where(i => i.Trim() == bhbm).Any())
            {
                return succeed;
            }
            // From here succeed becomes true only when some range entry contains the code.
            succeed = false;
            var rangeMatch = matchRang.Where(i => i.Contains("~"));
            if (rangeMatch.Any())
            {
                //如果是区段匹配,找出所有区段匹配项。
                rangeMatch.ForEach(i => func(i));
            }
            return succeed;
        }
    }
}
