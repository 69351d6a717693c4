namespace RaldaZa.QD2013.Model
{
    /// <summary>缺失的常量类：每个常量取其自身的名称</summary>
    public static class PublicCodeWzb
    {
        public const string dwgc_default_name = "dwgc_default_name";
    }
}
