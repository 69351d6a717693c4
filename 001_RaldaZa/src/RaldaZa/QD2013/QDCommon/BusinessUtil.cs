using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 验工计算的业务设置：取舍、精度规则与价差方式
    /// </summary>
    public static class BusinessUtil
    {
        // 其他控制项（如“价差幅度”）：按名称存放
        public static readonly QtkfSettings QtkfRow = new QtkfSettings();

        // 价差方式："1" 按信息价，"2" 按基价；其他不计价差
        public static string YgJcMode { get; set; }

        public static bool IsNotRound() => AppSetting.IgnoreRound;

        public static bool IsGcCalcWsRule() => AppSetting.使用新精度保留;

        public static object GetCalcRuleItem() => GcDefaultSetting.DefWsRule;

        public static int GetWsDigits(string model, string group, string rule, int defaultValue)
        {
            return ProjectCalcAccuracyHelper.GetElementAccuracy(model, group, rule, defaultValue);
        }

        public static int GetHlWsDigits(HLItem hl, string name, int defaultValue)
        {
            return ProjectCalcAccuracyHelper.GetElementAccuracy(hl, name, defaultValue);
        }
    }

    public class QtkfSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get => values.TryGetValue(name, out object v) ? v : null;
            set => values[name] = value;
        }
    }
}
