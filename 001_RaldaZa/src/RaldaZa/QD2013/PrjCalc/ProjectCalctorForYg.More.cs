using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        // 把计算出的值作为变量（编码、名称、值、类型）放入计算值栈
        private static void AddLocalVar(CalcInfoStack stack, string code, string caption, double value, int lx)
        {
            stack.AddCalcedItem(code, caption, value, lx);
        }

        // 不取舍（忽略精度）
        private static bool IsNoRound() => AppSetting.IgnoreRound;

        // 按新精度规则（逐项位数）取舍
        private static bool IsUseWsRule() => AppSetting.使用新精度保留;

        private static GcCalcWsRule getWsRule() => GcDefaultSetting.DefWsRule;

        private static string GetExceptionMessage(Exception e) => e.Message;

        // 计价期费用计算用到的上下文
        private sealed partial class PeriodFyCalculator
        {
            public GcCatalog gcCatalog;
            public CalcInfoStack calcInfoStack;
            public int curPeriodNo;
            public string periodType;
        }

        private sealed partial class api
        {
            public CalcInfoStack sb_calc_stack;
        }
    }
}
