using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //含税价、不含税价（除税价）
        public double Hsj { get; set; }

        public double Bhsj { get; set; }

        //含税、除税市场价
        public double TaxMarketPrice { get; set; }

        public double ExTaxMarketPrice { get; set; }
    }
}
