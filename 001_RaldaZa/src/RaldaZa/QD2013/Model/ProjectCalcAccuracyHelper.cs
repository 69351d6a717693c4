using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 当前工程的精度（小数位数）规则：载入工程时取其设置，计算时按规则取位数
    /// </summary>
    public static class ProjectCalcAccuracyHelper
    {
        public static AccuracySetting AccuracySetting { get; internal set; } = new AccuracySetting();

        public static void LoadDocument(Document doc)
        {
            AccuracySetting = doc?.AccuracySetting ?? new AccuracySetting();
        }

        public static void SaveDocAccuracy(Document doc)
        {
            if (doc == null)
                return;
            doc.AccuracySetting = AccuracySetting;
            doc.Modified = true;
        }

        public static int GetAccuracy(string model, string group, string rule, int defaultValue)
        {
            return AccuracySetting.GetAccuracyRuleValue(model, group, rule, defaultValue);
        }

        public static int GetElementAccuracy(string model, string group, string rule, int defaultValue)
        {
            return GetAccuracy(model, group, rule, defaultValue);
        }

        public static int GetElementAccuracy(string model, string group, int defaultValue)
        {
            return GetAccuracy(model, group, "", defaultValue);
        }

        //统一精度各分组中名为 name 的规则
        public static int GetElementAccuracy(Element e, string name, int defaultValue)
        {
            AccuracyRule r = AccuracySetting.UnifiedAccuracyGroups.Select(g => g.Find(name)).FirstOrDefault(x => x != null);
            return r != null ? r.Value : defaultValue;
        }

        //kind：0 综合单价，1 工程量，2 合计金额
        public static int GetElementAccuracy(Element e, int kind, int defaultValue)
        {
            string name = kind == 1 ? ProjectCalcAccuracyLable.工程量 : kind == 2 ? ProjectCalcAccuracyLable.合计金额 : ProjectCalcAccuracyLable.综合单价;
            return GetElementAccuracy(e, name, defaultValue);
        }
    }

    public static class ProjectCalcAccuracyLable
    {
        public const string 工程量 = "工程量";
        public const string 综合单价 = "综合单价";
        public const string 合计金额 = "合计金额";
    }
}
