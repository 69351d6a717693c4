namespace RaldaZa.QD2013.PrjCalc
{
    public partial class CalcInfoStack
    {
        public CalcInfoStack(HlTotalRuleTable rules)
        {
            Rules = rules;
        }

        public HlTotalRuleTable Rules { get; private set; }
    }
}
