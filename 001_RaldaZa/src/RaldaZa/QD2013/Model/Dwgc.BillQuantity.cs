using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        //专业：取费依据（定额专业）
        [XmlIgnore]
        public GcKeyValue Specialty => new GcKeyValue { Name = nameof(Specialty), Value = Info.Ration };
    }
}
