/*
 * Wraps a FileStream on a scratch file so that large data can be written and read back as an
 * ordinary Stream without holding it all in memory. The constructor picks or creates the file path
 * and opens it. Every Stream member then forwards to that inner stream. Close both closes the
 * stream and deletes the file from disk, so callers must copy out anything they need before
 * closing.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 用于处理大量数据保存，仍可以流的方式处理，操作完成后可同时删除内存和临时文件中的流.
    /// </summary>
    public class TempFileStream : Stream
    {
        /// <summary>
        /// Inner stream that every override forwards to; it is opened once in the constructor and
        /// closed only in Close.
        /// </summary>
        Stream _filestream;
        /// <summary>
        /// Path of the backing file, kept so that Close can delete it afterwards.
        /// </summary>
        string _tempfile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TempFileStream(string file)
            : this(file, 1024 * 1024)//1M
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TempFileStream(string file, int buffsize)
        {
            // With no path given, Path.GetTempFileName creates a uniquely named empty file in the
            // system temp folder and returns its path.
            if (string.IsNullOrEmpty(file))
                _tempfile = Path.GetTempFileName();
            else
                _tempfile = file;

            // FileMode.Create truncates any existing file at that path, including the empty one
            // just made. FileShare.Read lets other readers open the file while this stream holds
            // it for writing.
            _filestream = new FileStream(_tempfile, FileMode.Create, FileAccess.ReadWrite, FileShare.Read, buffsize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Close()
        {
            try
            {
                // The handle is closed before the delete, because on Windows an open file cannot
                // be deleted. Any exception from either step is swallowed, so Close does not
                // throw.
                _filestream.Close();
                File.Delete(_tempfile);
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flush()
        {
            _filestream.Flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _filestream.Seek(offset, origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLength(long value)
        {
            _filestream.SetLength(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _filestream.Read(buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(byte[] buffer, int offset, int count)
        {
            _filestream.Write(buffer, offset, count);
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filestream.CanRead;
            }
        }

        public override bool CanSeek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filestream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filestream.CanWrite;
            }
        }

        public override long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filestream.Length;
            }
        }

        public override long Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filestream.Position;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _filestream.Position = value;
            }
        }
    }
}
