/*
 * Implements a readable, writable and seekable in-memory stream that keeps its bytes in a list of
 * equal-sized blocks taken from ElleLiaMgr.AllocBuffer, each ElleLiaMgr.BufferSizeBytes long. Byte
 * position p lives in block p / BufferSizeBytes at offset p % BufferSizeBytes. Read and Write walk
 * the blocks using that mapping and advance the shared position, and Write also grows the length.
 * SetLength and WriteString are built on Write, while ReadString copies everything through
 * ToMemStreamUse before decoding. Reset and Dispose hand every block back through
 * ElleLiaMgr.FreeBuffer and leave the stream empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;

namespace ElleLia
{
    //内存流类
    //内存流类不包含GetBuffer和SetBuffer操作，缓存管理起来有些困难，=长度大小固定就可GetBuffer
    public class ElleLiaStream : Stream
    {
        /// <summary>
        /// Count of valid bytes. It can be smaller than Capacity, because shrinking and block
        /// rounding leave spare space in the blocks.
        /// </summary>
        private long m_Length = 0;
        /// <summary>
        /// Cursor, kept within 0..m_Length by the Position setter. Read and Write move it directly.
        /// </summary>
        private long m_Position = 0;
        private List<byte[]> m_Buffers = null;//固定Size大小的申请内存块
        //释放内存
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            //把缓冲区释放掉
            Reset();
            //调用父类Stream的Dispose函数
            base.Dispose(disposing);
        }
        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        public override bool CanSeek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
        //获取内存流的长度
        public override long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Length;
            }
        }
        //设置or获取内存流当前读取的游标位置
        public override long Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Positions past the end are rejected, so bytes beyond Length can only be added
                // through Write or SetLength.
                if (value < 0 || value > m_Length)
                    throw new Exception("无法将流位置设置为该值: " + value + "; " + "当前流长度: " + m_Length);
                else
                    m_Position = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Position; }
        }
        //从内存流中读取数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] outputBuffer, int offset, int count)
        {
            // A zero or negative count returns before the null check, so a null buffer with count
            // 0 returns 0 without throwing.
            if (count <= 0)
                return 0;
            if (outputBuffer == null)
                throw new ArgumentNullException("参数不能为空");

            int currentread = 0;
            //看看读取的开始位置游标在不在内存流的长度界限里面
            if (m_Position >= m_Length || m_Length <= 0)
                return 0;//超界外面直接返回0；

            //开始从内存流中读取数据
            int BufferSize = ElleLiaMgr.BufferSizeBytes;//获取缓冲区的大小
            long PosIndex;                      //最后读取的位置的块索引
            int posInBlock = -1;                //最后读取的位置在块中的红偏移

            while (currentread < count && m_Position < m_Length)
            {
                PosIndex = m_Position / BufferSize;

                byte[] block = m_Buffers[(int)PosIndex];

                // Only the first block read can start mid-block; after it the position sits on a
                // block boundary, so later blocks start at offset 0. Example with 4096-byte
                // blocks, position 4000 and count 200: 96 bytes come from block 0 at offset 4000,
                // then 104 bytes from block 1 at offset 0.
                if (posInBlock < 0)
                    posInBlock = (int)(m_Position % BufferSize);
                else posInBlock = 0;

                int readsize = Math.Min(BufferSize - posInBlock, count - currentread);
                // Clamping to the remaining length means bytes past m_Length in the last block,
                // whether spare or left over from shrinking, are never returned.
                readsize = (int)Math.Min(m_Length - m_Position, readsize);
                Buffer.BlockCopy(block, posInBlock, outputBuffer, offset + currentread, readsize);
                currentread += readsize;
                m_Position += readsize;
            }
            return currentread;
        }
        //游标定位函数，文件流中一个游标位置表示当前读取or写入的位置
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin: Position = offset; break;
                case SeekOrigin.Current: Position = (Position + offset); break;
                // The offset is added to Length, so a negative offset steps back from the end. The
                // result must still fall within 0..Length or the Position setter throws.
                case SeekOrigin.End: Position = Length + offset; break;
                default: throw new Exception("游标移动函数的起始参数值不正确,无法识别的游标定位模式: " + origin.ToString());
            }
            return Position;
        }
        //直接设置长度函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLength(long value)
        {
            if (value >= 0)
            {
                // Growing moves the cursor through Write, so the old position is restored in
                // finally, clamped to the new length.
                long old_pos = m_Position;
                try
                {
                    //长度变小时只修改长度，不释放缓冲区
                    if (value <= m_Length)
                    {
                        // Blocks are kept, so Capacity is unchanged and bytes past the new length
                        // stay in memory until they are overwritten.
                        m_Length = value;
                    }
                    else    //设置的长度比原来的大的话
                    {
                        //先把游标移到末尾
                        Position = m_Length;

                        //再用0向后面填充
                        byte[] data = new byte[value - m_Length];
                        // Growth goes through Write, so blocks are allocated by the same rule, and
                        // the zeros overwrite any stale bytes left from an earlier shrink.
                        Write(data, 0, data.Length);
                    }
                }
                finally
                {
                    if (old_pos > m_Length)
                        m_Position = m_Length;
                    else
                        m_Position = old_pos;
                }
            }
            else throw new ArgumentException("value参数不正确，无法识别");
        }
        //刷新缓冲区
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flush()
        {
        }
        //数据写入内存流的缓冲区
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(byte[] inputBuffer, int offset, int count)
        {
            if (count <= 0)//如果写入个数为0的话
                return;
            if (inputBuffer == null)//参数检查
                throw new ArgumentNullException("参数不能为空");

            int BufferSize = ElleLiaMgr.BufferSizeBytes;//获取缓冲区的大小
            int currentwrite = 0;
            int posInBlock = 0;
            long BlockIndex = -1;
            // Every block the write touches is allocated before copying, so the loop below can
            // index m_Buffers directly. Example with 4096-byte blocks, position 4000 and count
            // 200: 4200 / 4096 = 1, so blocks 0 and 1 must exist.
            long maxBlockIndex = (m_Position + count) / BufferSize;//最大大的缓冲区索引
            byte[] block = null;
            int needWriteBlockCount = m_Buffers.Count;
            while (needWriteBlockCount <= maxBlockIndex)
            {
                m_Buffers.Add(ElleLiaMgr.AllocBuffer());
                needWriteBlockCount++;
            }
            while (currentwrite < count)
            {
                BlockIndex = m_Position / BufferSize;
                posInBlock = (int)(m_Position % BufferSize);
                int writesize = Math.Min(BufferSize - posInBlock, count - currentwrite);

                block = m_Buffers[(int)BlockIndex];
                Buffer.BlockCopy(inputBuffer, offset + currentwrite, block, posInBlock, writesize);
                m_Position += writesize;
                currentwrite += writesize;
            }
            // Writing inside existing data overwrites it in place and leaves the length unchanged;
            // only writing past the end extends it.
            if (m_Position > m_Length)
                m_Length = m_Position;
        }
        //写入指定的字符,如果指定的编码是空的话，就默认使用 UTF8 编码
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteString(string str, Encoding enc = null)
        {
            // A null or empty string writes nothing and does not move the position.
            if (str == null || str.Length == 0)
                return;

            if (enc == null)//如果用户没有传参数也没写，就默认使用UTF8编码
                enc = Encoding.UTF8;

            byte[] writebytes = enc.GetBytes(str);
            Write(writebytes, 0, writebytes.Length);
        }
        //从内存流中读取一个字符串
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadString(Encoding enc = null)
        {
            // An empty stream yields an empty string without creating a copy.
            if (Length == 0)
                return "";

            if (enc == null)//如果参数为空，那么就默认使用UTF8编码
                enc = Encoding.UTF8;
            ElleLiaStreamUse memstream = null;
            try
            {
                memstream = ToMemStreamUse();
                // Decodes the whole content starting at byte 0, whatever the current position is,
                // and leaves this stream's position untouched.
                return enc.GetString(memstream.GetBuffer(), 0, memstream.Length);
            }
            finally
            {
                if (memstream != null) memstream.Dispose();
            }
        }
        //返回一个和文件流内容一样的MemoryUse对象
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElleLiaStreamUse ToMemStreamUse()
        {
            // CopyTo reads from the current position, so the cursor is set to 0 first. The
            // caller's position is then restored in finally, even if the copy throws.
            long old_pos = Position;
            try
            {
                ElleLiaStreamUse ret = new ElleLiaStreamUse();
                Position = 0;
                this.CopyTo(ret.Stream);
                // Rewinds the copy so the caller can read it from the start.
                ret.Stream.Position = 0;
                return ret;
            }
            finally
            {
                Position = old_pos;
            }
        }
        //获取当前内存流所占用的缓冲区的大小（不包含内部额外分配的数据结构的开销）
        public int Capacity
        {
            // Counts whole blocks, so the result is a multiple of BufferSizeBytes and is at least
            // Length.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Buffers.Count * ElleLiaMgr.BufferSizeBytes; }
        }
        //重置
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            //把块的内存返回
            foreach (var b in m_Buffers)
            {
                ElleLiaMgr.FreeBuffer(b);
            }
            // Clearing the list drops this stream's references to the freed blocks, so later reads
            // or writes cannot touch them. A following Write allocates fresh blocks.
            m_Buffers.Clear();
            m_Position = 0;
            m_Length = 0;
        }
	    //构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElleLiaStream()
            : base()
        {
            // No block is allocated until the first Write, so a new stream has Capacity 0.
            m_Buffers = new List<byte[]>();
        }
    }
}
