namespace RaldaZa.QD2013.QDCommon
{
    // 项目来源（省份）常量：取费设置页按省份区分的规则用（各取其名）
    public static partial class AppSetting
    {
        public const string 项目来源_SITE_A = "项目来源_SITE_A";
        public const string 项目来源_SITE_B = "项目来源_SITE_B";
        public const string 项目来源_SITE_SH = "项目来源_SITE_SH";
    }
}
