namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 配置 XML 中的节点名与列名（各取其名）
    /// </summary>
    public static class XmlColumnName
    {
        public const string Caption = "Caption";
        public const string ClassName = "ClassName";
        public const string Id = "Id";
        public const string Name = "Name";
        public const string Value = "Value";
        public const string ZyItems = "ZyItems";
        public const string item = "item";
        public const string item0 = "item0";
        public const string item1 = "item1";
    }

    /// <summary>
    /// 常用的单元格名（各取其名）
    /// </summary>
    public static class ConstItem
    {
        public const string cell_tz_xm = "cell_tz_xm";
    }
}
