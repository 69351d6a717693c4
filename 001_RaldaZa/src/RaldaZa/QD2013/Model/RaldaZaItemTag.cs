namespace RaldaZa.QD2013.Model
{
    /// <summary>项目的标记</summary>
    public static class RaldaZaItemTag
    {
        public const string PropItem = "PropItem";
        public const string MaterItem = "MaterItem";
        public const string MachItem = "MachItem";
        public const string CombItem = "CombItem";
        public const string ItemsItem = "ItemsItem";
        public const string FormulaItem = "FormulaItem";
    }

    /// <summary>工程的标记（工程属性名）</summary>
    public static class RaldaZaTags
    {
        public const string TodayProp = "TodayProp";
    }
}
