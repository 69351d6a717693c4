using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw
    {
        // 说明类汇总项的子项工程量表达式：以取费基数代入“人材机系数”后求值，按工料机数量位数规则保留 2 位
        // （同 ProjectCalctorOfDw.6 的 CalcNumber）
        private string CalcJcSlExp(string strNumber, double brlv, XmItem xm)
        {
            double number = calctor.Calculate(strNumber.Replace("人材机系数", brlv.ToString()), null);
            switch (GcCalcWsRule.Current.WsHlSl)
            {
                case 0:
                    number = Convert.ToSingle(GcMath.Round(number, 2));
                    break;
                case 1:
                case 2:
                    number = GcMath.Round(number, 2);
                    break;
            }
            return number.ToString();
        }
    }
}
