/*
 * Loads brand settings for the current province from an XML file and hands out a dictionary keyed
 * by the CD_ID of each Table element, with its NAME as the value. GetBrand calls Init until a load
 * succeeds, so while the flag stays false callers can get an empty or partly filled dictionary.
 */
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.工具类
{
    public class 材料品牌匹配帮助者
    {
        private static Dictionary<string, string> _userBrand;
        private static bool _initialized;
        /// <summary>
        /// 品牌。
        /// </summary>
        public static Dictionary<string, string> GetBrand()
        {
            if (!_initialized)
            {
                Init();
            }
            return _userBrand;
        }

        private static void Init()
        {
            if (_initialized)
            {
                return;
            }

            // Replaced on every attempt, so entries from a failed load are discarded on the next
            // GetBrand call.
            _userBrand = new Dictionary<string, string>();
            try
            {
                var fileName = GetPpPath();
                if (File.Exists(fileName))
                {
                    var doc = XDocument.Load(fileName);
                    if (doc.Root != null)
                    {
                        foreach (var element in doc.Root.Elements("Table"))
                        {
                            AddBrandInfo(_userBrand, element);
                        }

                        _initialized = true;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
        private static void AddBrandInfo(Dictionary<string, string> dic, object element)
        {
            if (dic == null)
            {
                return;
            }
            if (element == null)
            {
                return;
            }

            // A Table element without NAME or CD_ID throws here, which ends the load through the
            // catch in Init.
            var id = ((XElement)element).Attribute("NAME").Value;
            var longName = ((XElement)element).Attribute("CD_ID").Value;
            // Add throws on a repeated CD_ID; Init swallows it, keeping the entries added so far
            // and leaving the flag false.
            dic.Add(longName, id);
        }

        private static string GetPpPath()
        {
            return Path.Combine(QdPath.GetCurrentProvincePath(), "01-数据文件", "品牌配置.xml");
        }
    }
}
