namespace ResultsGrid
{
    // 结果控件供其它窗体放置：公开
    public partial class TzResultsControl
    {
    }
}
