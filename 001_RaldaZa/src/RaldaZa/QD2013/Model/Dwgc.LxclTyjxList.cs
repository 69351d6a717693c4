using RaldaZa.QD2013.Model.零星材料_通用机械;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        public LxclTyjxList LxclTyjxList { get; set; } = new LxclTyjxList { Items = new ElementList<RaldaZa.QD2013.工程量.Helps.LxclTyjxItem>() };

        [System.Xml.Serialization.XmlIgnore]
        public bool IsLxclTyjxListLoaded { get; set; }
    }
}
