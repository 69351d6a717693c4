/*
 * Lazily reads the province's global config file into a map from each comment element's name
 * attribute to its comma-split value attribute. Lookups return an empty list for unknown keys.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.QDCommon;

public static class QfszSetting
{
    private static bool _isInit;
    private static Dictionary<string, List<string>> _configItems;

    public static Dictionary<string, List<string>> ConfigItems
    {
        get
        {
            if (!_isInit)
            {
                _configItems = new Dictionary<string, List<string>>();
                var setFile = QdPath.GetCurProvinceConfigFile("全局配置");
                if (File.Exists(setFile))
                {
                    var doc = XElementEx.Load(setFile);
                    foreach (var com in doc.Elements("comment"))
                    {
                        var key = com.Attribute("name") == null ? null : com.Attribute("name").Value;
                        var value = com.Attribute("value") == null ? null : com.Attribute("value").Value;
                        // Skips elements that lack a name or value, and when a name repeats, the
                        // first occurrence wins.
                        if (!string.IsNullOrEmpty(key) && !_configItems.ContainsKey(key) && !string.IsNullOrEmpty(value))
                        {
                            _configItems.Add(key, value.Split(',').ToList());
                        }
                    }
                }

                // The flag is set even when the file is absent, so the map stays empty and the
                // file is never read again.
                _isInit = true;
            }

            return _configItems;
        }
    }

    /// <summary>
    /// A null key throws from ContainsKey. Found keys return the cached list itself, so a caller
    /// that modifies it changes the stored setting.
    /// </summary>
    public static List<string> GetValueByKey(string key)
    {
        if (ConfigItems.ContainsKey(key))
        {
            return ConfigItems[key];
        }

        return new List<string>();
    }
}
