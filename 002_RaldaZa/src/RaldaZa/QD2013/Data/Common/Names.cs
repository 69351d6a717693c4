namespace RaldaZa.QD2013.Data.Common
{
    /// <summary>
    /// 目录模板文件中的节点名与属性名（各取其名）
    /// </summary>
    public static class Names
    {
        public const string CL = "CL";
        public const string D2 = "D2";
        public const string NM = "NM";
        public const string OC = "OC";
        public const string PT = "PT";
        public const string SH = "SH";
    }
}
