using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.Model
{
    // Period (验工) results of a list that the progress calculator keeps and reads.
    public partial class XmList
    {
        // 各期上报、审定的计算结果
        [System.Xml.Serialization.XmlIgnore]
        public List<ICalcedInfo> Sb_CalcedInfos { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<ICalcedInfo> Sd_CalcedInfos { get; set; }

        // 前 count 期各期的上报、审定合价
        public double[] GetSbHjList(int count)
        {
            return Enumerable.Range(0, count).Select(GetSbHj).ToArray();
        }

        public double[] GetSdHjList(int count)
        {
            return Enumerable.Range(0, count).Select(GetSdHj).ToArray();
        }
    }
}
