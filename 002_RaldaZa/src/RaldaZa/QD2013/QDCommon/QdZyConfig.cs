/*
 * On first use of the class, reads a province config file's item elements into a list of name,
 * ident prefix and comma-separated ration string, then answers lookups by exact name or by ident
 * prefix. A missing file leaves the list empty, so every lookup returns null. A file that fails to
 * load rethrows from the static constructor, which leaves the type unusable afterward.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon;

public static class QdZyConfig
{
    private static readonly string _configFileName;
    private static List<BhRationData> _configItems;
    private static bool _isInit;

    static QdZyConfig()
    {
        _configFileName = QdPath.GetCurProvinceConfigFile("依据_规则及费用_省编办省局审批");
        LoadConfig();
    }

    private static void LoadConfig()
    {
        if (_isInit)
            return;
        _isInit = true;
        _configItems = new List<BhRationData>();
        if (!File.Exists(_configFileName)) return;
        try
        {
            var doc = XElement.Load(_configFileName);
            foreach (var e in doc.Elements("item"))
            {
                _configItems.Add(new BhRationData()
                {
                    Name = e.AttribAsString("name"),
                    BhIdent = e.AttribAsString("StrProperty3"),
                    Rations = e.AttribAsString("RuleItemIdents")
                });
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Takes the first item whose Name equals name exactly. Returns null for an empty name, no
    /// match, or empty rations. For example, Rations "a,b" gives ["a","b"], and with no trimming
    /// "a, b" keeps the space.
    /// </summary>
    public static List<string> GetRationByName(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        var item = _configItems.FirstOrDefault(x => x.Name == name);
        if (item != null && !string.IsNullOrEmpty(item.Rations))
        {
            return item.Rations.Split(',').ToList();
        }

        return null;
    }
    public static List<string> GetRationByIndet(string ident)
    {
        if (string.IsNullOrEmpty(ident)) return null;
        // Takes the first item in file order whose BhIdent is a prefix of ident. For example,
        // ident "0102" matches an earlier "01" before a later "0102", and an empty BhIdent matches
        // any ident.
        var item = _configItems.FirstOrDefault(x => ident.IndexOf(x.BhIdent, StringComparison.Ordinal) == 0);
        if (item != null && !string.IsNullOrEmpty(item.Rations))
        {
            return item.Rations.Split(',').ToList();
        }
        return null;
    }


    internal class BhRationData
    {
        public string Name { get; set; }
        public string Rations { get; set; }
        public string BhIdent { get; set; }
    }
}
