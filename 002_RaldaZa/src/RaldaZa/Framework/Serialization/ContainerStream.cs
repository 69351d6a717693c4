/*
 * Wraps another stream and forwards each member it overrides straight to that inner stream, so a
 * subclass needs to override only the members whose behaviour it changes. The inner stream is
 * given once to the constructor and reached by subclasses through ContainedStream. The wrapper
 * keeps no position, buffer or state of its own, so capabilities, length, position and exceptions
 * all come from the inner stream.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Serialization
{
    public abstract class ContainerStream : Stream
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ContainerStream(Stream stream)
        {
            // A null inner stream is rejected here because the members below dereference
            // ContainedStream without checking it.
            if (stream == null)
            {
                throw new ArgumentNullException(Resources.StringTable.Marsbs3Rmfa(19226));
            }
            this.ContainedStream = stream;
        }

        /// <summary>
        /// The setter is private, so only the constructor assigns it, and it stays non-null for the
        /// life of the object.
        /// </summary>
        protected Stream ContainedStream
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; private set;
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ContainedStream.CanRead;
            }
        }

        public override bool CanSeek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ContainedStream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ContainedStream.CanWrite;
            }
        }

        public override long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ContainedStream.Length;
            }
        }

        /// <summary>
        /// Getting or setting Position acts on the inner stream's cursor directly, so anything that
        /// moves the inner stream also moves this one.
        /// </summary>
        public override long Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ContainedStream.Position;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ContainedStream.Position = value;
            }
        }

        /// <summary>
        /// The IAsyncResult comes from the inner stream, and EndRead below passes it back there, so
        /// begin and end calls reach the same inner stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IAsyncResult BeginRead(byte[] array, int offset, int numBytes, AsyncCallback userCallback, object stateObject)
        {
            return this.ContainedStream.BeginRead(array, offset, numBytes, userCallback, stateObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IAsyncResult BeginWrite(byte[] array, int offset, int numBytes, AsyncCallback userCallback, object stateObject)
        {
            return this.ContainedStream.BeginWrite(array, offset, numBytes, userCallback, stateObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int EndRead(IAsyncResult asyncResult)
        {
            return this.ContainedStream.EndRead(asyncResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndWrite(IAsyncResult asyncResult)
        {
            this.ContainedStream.EndWrite(asyncResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flush()
        {
            this.ContainedStream.Flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int ReadByte()
        {
            return this.ContainedStream.ReadByte();
        }

        /// <summary>
        /// Returns the position the inner stream reports; with SeekOrigin.Current the offset is
        /// relative to the inner stream's cursor, which this wrapper shares.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Seek(long offset, SeekOrigin origin)
        {
            return this.ContainedStream.Seek(offset, origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLength(long value)
        {
            this.ContainedStream.SetLength(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(byte[] array, int offset, int count)
        {
            this.ContainedStream.Write(array, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteByte(byte value)
        {
            this.ContainedStream.WriteByte(value);
        }

        /// <summary>
        /// Returns the inner stream's count, which can be less than the requested count and is 0 at
        /// the end of the inner stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            return this.ContainedStream.Read(buffer, offset, count);
        }
    }
}
