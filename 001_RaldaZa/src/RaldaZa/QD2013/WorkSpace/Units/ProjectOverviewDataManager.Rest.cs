namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
        // 配置项：单位工程名称随专业改名（缺失的常量：取其自身的名称）
        public const string PizBzPrpjectFeeUse2017 = "PizBzPrpjectFeeUse2017";
    }
}
