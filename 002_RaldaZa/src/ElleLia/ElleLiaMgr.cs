/*
 * Pools byte arrays and MemoryStreams in two concurrent queues so callers can reuse them instead
 * of allocating new ones. The static constructor runs Init with 4 KB buffers and a cap of
 * 1073741824 items per queue, so any later Init call returns without changing anything. Alloc
 * methods take a pooled item or create a new one, and Free methods put items back while the queue
 * is under MaxQLength.
 */
using System.IO;
using System.Collections.Concurrent;
using System;

namespace ElleLia
{
    public static class ElleLiaMgr
    {
        public static Int32 BufferSizeBytes;
        /// <summary>
        /// A value of zero or less turns off pooling in both Free methods.
        /// </summary>
        public static Int32 MaxQLength = 0;
        static ConcurrentQueue<Byte[]> _qByteBuffer = new ConcurrentQueue<Byte[]>();
        static ConcurrentQueue<MemoryStream> _qStreamBuffer;
        static Boolean _bInitialized = false;
        static ElleLiaMgr()
        {
            _qStreamBuffer = new ConcurrentQueue<MemoryStream>();
            _bInitialized = false;
            Init(4 * 1024, 1 * 1024 * 1024 * 1024);
        }
        public static void Init(Int32 nBufferSizeBytes, Int32 nMaxQLength)
        {
            if (_bInitialized)
                return;
            BufferSizeBytes = nBufferSizeBytes;
            MaxQLength = nMaxQLength;
            _bInitialized = true;
        }
        static void CheckInited()
        {
            if(_bInitialized == false)
                throw new Exception("!!!! Memory Stream Queue has no been Initialized! !!!!");
        }
        public static Int32 BufferCount
        {
            get { return _qByteBuffer.Count; }
        }
        public static Byte[] AllocBuffer()
        {
            CheckInited();
            // Returns the first pooled array; freed arrays are not size-checked, so its length may
            // differ from BufferSizeBytes.
            while (_qByteBuffer.TryDequeue(out Byte[] tmp))
            {
                return tmp;
            }
            return new Byte[BufferSizeBytes];
        }
        public static void FreeBuffer(Byte[] buffer)
        {
            CheckInited();

            if(MaxQLength <= 0)
                return;
            if(_qByteBuffer.Count >= MaxQLength)
                return;
            if(buffer == null)
                return;
            _qByteBuffer.Enqueue(buffer);
        }
        public static Int32 StreamCount
        {
            get { return _qStreamBuffer.Count; }
        }
        public static MemoryStream AllocStream()
        {
            CheckInited();
            while (_qStreamBuffer.TryDequeue(out MemoryStream tmp))
            {
                return tmp;
            }
            return new MemoryStream();
        }
        public static void FreeStream(MemoryStream stream)
        {
            CheckInited();
            if (stream == null)
                return;
            if(MaxQLength <= 0)
                return;
            if(_qStreamBuffer.Count >= MaxQLength)
                return;
            // Rewinds and empties the stream so the next AllocStream caller gets a blank one; with
            // Length at zero, Capacity can then be lowered.
            stream.Seek(0, SeekOrigin.Begin);
            stream.SetLength(0);
            // With 4096-byte buffers, a stream whose capacity is 32768 or more is cut back to
            // 4096.
            if (stream.Capacity >= BufferSizeBytes * 8)
                stream.Capacity = BufferSizeBytes;    //必须小于BufferSize* 8
            _qStreamBuffer.Enqueue(stream);
        }
    }
}
