/*
 * Reads ZcYs.xml once, in the static constructor, from the path QdPath gives for the current
 * province. It exposes two ZcYsItem rules and a list of names taken from that file. Load picks the
 * Rule elements whose key is TryModel or UpModel, and splits the ExtSetting element's Yslx
 * attribute on commas. The properties are static and settable, so any later assignment replaces
 * the value for every caller.
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.Framework.Extension;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public static class ZcYsDeConfig
    {
        private static ZcYsItem _ZcYsItem;
        private static ZcYsItem _SbYsItem;
        private static List<string> _Yslx;
        private static string _path;

        static ZcYsDeConfig()
        {
            _path = QdPath.GetCurProvinceConfigFile(@"基础数据配置\ZcYs.xml");
            Load();
        }

        private static void Load()
        {
            XElement element = null;
            // ItemNames is created before the file check, so it is empty rather than null when the
            // file is missing. ZcYsItem and SbYsItem stay null in that case.
            ItemNames = new List<string>();
            if (File.Exists(_path))
            {
                element = XElement.Load(_path);
                ZcYsItem = new ZcYsItem(element.Elements("Rule").FirstOrDefault<XElement>(x => (x.AttribAsString("key") == "TryModel")));
                SbYsItem = new ZcYsItem(element.Elements("Rule").FirstOrDefault<XElement>(x => (x.AttribAsString("key") == "UpModel")));
                if (element.Element("ExtSetting") != null)
                {
                    ItemNames.AddRange(element.Element("ExtSetting").AttribAsString("Yslx").Split(new char[] { ',' }));
                }
            }
        }

        public static ZcYsItem ZcYsItem
        {
            get
            {
                return _ZcYsItem;
            }
            set
            {
                _ZcYsItem = value;
            }
        }

        public static ZcYsItem SbYsItem
        {
            get
            {
                return _SbYsItem;
            }
            set
            {
                _SbYsItem = value;
            }
        }

        public static List<string> ItemNames
        {
            get
            {
                return _Yslx;
            }
            set
            {
                _Yslx = value;
            }
        }
    }
}
