/*
 * Loads a per-province XML file at construction and returns, for a software name, a dictionary
 * built from one item's mapItem s→d attribute pairs. If the file is missing, config stays null and
 * GetSoftBLList returns an empty dictionary instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 预制的各软件版本配置及指令映射配置对象
    /// </summary>
    public class SoftBLConfig
    {
        XElement config;
        /// <summary>
        /// 指令映射实例
        /// </summary>
        public SoftBLConfig() {
            if (true)
            {
                var filemap = QdPath.GetCurProvinceConfigFile("SoftBLConfig.xml");
                if (File.Exists(filemap))
                    config = XElement.Load(filemap);
            }

        }
        /// <summary>
        /// 返回指定软件名称对应的指令映射列表
        /// </summary>
        /// <param name="softname"></param>
        /// <returns></returns>
        public Dictionary<string,string> GetSoftBLList(string softname)
        {
            var result = new Dictionary<string, string>();
            if (config == null) return result;
            foreach (var cnfitem in config.Elements("SoftBLConfigItem"))
            {
                var itemSoftname = cnfitem.AttribAsString("s");
                if (string.IsNullOrEmpty(itemSoftname))
                    continue;
                // This is a substring match, not an equality test, so softname "QD" matches an
                // item whose s is "QD2013". A null softname makes Contains throw
                // ArgumentNullException, and an empty one matches the first item with a non-empty
                // s.
                if (!itemSoftname.Contains(softname))
                    continue;
                foreach (var mapitem in cnfitem.Elements("mapItem"))
                {
                    var key = mapitem.AttribAsString("s");
                    // The first mapItem for a key wins. Empty keys and later duplicates are
                    // dropped, so Add cannot throw.
                    if(string.IsNullOrEmpty(key)||result.ContainsKey(key))
                        continue;
                    result.Add(mapitem.AttribAsString("s"), mapitem.AttribAsString("d"));
                }
                // Only the first matching SoftBLConfigItem is used, even when later items also
                // match.
                break;
            }
            
            return result;
        }
    }
}
