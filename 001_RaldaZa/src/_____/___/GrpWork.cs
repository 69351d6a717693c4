namespace GrpWork
{
    /// <summary>独立费表格各列的字段名（缺失的常量类：每个常量取其自身的名称）</summary>
    public static class GrpWorkFieldName
    {
        public const string UnitColumnFieldName = "UnitColumnFieldName";
        public const string SlColumnFieldName = "SlColumnFieldName";
        public const string DjColumnFieldName = "DjColumnFieldName";
        public const string DemoColumnFieldName = "DemoColumnFieldName";
        public const string AbbrColumnFieldName = "AbbrColumnFieldName";
    }
}

namespace RaldaZa.QD2013
{
    /// <summary>费用表的功能类型（缺失的常量类：每个常量取其自身的名称）</summary>
    public static class GCFunction
    {
        public const string 独立费 = "独立费";
    }
}
