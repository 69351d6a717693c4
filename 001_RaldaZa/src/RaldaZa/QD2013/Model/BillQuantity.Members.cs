using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        /// <summary>0-based position in the owning list.</summary>
        [XmlIgnore]
        public int RowIndex => IndexInList();

        /// <summary>Set when the bill screen focuses this item.</summary>
        [XmlIgnore]
        public bool IsActive { get; set; }
    }

    public partial class GcCatalog
    {
        [XmlIgnore]
        public int RowIndex => IndexInList();
    }
}
