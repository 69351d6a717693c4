namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    //分享库窗体交给 ShareService 的数据类型键：定额分享窗体传 "treeView3"（取定额、选中前清除高亮）
    public static class QStandardType
    {
        public const string DingE = "treeView3";
        public const string YuanGu = DingE;
    }
}
