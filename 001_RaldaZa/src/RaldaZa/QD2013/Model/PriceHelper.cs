namespace RaldaZa.QD2013.Model
{
    public static class PriceHelper
    {
        /// <summary>按项目种类（清单/定额）、分组和规则取小数位数，工程的精度设置里没有时为 defaultDigit</summary>
        public static int GetDigit(string kind, string group, string rule, int defaultDigit)
        {
            return ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRuleValue(kind, group, rule, defaultDigit);
        }
    }
}
