namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>全局设置的键（缺失的常量类：各常量以其名为值）</summary>
    public static class GlobalSettings
    {
        public const string LayoutPrefix = "LayoutPrefix";
    }
}
