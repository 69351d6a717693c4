using System.Runtime.CompilerServices;

namespace BufferHolders
{
    internal sealed partial class StreamBuffer
    {
        internal static readonly object LockA;
        internal static readonly object LockB;
        internal static readonly object LockC;
        internal static readonly object LockD;
        internal static readonly object LockE;
        /// <summary>
        /// Held as object. The constructor stores a short[] here and an int[] in Indices, so
        /// readers must cast back to those types.
        /// </summary>
        internal object Samples;
        internal object Indices;
        /// <summary>
        /// Stored exactly as passed, with no check against the array lengths.
        /// </summary>
        internal int Start;
        internal int Count;
        internal int Length;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StreamBuffer(short[] samples, int[] indices, int start, int count, int length)
        {
            AbortSignal();
            G48ZrjDg1coj8ZRnF55(this);
            this.Samples = samples;
            this.Indices = indices;
            this.Start = start;
            this.Count = count;
            this.Length = length;
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void G48ZrjDg1coj8ZRnF55(object o)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AbortSignal()
        {
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitArrayFromHandle(object array, System.RuntimeFieldHandle handle)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, handle);
        }
    }
}
