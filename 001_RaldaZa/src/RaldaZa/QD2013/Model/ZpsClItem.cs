using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 装饰主材、设备项，可有下级组成
    /// </summary>
    [Serializable]
    public partial class ZpsClItem : Element
    {
        private ZpsClList _zpsClItems;

        public string BH { get; set; }

        public string CLMC { get; set; }

        public string CLDW { get; set; }

        public string CLGG { get; set; }

        public string GYFS { get; set; }

        public string GSJD { get; set; }

        public string WZFL { get; set; }

        public string CC { get; set; }

        public string DEBH { get; set; }

        public string DEGCL { get; set; }

        public string ZHBL { get; set; }

        public double SL { get; set; }

        public double DJ { get; set; }

        public double HJ { get; set; }

        public double SHL { get; set; }

        public double JGBL { get; set; }

        public double JGSL { get; set; }

        public double BZXS { get; set; }

        public double CbfRate { get; set; }

        public double YzfRate { get; set; }

        public double DZ { get; set; }

        public double HZ { get; set; }

        public double Price { get; set; }

        public double DePrice { get; set; }

        public double DeHj { get; set; }

        public bool Expanded { get; set; }

        public bool QZGCL { get; set; }

        public ZpsClList ZpsClItems { get => OwnedList(ref _zpsClItems); set => _zpsClItems = value; }

        [XmlIgnore]
        public double Sl { get => SL; set => SL = value; }

        [XmlIgnore]
        public double Hj { get => HJ; set => HJ = value; }

        [XmlIgnore]
        public bool IsTopItem => ParentAs<ZpsClItem>() == null;

        //主材单重、单价
        public double GetZcDz()
        {
            return DZ;
        }

        public double GetZcDj()
        {
            return DJ;
        }

        public override IElementList GetChildElementList()
        {
            return ZpsClItems;
        }
    }

    [Serializable]
    public partial class ZpsClList : ElementList<ZpsClItem>
    {
        [XmlIgnore]
        public bool Calced { get; set; }

        [XmlIgnore]
        public ICalcedInfo CalcedInfo { get; set; }
    }

    public enum ZcListType
    {
        Zc,
        Sb
    }
}
