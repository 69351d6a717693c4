namespace RaldaZa.QD2013
{
    /// <summary>界面的缺省设置（written from its callers: 横向展开、内嵌视图、字体）</summary>
    public static class Default
    {
        public static bool IsFlatLayout { get; set; }

        public static bool IsInnerView { get; set; }

        public static string FontName { get; set; } = System.Drawing.SystemFonts.DefaultFont.Name;
    }
}
