using System.Xml.Serialization;

namespace RaldaZa.QD2013.QDCommon
{
    // The names the material-price window's versions (信息价维护.MatPriceServiceFrm) read and
    // write: those of the same meaning joined to the material's own members, the rest written
    // from the window.
    public partial class XXJMaterialData
    {
        [XmlIgnore] public string Code { get => BH; set => BH = value; }
        [XmlIgnore] public string code { get => BH; set => BH = value; }
        [XmlIgnore] public string Name { get => MC; set => MC = value; }
        [XmlIgnore] public string Spec { get => GG; set => GG = value; }
        [XmlIgnore] public string Unit { get => DW; set => DW = value; }
        [XmlIgnore] public double Price { get => DJ; set => DJ = value; }
        [XmlIgnore] public string Comments { get => BZ; set => BZ = value; }
        [XmlIgnore] public string type { get => Type; set => Type = value; }

        /// <summary>材料类型（如 组合材料）</summary>
        public string Type { get; set; }
        /// <summary>信息价年月、数量、税率、出处及其编号</summary>
        public string Year_Month { get; set; }
        public double Amount { get; set; }
        public double Tax { get; set; }
        public string Source { get; set; }
        public string SourceID { get; set; }
        /// <summary>地区及其编号</summary>
        public string Area { get; set; }
        public string Regin { get; set; }
        public string AreaId { get; set; }
        public string ReginId { get; set; }

        /// <summary>标准编号、名称、序号、指导价、收费名称</summary>
        public string BDBH { get; set; }
        public string BDMC { get; set; }
        public string ZXH { get; set; }
        public double PriceGuidance { get; set; }
        public string SFmc { get; set; }

        /// <summary>城市价格表的 总说明、单价有效日期、综合单价、编码单价、备案单位、结算年份、综合单价(送审)</summary>
        public string ZSD { get; set; }
        public string DJYXRQ { get; set; }
        public double ZHDJ { get; set; }
        public string BMDJ { get; set; }
        public string BADW { get; set; }
        public string JSNF { get; set; }
        public double ZHDJS { get; set; }

        /// <summary>组合材料的除税价、除税均价与含税均价</summary>
        public double NotTaxPrice { get; set; }
        public double NotTaxPriceAverage { get; set; }
        public double TaxPriceAverage { get; set; }
    }
}
