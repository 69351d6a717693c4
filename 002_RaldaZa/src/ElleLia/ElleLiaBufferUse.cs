/*
 * Holds a byte buffer taken from ElleLiaMgr.AllocBuffer when the object is built and gives it back
 * through ElleLiaMgr.FreeBuffer on Dispose, so a using block bounds how long the buffer is held.
 * Initialize runs on the new instance before the buffer is allocated.
 */
namespace ElleLia
{
    using System;
    using System.Runtime.CompilerServices;

    public partial class ElleLiaBufferUse : IDisposable
    {
        public byte[] Buffer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElleLiaBufferUse()
        {
            Initialize(this);
            Buffer = (byte[])AllocateBuffer();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Buffer is set to null after it is released, so a second Dispose call does nothing
            // and the same array is never handed back twice.
            if (Buffer != null)
            {
                ReleaseBuffer(Buffer);
                Buffer = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AllocateBuffer() { return ElleLiaMgr.AllocBuffer(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseBuffer(object buffer) { ElleLiaMgr.FreeBuffer((byte[])buffer); }
    }
}
