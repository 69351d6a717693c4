namespace RaldaZa.QD2013.Common
{
    /// <summary>
    /// 模板的类别名（各取其名）
    /// </summary>
    public static class Consts
    {
        public static class AltasTemplateName
        {
            public const string AltasDeDefine = "AltasDeDefine";
            public const string DwgcCatalog = "DwgcCatalog";
            public const string QdgcSettingName = "QdgcSettingName";
            public const string XmgcSettingName = "XmgcSettingName";
            public const string ClxglSettingName = "ClxglSettingName";
            public const string XxhfSettingName = "XxhfSettingName";
            public const string QtqfSettingName = "QtqfSettingName";
            public const string GcsdSettingName = "GcsdSettingName";
        }
    }
}
