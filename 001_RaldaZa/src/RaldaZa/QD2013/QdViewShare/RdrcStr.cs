namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>视图用的格式串：审核增加、删除的行号</summary>
    public static class RdrcStr
    {
        public const string YH_WDMBCZ = "YH_WDMBCZ";
        public const string YH_YDMBCZ = "YH_YDMBCZ";
    }
}
