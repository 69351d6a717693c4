using System;
using System.Collections.Generic;

namespace RaldaZa.Framework.Core.Plugin.Entity
{
    [Serializable]
    public class PluginStore
    {
        public List<PluginInfo> Plugins = new List<PluginInfo>();
    }

    [Serializable]
    public class PluginInfo
    {
        public string Name;
        public string Description;
        public string Type;
        public string AssemblyFile;
        public string InstallPath;
        public string Icon;
    }
}
