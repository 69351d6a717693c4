/*
 * Delegate types for a plugin store refresh: one for start, one for progress carrying event args,
 * and one for completion.
 */
namespace RaldaZa.Framework.Core.Plugin
{
    public delegate void PluginStoreRefreshHandler(PluginStoreRefreshProgressEventArgs e);
    public delegate void PluginStoreRefreshOnStartHandler();
    public delegate void PluginStoreRefreshOnCompleteHandler();
}
