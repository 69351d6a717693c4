namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 电网计算器用的费用程序计算器（FyCxCalctorForYg 由它而来，算法相同，不分期）
    /// </summary>
    public class FyCxCalctor : FyCxCalctorForYg
    {
        public FyCxCalctor(PrjectRule ARule) : base(ARule)
        {
        }
    }
}
