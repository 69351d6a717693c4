namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 含量汇总规则表：计算器把它交给各层的计算值栈
    /// </summary>
    public class HlTotalRuleTable
    {
        /// <summary>含量计算回调规则</summary>
        public HlCalcRuleList Hljsb2 { get; set; }
    }
}
