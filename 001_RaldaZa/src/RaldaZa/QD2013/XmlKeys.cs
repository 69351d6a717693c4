namespace RaldaZa.QD2013
{
    /// <summary>配置文件与扩展属性的键名</summary>
    public static class XmlKeys
    {
        public const string 安全文明措施费_费率 = "安全文明措施费_费率";
        public const string PART = "PART";
    }
}
