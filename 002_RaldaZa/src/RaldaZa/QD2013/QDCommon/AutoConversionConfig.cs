/*
 * Lazily reads the current province's UnitConvert.xml into a case-insensitive table of names and
 * numbers the first time UnitItems or GetValue is used, then serves lookups from that table. The
 * public Load flag is the only guard against reloading. It becomes true only after the file is
 * found and parsed, so while the file is absent each access rebuilds an empty table and checks the
 * disk again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using RaldaZa.Framework;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 单位换算配置项.
    /// </summary>
    public static class AutoConversionConfig
    {
        /// <summary>
        /// 已加载
        /// </summary>
        public static bool Load = false;

        private static Dictionary<String, Double> _unitItems;

        /// <summary>
        /// 单位换算属性.
        /// </summary>
        public static Dictionary<String, Double> UnitItems
        {
            get
            {
                LoadUnitConvert();
                return _unitItems;
            }
        }

        /// <summary>
        /// 加载单位换算信息
        /// </summary>
        private static void LoadUnitConvert()
        {
            if (Load)
            {
                return;
            }
            // The ordinal ignore-case comparer makes "M2" and "m2" the same key, so entries like
            // these also count as duplicates below.
            _unitItems = new Dictionary<String, Double>(StringComparer.OrdinalIgnoreCase);
            String filePath = QdPath.GetCurProvinceConfigFile("UnitConvert.xml");
            if (File.Exists(filePath))
            {
                XElement node = XElementEx.Load(filePath);
                foreach (XElement element in node.Elements("Item"))
                {
                    String key = element.AttribAsString("Name");
                    if (String.IsNullOrEmpty(key))
                    {
                        continue;
                    }
                    // Each Item's number comes from its DefValue attribute, with 0 passed as the
                    // fallback. A repeated Name keeps the value of the last Item in the file.
                    double value = element.AttribAs<double>("DefValue", 0d);
                    if (!_unitItems.ContainsKey(key))
                    {
                        _unitItems.Add(key, value);
                        continue;
                    }
                    //同名合并重复
                    _unitItems[key] = value;
                }
                Load = true;
            }
        }

        //单位换算
        public static Double? GetValue(String key)
        {
            // A null key throws from ContainsKey. An unknown key gives null rather than 0, so
            // callers can tell a missing unit from a zero factor.
            if (UnitItems.ContainsKey(key))
            {
                return UnitItems[key];
            }
            return null;
        }
    }
}
