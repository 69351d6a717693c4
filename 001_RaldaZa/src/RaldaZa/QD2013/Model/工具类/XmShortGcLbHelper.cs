/*
 * Maps a project-category id to a short code read from a per-province XML rule file. Get loads the
 * file lazily through Init on first use, and LoadRule fills the shared static dictionary from the
 * JGB_ID and RC attributes of each Table element. Until a load succeeds, each Get call retries
 * Init and answers an empty string.
 */
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.工具类
{
    /// <summary>
    /// 短工程工料机返回。
    /// </summary>
    public class XmShortGcLbHelper
    {

        private static bool _initialized;
        private static Dictionary<string, string> _data;
        /// <summary>
        /// 本地匹配
        /// </summary>
        internal static string Get(object gclbId)
        {
            // The argument is cast to string, so it must be a string or null; a null or empty id
            // returns "" without reading the file.
            if (string.IsNullOrEmpty((string)gclbId))
            {
                return "";
            }

            if (!_initialized)
            {
                Init();
            }

            // Checked again because Init leaves the flag false when the file is missing, has no
            // root, or fails to parse or read.
            if (!_initialized)
            {
                return "";
            }

            if (_data == null)
            {
                return "";
            }

            if (!_data.ContainsKey((string)gclbId))
            {
                return "";
            }

            return _data[(string)gclbId];
        }

        private static string GetShortGcConfigFile()
        {
            // The file sits in the data folder of the currently selected province, so the map
            // follows that province.
            return Path.Combine(QdPath.GetCurrentProvincePath(), "01-数据文件", "短工程规则.xml");
        }


        private static void LoadRule(Dictionary<string, string> dic, IEnumerable<XElement> elements)
        {
            if (dic == null)
            {
                return;
            }

            if (elements == null)
            {
                return;
            }

            foreach (var element in elements)
            {
                // A Table element without JGB_ID or RC throws here, which ends the load through
                // the catch in Init.
                var gclbId = element.Attribute("JGB_ID").Value;
                var shortCode = element.Attribute("RC").Value;
                // When a JGB_ID repeats, the first entry in file order is kept.
                if (!dic.ContainsKey(gclbId))
                {
                    dic.Add(gclbId, shortCode);
                }
            }
        }

        /// <summary>
        /// 取得Map
        /// </summary>
        private static void Init()
        {
            try
            {
                var fileName = GetShortGcConfigFile();
                // A fresh dictionary on each attempt keeps a retry from mixing with entries left
                // by an earlier failed load.
                _data = new Dictionary<string, string>();
                if (File.Exists(fileName))
                {
                    var doc = XDocument.Load(fileName);
                    if (doc.Root != null)
                    {
                        LoadRule(_data, doc.Root.Elements("Table"));
                        _initialized = true;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
