using System;
using RaldaZa.Framework.Core.Plugin.Entity;

namespace RaldaZa.Framework.Core.Plugin
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PluginAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class PluginStoreRefreshProgressEventArgs : EventArgs
    {
        public PluginStoreRefreshProgressEventArgs(PluginInfo plugin, int total, int position)
        {
            Plugin = plugin;
            Total = total;
            Position = position;
        }

        public PluginInfo Plugin { get; private set; }
        public int Total { get; private set; }
        public int Position { get; private set; }
    }
}
