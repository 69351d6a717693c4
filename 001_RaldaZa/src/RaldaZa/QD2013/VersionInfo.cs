namespace RaldaZa.QD2013
{
    /// <summary>当前运行的版本（0 为标准版）</summary>
    public static class VersionInfo
    {
        public static int CurrentEdition { get; set; }
    }
}
