using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        /// <summary>含量</summary>
        [XmlIgnore]
        public double Hl { get => SL; set => SL = value; }
    }
}
