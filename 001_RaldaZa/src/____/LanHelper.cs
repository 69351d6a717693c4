namespace 其他项目
{
    /// <summary>其他项目页的列名与撤消记录名</summary>
    public static class LanHelper
    {
        public const string sfxmmc = "MC";
        public const string sfxmdw = "DW";
        public const string sfxmsl = "HJ";
        public const string sfxmbz = "Bz";
        public const string SetVal = "SetVal";
    }
}
