using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 电网计算器用的费用程序计算器：算法同 FyCxCalctorForYg，不分期；可带计算选项，带规费比例
    /// </summary>
    public class FyCxCalctor : FyCxCalctorForYg
    {
        public FyCxCalctor(PrjectRule ARule) : base(ARule)
        {
        }

        //规费比例（为空时不按比例）
        public string GFYScale { get; set; } = "";

        //计算选项为空时按当前期（不分期）计算
        public void CalcFyCx(FyTable fyTable, VariableProc aVarProc, VariableProc aVarProcEx, CalcInfoStack aCalcInfoStack, bool? calcOption)
        {
            CalcFyCx(fyTable, aVarProc, aVarProcEx, aCalcInfoStack, -1, "上报", null);
        }
    }
}
