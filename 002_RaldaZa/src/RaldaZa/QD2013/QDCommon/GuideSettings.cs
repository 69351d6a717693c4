using RaldaZa.Framework.Core.Inifile;

namespace RaldaZa.QD2013.QDCommon
{
    // The choices last made in the new-project guide, kept in the user's configuration file.
    public static class GuideSettings
    {
        private const string Section = "NewProjectGuide";

        public static GuideSetting CalcMode { get; } = new GuideSetting("CalcMode");
        public static GuideSetting Province { get; } = new GuideSetting("Province");
        public static GuideSetting City { get; } = new GuideSetting("City");
        public static GuideSetting Ration { get; } = new GuideSetting("Ration");
        public static GuideSetting ProjectMode { get; } = new GuideSetting("ProjectMode");
        public static GuideSetting ExtraOption { get; } = new GuideSetting("ExtraOption");
        public static GuideSetting BuildUnit { get; } = new GuideSetting("BuildUnit");
        public static GuideSetting ConstructionUnit { get; } = new GuideSetting("ConstructionUnit");
        public static GuideSetting Option { get; } = new GuideSetting("Option");

        private static IniFile File => new IniFile(QdPath.GetUserConfigIniFilePath());

        // The saved choices; null while the user's configuration file doesn't exist yet.
        public static IniFile Current => System.IO.File.Exists(QdPath.GetUserConfigIniFilePath()) ? File : null;

        public static void Save()
        {
            IniFile ini = File;
            foreach (GuideSetting setting in new[] { CalcMode, Province, City, Ration, ProjectMode, ExtraOption, BuildUnit, ConstructionUnit, Option })
            {
                // A value is remembered at the front of its list, once.
                if (!string.IsNullOrEmpty(setting.Value))
                {
                    var items = new System.Collections.Generic.List<string> { setting.Value };
                    foreach (string item in (setting.Items ?? "").Split(';'))
                        if (item.Length > 0 && !items.Contains(item))
                            items.Add(item);
                    setting.Items = string.Join(";", items);
                }
                ini.WriteString(Section, setting.Key, setting.Value ?? "");
                ini.WriteString(Section, setting.Key + "Items", setting.Items ?? "");
                ini.WriteString(Section, setting.Key + "Order", setting.Order ?? "");
            }
        }

        public class GuideSetting
        {
            internal GuideSetting(string key)
            {
                Key = key;
                IniFile ini = File;
                Value = ini.ReadString(Section, key, "");
                Items = ini.ReadString(Section, key + "Items", "");
                Order = ini.ReadString(Section, key + "Order", "");
            }

            internal string Key { get; }

            // The value last chosen.
            public string Value { get; set; }

            // The values chosen before, separated by ';'.
            public string Items { get; set; }

            // The names in the order the user keeps them, separated by ';'.
            public string Order { get; set; }
        }
    }

    // The charging mode chosen for the projects created next.
    public static class CalcModeSetting
    {
        public static RaldaZa.QD2013.Model.GcPayTaxMode Current { get; private set; }

        public static RaldaZa.QD2013.Model.GcPayTaxMode Parse(string text)
        {
            return QdProjectHelper.ConvertPayTaxModeToEnum(text);
        }

        public static void Apply(RaldaZa.QD2013.Model.GcPayTaxMode mode)
        {
            Current = mode;
        }
    }
}
