using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class Element
    {
        [XmlIgnore]
        public ICalcedInfo CalcedInfo { get; set; }

        //验工各期的报审、审定计算值
        [XmlIgnore]
        public List<ICalcedInfo> Sb_CalcedInfos { get; set; }

        [XmlIgnore]
        public List<ICalcedInfo> Sd_CalcedInfos { get; set; }
    }

    public partial class XmList
    {
        [XmlIgnore]
        public ICalcedInfo CalcedInfo { get; set; }
    }
}
