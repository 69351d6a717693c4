using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // What the partial summary window reads of a bill list.
    public partial class XmList
    {
        /// <summary>The list is ticked for the partial summary.</summary>
        public bool BXSM { get; set; }

        /// <summary>The entries of the list.</summary>
        [XmlIgnore]
        public List<Element> SubXms => this.Cast<Element>().ToList();

        /// <summary>The catalogs among the entries (a bill list of this model holds bill items only).</summary>
        [XmlIgnore]
        public List<GcCatalog> GcCatalogs => SubXms.OfType<GcCatalog>().ToList();

        /// <summary>The name of the catalog that holds the list.</summary>
        [XmlIgnore]
        public string Mc => (GetOwner() as GcCatalog)?.Name;

        /// <summary>Each bill item of the list and, under it, its child items, depth first.</summary>
        public List<Element> FindAllChildXms()
        {
            var found = new List<Element>();
            foreach (XmItem item in this)
            {
                found.Add(item);
                found.AddRange(item.XmItems.FindAllChildXms());
            }
            return found;
        }
    }
}
