using System.Runtime.CompilerServices;

namespace ConstantTables
{
    internal static class ValueTable
    {
        internal static readonly int HeaderLength;
        internal static readonly int TrailerLength;
        internal static readonly int MaxDepth;
        internal static readonly int ByteRange;
        internal static readonly int Offset;
        internal static readonly int CombinedOffset;
        internal static readonly int InitialCount;
        internal static readonly int RetryLimit;
        internal static readonly int WindowBits;
        internal static readonly int ChunkSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ValueTable()
        {
            // Runs before any field is assigned, so anything it reads from this class is still
            // zero.
            HaltSignal();
            HeaderLength = 15;
            TrailerLength = 19;
            MaxDepth = 30;
            ByteRange = 256;
            Offset = 29;
            // ByteRange and Offset must be assigned first, since before that they still read as
            // zero. Here 256 + 1 + 29 = 286.
            CombinedOffset = ByteRange + 1 + Offset;
            InitialCount = 7;
            RetryLimit = 16;
            WindowBits = 17;
            ChunkSize = 18;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HaltSignal()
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
    }
}
