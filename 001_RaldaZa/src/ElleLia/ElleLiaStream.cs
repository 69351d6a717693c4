/*
 * Implements an in-memory, seekable read/write stream whose bytes live in a list of fixed-size
 * blocks from ElleLiaMgr.AllocBuffer, each ElleLiaMgr.BufferSizeBytes long. The byte at position p
 * sits in block p / BufferSizeBytes, at offset p % BufferSizeBytes. Write adds blocks as needed
 * and advances length. Read, Seek and SetLength work within length, and SetLength grows the stream
 * by writing zeros through Write. Reset and Dispose hand every block back through
 * ElleLiaMgr.FreeBuffer and empty the stream. ToMemStreamUse and ReadString copy the whole content
 * without moving the caller's position.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace ElleLia
{
    public class ElleLiaStream : Stream
    {
        /// <summary>
        /// Logical end of the data; it can be smaller than Capacity because shrinking through
        /// SetLength keeps the blocks.
        /// </summary>
        private long length;
        /// <summary>
        /// Next byte to read or write; the Position setter keeps it within 0..length.
        /// </summary>
        private long position;
        /// <summary>
        /// Blocks in order; entry i holds the bytes from i*BufferSizeBytes up to the next block
        /// boundary.
        /// </summary>
        private System.Collections.Generic.List<byte[]> blockList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Returns the blocks to the pool before the base dispose runs.
            Reset();
            base.Dispose(disposing);
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }


        public override bool CanSeek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }


        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }


        public override long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return length;
            }
        }

        public override long Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return position;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Seeking past the end is rejected here, so Seek cannot create gaps; the stream
                // grows only through SetLength or Write.
                if (value < 0 || value > length) throw new Exception($"成员操作:Position.set,value:{value},length:{length}");
                position = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] outputBuffer, int offset, int count)
        {
            if (count <= 0)
                return 0;
            if (outputBuffer == null)
                throw new ArgumentNullException("bytes==null");
            if (position >= length)
                return 0;

            int readedCount = 0;
            long blockIndex = -1;
            int blockLen = ElleLiaMgr.BufferSizeBytes;
            int blockOffset = -1;
            // Copies one block segment per pass. Example with block size 4096, position 4000,
            // count 200 and length 5000: the first pass copies 96 bytes from offset 4000 of block
            // 0, the second copies 104 bytes from offset 0 of block 1, and the method returns 200.
            while (readedCount < count)
            {
                if (position >= length)
                    break;
                blockIndex = position / blockLen;
                var temp = blockList[(int)blockIndex];
                // Only the first pass starts mid-block; later passes start at offset 0 because
                // position then sits on a block boundary.
                blockOffset = (blockOffset < 0) ? (int)(position % blockLen) : 0;
                int onceCount = Math.Min(blockLen - blockOffset, count - readedCount);
                // Clamps to the remaining data, so reads stop at length even when the block holds
                // more bytes.
                onceCount = (int)Math.Min((length - position), (long)onceCount);
                Buffer.BlockCopy(temp, blockOffset, outputBuffer, offset + readedCount, onceCount);
                position += onceCount;
                readedCount += onceCount;
            }
            return readedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Seek(long offset, SeekOrigin origin)
        {
            // Every case goes through the Position setter, so a target outside 0..Length throws
            // and leaves position unchanged.
            switch (origin)
            {
                case SeekOrigin.Begin:
                    Position = offset;
                    break;
                case SeekOrigin.Current:
                    Position += offset;
                    break;
                case SeekOrigin.End:
                    Position = Length + offset;
                    break;
                default:
                    throw new Exception("Seek origin error," + origin);
            }

            return this.position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLength(long value)
        {
            if (value < 0)
                throw new ArgumentException("SetLength value==");

            // Saved so the finally block can restore the caller's position after the growing write
            // moves it.
            var op = position;
            try
            {
                // Shrinking only lowers length; the blocks stay allocated and the bytes past the
                // new end are not cleared.
                if (value <= length)
                {
                    this.length = value;
                    return;
                }

                Position = length;
                // A new array is zero-filled, so the added range reads as zeros; Write allocates
                // any blocks it needs.
                byte[] outBuf = new Byte[value - length];
                this.Write(outBuf, 0, outBuf.Length);
            }
            finally
            {
                // After a shrink the old position may lie past the new length, so it is clamped to
                // the end.
                if (op > length)
                    this.position = length;
                else
                    this.position = op;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flush()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(byte[] inputBuffer, int offset, int count)
        {
            if (count <= 0)
                return;

            if (inputBuffer == null) throw new ArgumentNullException(nameof(inputBuffer));

            int blockLen = ElleLiaMgr.BufferSizeBytes;
            // Index of the block that holds offset position+count. Every block up to it is
            // allocated first, so the copy loop never indexes past the list. Example: block size
            // 4096, position 4000 and count 200 give index 1.
            int lastBlockIndex = (int)((position + count) / blockLen);

            int blockCount = blockList.Count;
            while (blockCount <= lastBlockIndex)
            {
                blockList.Add(ElleLiaMgr.AllocBuffer());
                blockCount++;
            }

            int blockOffset = (int)(position % blockLen);
            long bidx = -1;
            int writedCount = 0;
            byte[] curBlk = null;

            while (writedCount < count)
            {
                long blkIndex = position / blockLen;
                // After the first pass, position sits on a block boundary, so later copies start
                // at offset 0.
                if (bidx >= 0)
                    blockOffset = 0;
                bidx = blkIndex;
                curBlk = blockList[(int)bidx];
                int onceCount = Math.Min(blockLen - blockOffset, count - writedCount);

                Buffer.BlockCopy(inputBuffer, offset + writedCount, curBlk, blockOffset, onceCount);

                position += onceCount;
                writedCount += onceCount;
            }

            // Writing inside existing data leaves length alone; only writing past the end extends
            // it.
            if (position > length)
                length = position;
        }
        #region 辅助..

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteString(string str, Encoding enc = null)
        {
            // Null or empty strings write nothing.
            if (str == null)
                return;
            if (str.Length == 0)
                return;
            if (enc == null)
                enc = Encoding.UTF8;
            byte[] dats = enc.GetBytes(str);
            this.Write(dats, 0, dats.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadString(Encoding enc = null)
        {
            if (Length == 0)
                return "";
            if (enc == null)
                enc = Encoding.UTF8;
            ElleLiaStreamUse stm = null;
            try
            {
                stm = this.ToMemStreamUse();
                // Decodes the whole content from offset 0, whatever the current position is.
                return enc.GetString(stm.GetBuffer(), 0, stm.Length);
            }
            finally
            {
                if (stm != null)
                    stm.Dispose();
            }
        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElleLiaStreamUse ToMemStreamUse()
        {
            var op = this.position;
            try
            {
                var memstm = new ElleLiaStreamUse();
                // CopyTo reads from the current position, so position is set to 0 to copy
                // everything. The finally block puts it back even if copying throws.
                this.position = 0;
                this.CopyTo(memstm.Stream);
                memstm.Stream.Position = 0;
                return memstm;

            }
            finally
            {
                this.position = op;
            }
        }


        /// <summary>
        /// 当前申请内存总量
        /// </summary>
        public int Capacity
        {
            // Counts allocated bytes, which can exceed Length after a shrink or when the last
            // block is only partly filled.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.blockList.Count * ElleLiaMgr.BufferSizeBytes; }
        }

        #region 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {

            foreach (var item in blockList)
            {
                // Each block goes back through FreeBuffer. The list is then cleared so that a
                // later Reset or Dispose does not free the same block again.
                ElleLiaMgr.FreeBuffer(item);
            }

            blockList.Clear();
            length = 0;
            position = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElleLiaStream() : base()
        {
            // Starts empty; blocks are allocated only when Write needs them.
            blockList = new System.Collections.Generic.List<byte[]>();
        }

        #endregion
    }
}
