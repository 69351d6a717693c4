using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class Element
    {
        [XmlIgnore]
        public ICalcedInfo CalcedInfo { get; set; }
    }

    public partial class XmList
    {
        [XmlIgnore]
        public ICalcedInfo CalcedInfo { get; set; }
    }
}
