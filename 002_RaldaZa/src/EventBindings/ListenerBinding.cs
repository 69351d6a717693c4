/*
 * Records one subscription: the Dispatcher it came from, the Observer that receives, and a context
 * object. All three are assigned once in the constructor, after Initialize runs.
 */
namespace EventBindings
{
    using System.Runtime.CompilerServices;
    internal partial class ListenerBinding
    {
        public Dispatcher Source;
        public Observer Listener;
        /// <summary>
        /// Context is stored exactly as given, with no type or null check.
        /// </summary>
        public object Context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListenerBinding(object context, Dispatcher source, Observer listener)
        {
            Initialize(this);
            Context = context;
            Source = source;
            Listener = listener;
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void Initialize(object o)
        {
        }
    }
}
