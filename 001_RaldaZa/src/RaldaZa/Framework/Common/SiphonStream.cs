/*
 * Wraps another stream and passes reads, writes, seeks and length changes through to it. Each Read
 * and Write is cut into underlying calls of at most siphonSize bytes, and the bytes moved are
 * counted. Read counts go to readBuffered through SubstractBuffer, and write counts go to
 * writeBuffered through AddBuffer. Whenever a count grows past siphonSize, IOFinished is raised
 * once for each full block of siphonSize bytes. Each helper first reports the other direction's
 * pending count, so switching between reading and writing reports the previous direction's
 * leftover bytes. Abort stores an exception that makes every later Read or Write throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading;

namespace RaldaZa.Framework.Common
{
    public sealed class SiphonStream : Stream
    {
        /// <summary>
        /// Set by Abort; once it is non-null, Read and Write throw an IOException wrapping it.
        /// </summary>
        private Exception throwMe;
        private Stream underlyingStream;
        /// <summary>
        /// Block size for both the per-call limit and the event threshold, 65536 unless given. It
        /// is expected to be positive, since Read and Write advance by at most this many bytes per
        /// step.
        /// </summary>
        private int siphonSize;
        private object tag;
        private IOEventHandler finished;
        /// <summary>
        /// Bytes read or written but not yet reported through IOFinished. After each Read or Write
        /// step, the other direction's count is zero, because each helper zeroes the other count
        /// first.
        /// </summary>
        private int readBuffered;
        private int writeBuffered;

        public object Tag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tag; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { tag = value; }
        }

[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Abort( Exception newThrowMe)
{
         if (newThrowMe == null)
         {
             throw new ArgumentException("Value cannot be null.", "newThrowMe");
         }
         throwMe = newThrowMe;
}
 public event IOEventHandler IOFinished {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    add 
        {
            // Lock-free subscribe: combine with the current delegate and publish with
            // CompareExchange. If another thread changed the field in between, it retries, so no
            // subscriber is lost.
            IOEventHandler exception = this.finished;
            IOEventHandler comparand;
            do {
                comparand = exception;
                IOEventHandler value2 = (IOEventHandler) Delegate.Combine(comparand, value);
                exception = Interlocked.CompareExchange<IOEventHandler>(ref this.finished, value2, comparand);
            }
            while (!ReferenceEquals(exception, comparand));
        }
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
remove 
        {
            IOEventHandler exception = this.finished;
            IOEventHandler comparand;
            do {
                comparand = exception;
                IOEventHandler value2 = (IOEventHandler) Delegate.Remove(comparand, value);
                exception = Interlocked.CompareExchange<IOEventHandler>(ref this.finished, value2, comparand);
            }
            while (!ReferenceEquals(exception, comparand));
        }
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void InvokeIOFinished(IOEventArgs a)
{
     if (this.finished != null)
             {
                 this.finished(this, a);
             }
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SubstractBuffer(int a)
{
     // -1 is the flush signal sent from AddBuffer: all unreported read bytes are reported as one
     // event ending at the current position.
     if (a == -1)
     {
         if (readBuffered > 0)
         {
             InvokeIOFinished(new IOEventArgs(IOOperationType.Read, this.Position, this.readBuffered));
             readBuffered = 0;
         }
         return;
     }
     // Before counting new read bytes, report any pending write bytes, so events keep the order in
     // which the stream was used.
     AddBuffer(-1);
     readBuffered += a;
     // The test is strictly greater, so a count exactly equal to siphonSize stays pending. Example
     // with siphonSize 65536, nothing pending, and Position 150000 after reading 150000 bytes:
     // events at 65536 and 131072, each of 65536 bytes, leave 18928 pending. Each reported
     // position is the end of its block.
     while (readBuffered > siphonSize)
     {
         InvokeIOFinished(new IOEventArgs(IOOperationType.Read, this.Position - this.readBuffered + siphonSize, siphonSize));
         readBuffered -= siphonSize;
     }
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AddBuffer(int a)
{
     if (a == -1)
     {
         if (writeBuffered > 0)
         {
             InvokeIOFinished(new IOEventArgs(IOOperationType.Write, this.Position, this.writeBuffered));
             writeBuffered = 0;
         }
         return;
     }
     // Mirrors SubstractBuffer for writes; the -1 branch above is its flush signal.
     SubstractBuffer(-1);
     writeBuffered += a;
     while (writeBuffered > siphonSize)
     {
         InvokeIOFinished(new IOEventArgs(IOOperationType.Write, this.Position - this.writeBuffered + siphonSize, siphonSize));
         writeBuffered -= siphonSize;
     }
}
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override int Read(byte[] buffer, int offset, int count)
{
if (this.throwMe != null)
             {
                 throw new IOException(Strings.SiphonIOException, this.throwMe);
             }
             int num = count;
             int position = offset;
             int num2 = 0;
             while (position < (offset + count))
             {
                 // Asks for at most siphonSize bytes per underlying call and counts each result at
                 // once, so events can fire between calls.
                 int num3 = Math.Min(this.siphonSize, num);
                 int num4 = this.underlyingStream.Read(buffer, position, num3);
                 this.SubstractBuffer(num4);
                 num -= num4;
                 position += num4;
                 num2 += num4;
                 // End of stream stops the loop early. The zero count was still passed to
                 // SubstractBuffer, which reports any pending write bytes.
                 if (num4 == 0)
                 {
                     break;
                 }
             }
             return num2;
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void Write(byte[] buffer, int offset, int count)
{
         if (this.throwMe != null)
             {
                 throw new IOException(Strings.SiphonIOException, this.throwMe);
             }
             int num = count;
             int position = offset;
             while (position < (offset + count))
             {
                 // A count of zero or less skips the loop. Each chunk is counted by AddBuffer
                 // right after it is written.
                 int num2 = Math.Min(this.siphonSize, num);
                 this.underlyingStream.Write(buffer, position, num2);
                 this.AddBuffer(num2);
                 num -= num2;
                 position += num2;
             }
}
 public override bool CanRead {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.underlyingStream.CanRead; }}
 public override bool CanWrite {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.underlyingStream.CanWrite; }}
 public override bool CanSeek {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.underlyingStream.CanSeek; }}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void Flush()
{
this.underlyingStream.Flush();
}
 public override long Length {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get 
        { return underlyingStream.Length; }}
 public override long Position {
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get 
        { return underlyingStream.Position; }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set 
        { underlyingStream.Position = value; }}
        /// <summary>
        /// Seeking and setting Position bypass the counters, so pending counts carry over and later
        /// events compute their positions from the new place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override long Seek(long offset, SeekOrigin origin)
{
        return this.underlyingStream.Seek(offset, origin);
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void SetLength(long value)
{
          this.underlyingStream.SetLength(value);
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public SiphonStream(Stream underlyingStream) : this(underlyingStream, 65536)
{
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public SiphonStream(Stream underlyingStream, int siphonSize)
{
                 this.underlyingStream = underlyingStream;
                 this.siphonSize = siphonSize;
}
    }
}
