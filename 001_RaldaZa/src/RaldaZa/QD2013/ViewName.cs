namespace RaldaZa.QD2013
{
    /// <summary>视图名</summary>
    public static class ViewName
    {
        /// <summary>扩展视图名：分部分项与措施项目的清单视图（工作内容.内容显示设置 用的同样名字）</summary>
        public static class ExpansionView
        {
            public const string Fbfx = "database_findlists";
            public const string Estimation = "databasecs_findlists";
        }
    }
}
