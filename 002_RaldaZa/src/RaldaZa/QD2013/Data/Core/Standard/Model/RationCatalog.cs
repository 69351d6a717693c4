/*
 * Describes one node of a catalog tree: ParentID refers to the parent node, and ChildCatalogs
 * holds the child nodes in memory.
 */
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
    public class RationCatalog
    {
        public RationCatalog()
        {
           ChildCatalogs = new List<RationCatalog>();
        }

        /// <summary>
        /// XmlSerializer skips this list, so a serialized catalog comes out flat and keeps its tree
        /// only through ParentID.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<RationCatalog> ChildCatalogs { get; set; }
        public int? ID { get; set; }
        public int? Idx { get; set; }
        public string name { get; set; }
        public int? ParentID { get; set; }
        public string Descr { get; set; }
        public string Condition { get; set; }
    }
}
