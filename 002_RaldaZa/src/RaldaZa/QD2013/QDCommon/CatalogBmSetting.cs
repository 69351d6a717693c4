namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>目录编码设置：为 true 时只允许自动编码</summary>
    public static class CatalogBmSetting
    {
        public static bool OnlyAllowedAutoBm { get; set; }
    }
}
