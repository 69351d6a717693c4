/*
 * Reads the per-province scoring configuration file once into a dictionary of TfConfigItem keyed
 * by config name, and returns the entry stored under the default name. The static constructor sets
 * the file path before calling LoadConfig, which reads it. The dictionary is created empty even
 * when the file is missing, so GetDefaultConfigItem then returns null.
 */
using System.Collections.Generic;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using System.Xml.Linq;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 得分计算配置辅助类
    /// </summary>
    public static class TfjsConfigHelper
    {
        static string _configfile;
        /// <summary>
        /// 类型初始化
        /// </summary>
        static TfjsConfigHelper()
        {
            var filename = "";
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (true)
            {
                filename = QdPath.GetCurProvinceConfigFile("tfconfig.xml");
                _configfile = filename;
            }           
            // This must run after _configfile is set. As a static constructor it runs only once,
            // so later edits to the file are not seen. A malformed file makes XElement.Load throw,
            // which surfaces as TypeInitializationException on first use of the type.
            LoadConfig();
        }
         /// <summary>
        /// 配置项目列表
        /// </summary>
        public static Dictionary<string, TfConfigItem> TfConfigItems
        {
            get;
            set;
        }
        /// <summary>
        /// 返回默认的配置项目
        /// </summary>
        /// <returns></returns>
        public static TfConfigItem GetDefaultConfigItem()
        {
            if (TfConfigItems.ContainsKey(QdConstString.DefaultName))
                return TfConfigItems[QdConstString.DefaultName];
            return null;
        }
        private static void LoadConfig()
        {            
            TfConfigItems = new Dictionary<string, TfConfigItem>();
            if (File.Exists(_configfile))
            {

                XElement tmpconfig = XElement.Load(_configfile);
                if (tmpconfig != null)
                {
                    foreach (var item in tmpconfig.Elements(QdConstString.CONFIGITEM))
                    {
                        string configname = item.AttribAsString(QdConstString.CONFIGNAME);
                        if (string.IsNullOrEmpty(configname))
                            continue;
                        // The first item with a given name wins, and duplicates are skipped, so
                        // Add cannot throw.
                        if (TfConfigItems.ContainsKey(configname))
                            continue;
                        TfConfigItems.Add(configname, new TfConfigItem(item));
                    }
                }
            }
           
        }
    }
}
