using System.Runtime.CompilerServices;

namespace Ionic.Zlib
{
    public sealed partial class Adler
    {
        private static readonly uint Modulus;
        private static readonly int MaxChunk;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint Adler32(uint adler, byte[] buf, int index, int len)
        {
            if (buf == null)
            {
                return 1u;
            }
            uint low = adler & 65535u;
            uint high = adler >> 16 & 65535u;
            while (len > 0)
            {
                // 5552 is the most bytes that can be summed before high could overflow uint ahead
                // of the reduction below.
                int count = len < MaxChunk ? len : MaxChunk;
                len -= count;
                while (count >= 16)
                {
                    for (int step = 0; step < 16; step++)
                    {
                        low += (uint)buf[index++];
                        high += low;
                    }
                    count -= 16;
                }
                if (count != 0)
                {
                    do
                    {
                        low += (uint)buf[index++];
                        high += low;
                    }
                    while (--count != 0);
                }
                low %= Modulus;
                high %= Modulus;
            }
            return high << 16 | low;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Adler()
        {
            Unreachable();
            RQWhGVDMUMWSa1LadFi(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adler()
        {
            Unreachable();
            // 65521 is the largest prime below 65536.
            Modulus = 65521u;
            MaxChunk = 5552;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrueGate()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalseGate()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Unreachable()
        {
            Debugging.Bootstrapper.EBOjMW6zKNpmd();
        }
    }
}
