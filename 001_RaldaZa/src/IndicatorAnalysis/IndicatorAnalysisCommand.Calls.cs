namespace IndicatorAnalysis
{
    internal sealed partial class IndicatorAnalysisCommand
    {
        // 构造函数开头对基类构造的调用，无事可做
        static void InitializeInstance(object o)
        {
        }
    }
}
