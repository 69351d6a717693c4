using System.Collections.Generic;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>含量汇总规则项的列表，按序号取</summary>
    public class HlCalcRuleList : List<HlCalcRuleItem>
    {
        public HlCalcRuleItem GetItem(int index) => this[index];
    }
}
