namespace RaldaZa.QD2013.CostSummary.Forms
{
    /// <summary>造价汇总页的文字（执行发包价的按钮状态、列名、撤消名）</summary>
    public static class R
    {
        public const string 执行发包价 = "执行发包价";
        public const string 恢复预算价 = "恢复预算价";
        public const string 预算价 = "预算价";
        public const string 计取发包价 = "计取发包价";
    }
}
