using System;

namespace RaldaZa.QD2013.Model
{
    public interface IGcCatalogList : IElementList
    {
        new GcCatalog this[int index] { get; set; }
    }

    [Serializable]
    public class CatalogList<T> : ElementList<T>, IGcCatalogList where T : GcCatalog, new()
    {
        GcCatalog IGcCatalogList.this[int index] { get => this[index]; set => this[index] = (T)value; }
    }
}
