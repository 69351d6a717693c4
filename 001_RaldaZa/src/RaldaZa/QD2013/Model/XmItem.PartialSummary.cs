using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        /// <summary>The item's total is zero.</summary>
        [XmlIgnore]
        public bool IsZero => Hj == 0;

        /// <summary>The code of the catalog entry the item stands for.</summary>
        public string AliasCode { get; set; }
    }
}
