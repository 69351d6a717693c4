namespace 其他项目
{
    /// <summary>其他项目页的列名与撤消记录名</summary>
    public static class LanHelper
    {
        public const string sfxmmc = "sfxmmc";
        public const string sfxmdw = "sfxmdw";
        public const string sfxmsl = "sfxmsl";
        public const string sfxmbz = "sfxmbz";
        public const string SetVal = "SetVal";
    }
}
