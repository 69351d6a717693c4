using System.Collections.Generic;
using System.Reflection;

namespace RaldaZa.QD2013
{
    /// <summary>语言资源：插件在构造时登记自己所在的程序集，它的资源随之可用</summary>
    public static class Languages
    {
        private static readonly List<Assembly> pluginAssemblies = new List<Assembly>();

        public static IList<Assembly> PluginAssemblies => pluginAssemblies.AsReadOnly();

        public static void AddPluginRes(object plugin)
        {
            Assembly assembly = plugin.GetType().Assembly;
            lock (pluginAssemblies)
            {
                if (!pluginAssemblies.Contains(assembly))
                    pluginAssemblies.Add(assembly);
            }
        }
    }
}
