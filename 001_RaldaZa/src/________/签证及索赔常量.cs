namespace 签证及索赔计价表.Actions.Derived_Actions
{
    /// <summary>费用项的变量名</summary>
    public static class 费用项Bl
    {
        public const string 其他费 = "其他费";
        public const string 分部工程费 = "分部工程费";
        public const string 其他项目费 = "其他项目费";
    }

    /// <summary>增加默认费用的工程范围</summary>
    public static class 况Care
    {
        public const string QxGc = "QxGc";
        public const string SxGc = "SxGc";
        public const string XxGc = "XxGc";
    }

    /// <summary>默认费用的模板名</summary>
    public static class 费用表
    {
        public const string 松江定额库 = "松江定额库";
        public const string 个性文明库 = "个性文明库";
        public const string 青浦定额库 = "青浦定额库";
    }

    /// <summary>默认费用设置项的编号</summary>
    public static class BH
    {
        public static class QtxmXxXxBH
        {
            public const string JSFF = "JSFF";
            public const string PD = "PD";
            public const string FLat = "FLat";
        }
    }
}
