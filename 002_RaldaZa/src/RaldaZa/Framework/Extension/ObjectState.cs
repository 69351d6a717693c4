/*
 * Tracks, process-wide, whether any serialization or deserialization is under way, using counters
 * so that nested or concurrent Begin/End pairs are each counted. A state reads as active while its
 * counter is above zero, so every Begin needs a matching End. An extra End pushes the count below
 * zero, and the state then reads inactive until enough Begins make up the difference.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace RaldaZa.Framework.Extension
{
    public static class ObjectState
    {
        private static long serializering;
        private static long deSerializering;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Serializering()
        {
            return serializering > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeginSerializer()
        {
            Interlocked.Increment(ref serializering);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EndSerializer()
        {
            Interlocked.Decrement(ref serializering);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeSerializering()
        {
            return deSerializering > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeginDeSerializer()
        {
            Interlocked.Increment(ref deSerializering);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EndDeSerializer()
        {
            Interlocked.Decrement(ref deSerializering);
        }
    }
}
