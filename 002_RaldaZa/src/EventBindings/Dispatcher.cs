namespace EventBindings
{
    /// <summary>
    /// 事件源（ListenerBinding.Source）
    /// </summary>
    internal class Dispatcher
    {
    }
}
