namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    public static class CalcedKeyConst
    {
        public const string 人工费 = "人工费";
        public const string 材料费 = "材料费";
        public const string 施工配制机械费 = "施工配制机械费";
        public const string 管理费 = "管理费";
        public const string 利润 = "利润";
        public const string 风险费用 = "风险费用";
    }
}
