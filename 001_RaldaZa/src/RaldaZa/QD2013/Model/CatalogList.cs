using System;

namespace RaldaZa.QD2013.Model
{
    [Serializable]
    public class CatalogList<T> : ElementList<T> where T : GcCatalog, new()
    {
    }
}
