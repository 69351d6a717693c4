/*
 * Caches one IConfig per file name in a lazily created static dictionary; OpenConfig returns the
 * cached instance, creating it on first request, while FindConfig only looks it up.
 */
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon
{
    public static class ConfigCacheUtils
    {
        private static Dictionary<string, IConfig> m_Configs;
        public static Dictionary<string, IConfig> Configs
        {
            get
            {
                return m_Configs ?? (m_Configs = new Dictionary<string, IConfig>());
            }
        }

        public static IConfig FindConfig(string fileName)
        {
            if (Configs.ContainsKey(fileName))
                return Configs[fileName];
            return null;
        }

        /// <summary>
        /// Names match as exact strings, so two spellings of one path give two separate ConfigX
        /// objects, and a null name throws in the dictionary lookup.
        /// </summary>
        public static IConfig OpenConfig(string fileName)
        {
            var ret = FindConfig(fileName);
            if (ret == null)
            {
                ret = new ConfigX(fileName);
                Configs.Add(fileName, ret);
            }
            return ret;
        }
    }
}
