/*
 * Declares a serializable record plus four subclasses of entity types; the Plus types add a
 * ListingID and idx position, or a list of child catalogs of the base type.
 */
using System;


namespace RaldaZa.QD2013.Data.Entity
{
	[Serializable]
	public class WorkContents
	{
		public int ID { get; set; }

		public string Name { get; set; }

		public string DW { get; set; }
	}

    /// <summary>
    /// The Serializable attribute is not inherited, so it does not mark this subclass.
    /// </summary>
    public class WorkContentsPlus : WorkContents
    {
        public int ListingID { get; set; }

        public int idx { get; set; }

    }

    public class PropertiesPlus : Properties
    {
        public int ListingID { get; set; }

        public int idx { get; set; }

    }

    public class RationCatalogPlus : RationCatalog
    {
        /// <summary>
        /// No initializer, so the list stays null until assigned.
        /// </summary>
        public System.Collections.Generic.List<RationCatalog> ChildCatalogs { get; set; }

    }

    public class CatalogPlus : Catalog
    {
        public System.Collections.Generic.List<Catalog> ChildCatalogs { get; set; }

    }
}
