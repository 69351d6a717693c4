using System.Collections.Generic;
using RaldaZa.QD2013.Model.验工.公用;

namespace RaldaZa.QD2013.Model
{
    // The period values that the report parameters of a period (验工) project read.
    public partial class GcCatalog
    {
        /// <summary>第 period 期报审（yptSb）或审定（yptSd）计算值中名为 name 的值；该期未算时为 0</summary>
        public double getPeriodValue(string name, int period, YgPeriodType type)
        {
            List<ICalcedInfo> infos = type == YgPeriodType.yptSb ? Sb_CalcedInfos : Sd_CalcedInfos;
            if (infos == null || period < 0 || period >= infos.Count || infos[period] == null)
                return 0;
            return infos[period].GetDouble(name);
        }

        /// <summary>本目录计算值中名为 name 的值；未算时为 null</summary>
        public object getCheckData(string name)
        {
            return CalcedInfo == null ? null : CalcedInfo.GetDouble(name);
        }
    }
}
