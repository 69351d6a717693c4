using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        /// <summary>"1" for a catalog with no catalogs under it, else "0".</summary>
        [XmlIgnore]
        public string IsLastCatalog => GetCatalogs() == null || GetCatalogs().Count == 0 ? "1" : "0";
    }
}
