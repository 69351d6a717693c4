using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    //导出与比对界面用的费用项名称
    public partial class FyItem
    {
        [XmlIgnore]
        public double Price { get => DJ; set => DJ = value; }

        [XmlIgnore]
        public double Amount { get => JE; set => JE = value; }

        //计算基数的值与代码

        [XmlIgnore]
        public double Jsje { get => JS; set => JS = value; }

        [XmlIgnore]
        public string 计算基础 { get => Jsjc; set => Jsjc = value; }

        //与 Jsjc 只差大小写

        [XmlIgnore]
        public double 数量 { get => SL; set => SL = value; }

        [XmlIgnore]
        public string 单位 { get => DW; set => DW = value; }

        [XmlIgnore]
        public string 编码 { get => BH; set => BH = value; }

        [XmlIgnore]
        public string ItemName { get => MC; set => MC = value; }

        [XmlIgnore]
        public int Index => IndexInList();

        public double FeeTotalSum()
        {
            return HJ;
        }
    }

    public partial class FyList
    {
        //按名称找费用项，没有且 create 时新建
        public FyItem FindOrCreate(string name, bool deep, bool create)
        {
            FyItem f = FindByName(name, deep);
            if (f == null && create)
            {
                f = NewItem();
                f.MC = name;
            }
            return f;
        }
    }

    public partial class HLItem
    {
        [XmlIgnore]
        public string Category { get => LB; set => LB = value; }

        //汇总时：含量数量中不按定额计的部分
        [XmlIgnore]
        public double HlSlNounDeSl { get; set; }
    }
}
