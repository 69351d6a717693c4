using System.Collections.Generic;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 计算结果：按编码存的各项计算值
    /// </summary>
    public interface ICalcedInfo
    {
        double FindCalcedValue(string code);

        double GetFyValue(string name);

        //按编码，再按名称取值
        double GetDouble(string code);

        IEnumerable<InfoItem> GetInfoItems();

        //费用程序取变量值（VariableProc）
        void DoOnVariable(string name, out double value, out bool found);

        void ScaleInfo(double scale);
    }
}
