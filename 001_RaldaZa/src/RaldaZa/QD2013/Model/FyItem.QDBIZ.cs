using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        [XmlIgnore]
        public double 计算基数 { get => JS; set => JS = value; }

        [XmlIgnore]
        public string 备注 { get => Bz; set => Bz = value; }

        [XmlIgnore]
        public FyList 子费项列表 => FyItems;
    }
}
