namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        //清单界面动作用到的文字资源（各取其名）
        internal const string MatchZbRule = "MatchZbRule";
        internal const string 刷新图文工料机_描述 = "刷新图文工料机_描述";
    }
}
