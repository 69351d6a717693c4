namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>运行的产品版本与其设置（设计换算窗口按它排列列）</summary>
    public static class TheApp
    {
        /// <summary>产品编码；未设时为空</summary>
        public static string ProductCode { get; set; } = "";

        /// <summary>模块编码；未设时为空</summary>
        public static string ModuleCode { get; set; } = "";

        public static bool IsStandardEdition { get; set; }

        public static bool IsCustomEdition { get; set; }

        /// <summary>是否使用自定义的小数位数</summary>
        public static bool UseCustomWs { get; set; }

        /// <summary>计算的小数位数规则</summary>
        public static GcCalcWsRule CalcWsRule => GcDefaultSetting.DefWsRule;

        /// <summary>从 ini 文件读整数；文件、节或键未给出时为缺省值</summary>
        public static int ReadIniInt(string file, string section, string key, int defValue)
        {
            if (string.IsNullOrEmpty(file) || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(key) || !System.IO.File.Exists(file))
                return defValue;
            string current = null;
            foreach (string raw in System.IO.File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && line.StartsWith(key + "="))
                {
                    int v;
                    return int.TryParse(line.Substring(key.Length + 1).Trim(), out v) ? v : defValue;
                }
            }
            return defValue;
        }
    }

    /// <summary>文档属性的名称</summary>
    public static class DocDal
    {
        public const string TagGzfx = "TagGzfx";
    }

    /// <summary>配置文件的名称</summary>
    public static class PathHelper
    {
        public const string HsFilePath = "HsFilePath";
    }
}
