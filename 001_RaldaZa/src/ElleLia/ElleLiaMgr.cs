/*
 * Keeps a static pool of byte arrays and MemoryStreams in two concurrent queues so callers can
 * reuse them instead of allocating new ones. Alloc methods take an item from the matching queue,
 * or create a new one when it is empty. Free methods put an item back unless it is null, pooling
 * is off, or that queue has reached MaxQLength.
 */
using System;
using System.Collections.Concurrent;
using System.IO;

namespace ElleLia
{
    /// 
    /// 内存池
    /// 
    public static class ElleLiaMgr
    {
        /// 
        /// 缓冲区长度
        /// 
        public static int BufferSizeBytes;
        /// 
        /// 内存池长度
        /// 
        public static int MaxQLength;

        /// 
        /// 缓冲区队列
        /// 
        static private ConcurrentQueue<byte[]> bufferQueue = new ConcurrentQueue<byte[]>();

        /// 
        /// 流缓冲区队列
        /// 
        static private ConcurrentQueue<MemoryStream> streamQueue = new ConcurrentQueue<MemoryStream>();

        /// 
        /// 是否已经初始化
        /// 
        static private bool isInitialized = false;

        static ElleLiaMgr()
        {
            // Runs before any member is first used, so a caller's own Init call later returns at
            // the guard and these defaults stay: 4096-byte buffers and a cap of 1073741824 items
            // per queue.
            Init(1024 * 4, 1024 * 1024 * 1024);
        }

        /// 
        /// 初始化内存池
        /// 
        /// 缓冲区长度
        /// 内存池长度
        public static void Init(int nBufferSizeBytes = 1024 * 4, int nMaxQLength = 1024 * 1024 * 1024)
        {
            // Only the first call sets the values; any later call leaves the buffer size and cap
            // as they are.
            if (isInitialized)
            {
                return;
            }

            BufferSizeBytes = nBufferSizeBytes;
            MaxQLength = nMaxQLength;
            isInitialized = true;
        }

        /// 
        /// 缓冲区队列中的数量
        /// 
        public static int BufferCount
        {
            get { return bufferQueue.Count; }
        }

        /// 
        /// 申请缓冲区
        /// 
        public static byte[] AllocBuffer()
        {
            CheckInit();

            byte[] buffer;
            // Buffers come back with the contents left by their last user, because FreeBuffer does
            // not clear them.
            if (bufferQueue.TryDequeue(out buffer))
            {
                return buffer;
            }

            // New arrays are BufferSizeBytes long, but a reused one has whatever length was freed,
            // since FreeBuffer does not check the length.
            return new byte[BufferSizeBytes];
        }

        /// 
        /// 释放缓冲区
        /// 
        public static void FreeBuffer(byte[] buffer)
        {
            CheckInit();

            if (buffer == null)
            {
                return;
            }

            // A cap of zero or less turns pooling off, and freed buffers are simply dropped.
            if (MaxQLength <= 0)
            {
                return;
            }

            if (bufferQueue.Count >= MaxQLength)
            {
                return;
            }

            bufferQueue.Enqueue(buffer);
        }

        /// 
        /// 流队列中的数量
        /// 
        public static int StreamCount
        {
            get { return streamQueue.Count; }
        }

        /// 
        /// 申请流
        /// 
        public static MemoryStream AllocStream()
        {
            CheckInit();

            MemoryStream steam;
            if (streamQueue.TryDequeue(out steam))
            {
                return steam;
            }

            return new MemoryStream();
        }

        /// 
        /// 释放流
        /// 
        public static void FreeStream(MemoryStream stream)
        {
            CheckInit();

            if (stream == null)
            {
                return;
            }

            if (MaxQLength <= 0)
            {
                return;
            }

            if (streamQueue.Count >= MaxQLength)
            {
                return;
            }

            // Resets the stream so the next AllocStream caller gets an empty stream at position 0.
            stream.Position = 0;
            stream.SetLength(0);

            // Shrinks streams that grew large so the pool does not hold big arrays. With 4096-byte
            // buffers, a capacity of 32768 or more is cut back to 4096.
            if (stream.Capacity >= BufferSizeBytes * 8)
            {
                stream.Capacity = BufferSizeBytes;
            }

            streamQueue.Enqueue(stream);
        }

        /// 
        /// 检查是否已经初始化
        /// 
        static private void CheckInit()
        {
            if (!isInitialized)
            {
                throw new Exception("ElleLiaMgr未初始化");
            }
        }
    }
}
