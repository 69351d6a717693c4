namespace EventBindings
{
    /// <summary>
    /// 事件监听者（ListenerBinding.Listener）
    /// </summary>
    internal class Observer
    {
    }
}
