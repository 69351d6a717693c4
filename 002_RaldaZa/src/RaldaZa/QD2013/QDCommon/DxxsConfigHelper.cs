/*
 * Builds a process-wide lookup of per-area configuration entries from a province-specific XML
 * file, once, in the static constructor. The constructor sets the file path and a fixed default
 * area before parsing. If the file is absent, the dictionary stays empty and the fixed default
 * stays in place. Callers read entries through GetConfigItem or the public dictionary, whose
 * setter can replace the whole lookup.
 */
using QDDocument;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public static class DxxsConfigHelper
    {
        private static string _configFile;

        /// <summary>
        /// 默认地区名称
        /// </summary>
        public static string DefaultArea;

        private static Dictionary<string, DxxsConfigItem> _dxxsConfigItems;

        static DxxsConfigHelper()
        {
            _configFile = QdPath.GetCurProvinceConfigFile("dxxs.config.xml");
            DefaultArea = "江苏";
            loadConfigFiles();
        }

        private static void loadConfigFiles()
        {
            // The dictionary is created before the file check, so it is not null after static
            // construction even when the file is missing.
            DxxsConfigItems = new Dictionary<string, DxxsConfigItem>();
            if (File.Exists(_configFile))
            {
                XElement configFileRootNode = XElement.Load(_configFile);
                if (configFileRootNode != null)
                {
                    XElement defaultNode = configFileRootNode.Element("ConfigDefault");
                    if (defaultNode != null)
                    {
                        // Overrides the fixed default only when a ConfigDefault element is
                        // present.
                        DefaultArea = defaultNode.AttribAsString("Area");
                    }
                }

                XElement configRootNode = configFileRootNode.Element("ConfigFileList");
                if (configRootNode == null) return;

                foreach (XElement configItemNode in configRootNode.Elements("ConfigFile"))
                {
                    string area = configItemNode.AttribAsString("Area");

                    if (!string.IsNullOrEmpty(area))
                    {
                        // When several ConfigFile elements share an Area, the first one is kept
                        // and later duplicates are ignored without error.
                        if (!DxxsConfigItems.ContainsKey(area))
                        {
                            DxxsConfigItems.Add(area, new DxxsConfigItem(configItemNode));
                        }
                    }
                }
            }
        }

        public static Dictionary<string, DxxsConfigItem> DxxsConfigItems
        {
            get
            {
                return _dxxsConfigItems;
            }
            set
            {
                _dxxsConfigItems = value;

            }
        }

        public static DxxsConfigItem GetConfigItem(string area)
        {
            if (DxxsConfigItems.ContainsKey(area))
            {
                return DxxsConfigItems[area];
            }
            // An unknown area yields null rather than an exception, so callers must check the
            // result.
            return null;
        }
    }

}
