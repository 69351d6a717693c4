/*
 * Declares plain data holders: a catalog node that nests child nodes of its own type to form a
 * tree, and an item that groups GkXm entries under a caption.
 */
using System.Collections.Generic;
using RaldaZa.Framework.Extension;

using System.Xml.XPath;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
    }

    public class GcgkCatalogItem
    {
        public string Capation { get; set; }
        public string FilterId { get; set; }

        public string ZyMc { get; set; }
        public string LbMc { get; set; }

        public List<GcgkCatalogItem> CatalogItems { get; set; }

        /// <summary>
        /// The child list starts empty rather than null, so nodes can be appended at once.
        /// </summary>
        public GcgkCatalogItem()
        {
            CatalogItems = new List<GcgkCatalogItem>();
        }


    }

    public class ZyItem
    {
        public string Caption { get; set; }

        public List<GkXm> GkXmList { get; set; }

        /// <summary>
        /// The GkXmList starts empty in the same way.
        /// </summary>
        public ZyItem()
        {
            GkXmList = new List<GkXm>();
        }
    }

}
