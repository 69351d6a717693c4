namespace RaldaZa.QD2013.QDBusiness.exports
{
    // 全国导则导出用的费用类别与材料名称表名（常量取其自身的名字）
    public static class HBJJGlobal
    {
        public const string CostTypeJzj = "CostTypeJzj";
        public const string CostTypeGlf = "CostTypeGlf";
        public const string CostTypeQdf = "CostTypeQdf";
    }

    public static class IniHelper
    {
        public const string MCTableNamecgzb = "MCTableNamecgzb";
    }
}
