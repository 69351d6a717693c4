namespace PerformanceFilingExport
{
    internal sealed partial class ExportGuideCommand
    {
        internal static void InitializeInstance(object a)
        {
            // 构造函数开头对基类构造的调用，无事可做
        }
    }
}
