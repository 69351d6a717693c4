using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>含量汇总规则的匹配方式</summary>
    public enum HTotalMatch
    {
        无,
        编码,
        名称,
        类别,
        类别2,
        类别3,
        父子类别,
        子类别,
        级别,
        主要材料,
        供应方式,
        暂估材料,
        估价材料,
        单位,
        耗量单价不等于基价,
        材料来源
    }

    /// <summary>
    /// 含量汇总规则项：按匹配条件把含量汇总到计算项
    /// </summary>
    public class HlCalcRuleItem
    {
        public int hlRuleNo { get; set; }
        /// <summary>汇总到的计算项</summary>
        public string Gslb { get; set; }
        public HlTotalType Hlx { get; set; }
        public string Nr { get; set; }
        public HTotalMatch HMatch { get; set; }
        public string Nr2 { get; set; }
        public HTotalMatch HMatch2 { get; set; }
        /// <summary>比例（表达式）</summary>
        public string Bl { get; set; }
        public bool NeedCalc2 { get; set; }
        public int SumDepth { get; set; }
    }
}
