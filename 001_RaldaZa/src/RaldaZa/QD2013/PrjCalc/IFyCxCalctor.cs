using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>费用表表达式计算</summary>
    public interface IFyCxCalctor
    {
        void CalcFyCx(FyTable fyTable, VariableProc aVarProc, VariableProc aVarProcEx,
            CalcInfoStack aCalcInfoStack = null, int curPeriodNo = -1, string periodType = "上报",
            Fy_Param_Ext param_Ext = null);
    }
}
