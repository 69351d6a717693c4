namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>缺失的常量类：每个常量取其自身的名称</summary>
    public static class QdConstString
    {
        public const string DefaultName = "DefaultName";
        public const string CONFIGITEM = "CONFIGITEM";
        public const string CONFIGNAME = "CONFIGNAME";
    }
}
