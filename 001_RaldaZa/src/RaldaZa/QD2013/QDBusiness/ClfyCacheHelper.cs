using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness
{
    // The material-fee summaries' cache files, kept by file while the project is made.
    public static class ClfyCacheHelper
    {
        private static readonly Dictionary<string, JgSyBaseItem> cache = new Dictionary<string, JgSyBaseItem>();

        public static string GetCacheFile(string name)
        {
            return QdPath.GetNewCacheFile();
        }

        public static void UpdateClfyCache(JgSyBaseItem item)
        {
            if (item != null && !string.IsNullOrEmpty(item.CacheFile))
                cache[item.CacheFile] = item;
        }

        public static void ClearCache()
        {
            cache.Clear();
        }
    }

    // The other-items summary's cache table.
    public static class QTXMHelper
    {
        private static readonly List<string> tables = new List<string>();

        public static string GetCacheTableName()
        {
            string name = QdPath.GetNewCacheFile();
            tables.Add(name);
            return name;
        }

        public static void ClearCache()
        {
            tables.Clear();
        }
    }

    // Unit-project settings.
    public static class DwgcHelper
    {
        public static void SetMultiInstall(Dwgc dwgc, bool value)
        {
            if (dwgc != null)
                dwgc.MultiInstall = value;
        }
    }
}
