using System;

namespace RaldaZa.QD2013.Model
{
    public interface IGcCatalogList : IElementList
    {
    }

    [Serializable]
    public class CatalogList<T> : ElementList<T>, IGcCatalogList where T : GcCatalog, new()
    {
    }
}
