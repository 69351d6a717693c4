namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 含量汇总规则表：计算器把它交给各层的计算值栈
    /// </summary>
    public class HlTotalRuleTable
    {
    }
}
