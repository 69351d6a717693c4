/*
 * Loads the unit list once, on first use of the class, from a province-specific DwConfig.xml,
 * splitting the text of its Root child element at commas.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon.Configs
{
    public static class DwConfigHelper
    {
        private static readonly string Path = QdPath.GetCurProvinceConfigFile("DwConfig.xml");

        public static List<string> DwList { get; set; }

        static DwConfigHelper()
        {
            ParseDwList();
        }

        //解析单位列表
        private static void ParseDwList()
        {
            try
            {
                DwList = new List<string>();
                // A missing file, a missing Root element, a load error, or text without
                // ResConst.Default all leave DwList as this empty list.
                if (!File.Exists(Path)) return;
                var root = XElement.Load(Path).Element("Root");
                if (root == null) return;
                var paths = root.Value;
                if (paths.Contains("Default;")) paths = paths.Replace("Default;", ResConst.Default);
                if (!paths.Contains(ResConst.Default)) return;
                // Entries are not trimmed, so "a, b" gives "a" and " b".
                DwList = paths.Split(',').ToList();
            }
            catch
            {
            }
        }
    }
}
