namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>验工材料汇总的列名与文字常量</summary>
    public static class StringConst
    {
        public const string All = "All";
        public const string CdBzqz = "CdBzqz";
        public const string CdDjs = "CdDjs";
        public const string CdDjzdf = "CdDjzdf";
        public const string CdDwcSdjchj = "CdDwcSdjchj";
        public const string CdDwjc = "CdDwjc";
        public const string CdFxfd = "CdFxfd";
        public const string CdGyfs = "CdGyfs";
        public const string CdHzWcSbjchj = "CdHzWcSbjchj";
        public const string CdHzWcSdhj = "CdHzWcSdhj";
        public const string CdHzWcSdjchj = "CdHzWcSdjchj";
        public const string CdHzWcSdsl = "CdHzWcSdsl";
        public const string CdJcl = "CdJcl";
        public const string CdJqj = "CdJqj";
        public const string CdSbsl = "CdSbsl";
        public const string CdSdhj = "CdSdhj";
        public const string CdSl = "CdSl";
        public const string CdWcSdhj = "CdWcSdhj";
        public const string CdWcSdjchj = "CdWcSdjchj";
        public const string CdZdjs = "CdZdjs";
        public const string FxfdFormat = "FxfdFormat";
        public const string HzclLb = "HzclLb";
        public const string HzsbLb = "HzsbLb";
        public const string JgzsTzfText = "JgzsTzfText";
        public const string SdGyfs = "SdGyfs";
        public const string TcCont = "TcCont";
    }
}
