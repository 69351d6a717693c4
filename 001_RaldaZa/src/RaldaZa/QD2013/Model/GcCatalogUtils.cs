using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 目录的查找
    /// </summary>
    public static class GcCatalogUtils
    {
        // catalog 下（各级）有满足 match 的目录时 found 置为 true
        public static void ChildCatalogs(GcCatalog catalog, Func<GcCatalog, bool> match, ref bool found)
        {
            foreach (GcCatalog child in catalog.GetCatalogs())
            {
                if (found)
                    return;
                if (match(child))
                    found = true;
                else
                    ChildCatalogs(child, match, ref found);
            }
        }
    }
}
