namespace RaldaZa.QD2013.QDCommon
{
    // Settings the progress (验工) calculator reads under other names.
    public static partial class AppSetting
    {
        // 按新精度规则（逐项位数）取舍
        public static bool IsUseNewPrecision() => 使用新精度保留;

        // 费用表中的小公式行（标记行）保留其自身的单价
        public static bool CalcSmallFormula { get; set; }

        public static bool IsCalcSmallFormula() => CalcSmallFormula;
    }

    public partial class GcCalcWsRule
    {
        // 费用单价的位数：费用程序合计的位数
        public int WsFyDj => WsFycxhj;
    }
}

namespace RaldaZa.QD2013.QDCommon
{
    public partial class GcCalcWsRule
    {
        // 当前的位数规则：默认规则
        public static GcCalcWsRule Current => GcDefaultSetting.DefWsRule;
    }
}
