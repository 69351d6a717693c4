/*
 * Provides scratch file storage as a Stream. The constructor creates or truncates the named file,
 * every read, write, seek and length member passes straight to an inner FileStream, and Close
 * closes that stream and then deletes the file.
 */
using System.IO;
namespace RaldaZa.Framework.Common {
    /// <summary>
    /// 一个在打开时创建临时文件的流，流关闭时自动删除临时文件
    /// </summary>
    public class TempFileStream : Stream {
        /// <summary>
        /// This is the inner FileStream that receives every overridden call. It is opened in the
        /// constructor and released in Close.
        /// </summary>
        Stream stream;
        private string fileName;

        /// <summary>
        /// 构造临时文件
        /// </summary>
        public TempFileStream(string file) : this(file, 1048576) {
        }
        /// <summary>
        /// 构造临时文件
        /// </summary>
        public TempFileStream(string file, int buffsize) {
            this.fileName = file;
            // FileMode.Create truncates any existing file at that path. FileShare.Read lets other
            // handles read the file meanwhile but not write to it. The one-argument constructor
            // passes a buffer size of 1048576 bytes, which is 1 MiB.
            this.stream = new FileStream(this.fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read, buffsize);
        }

        /// <summary>
        /// 自动关闭和清理临时数据
        /// </summary>
        public override void Close() {
            // Exceptions from closing or deleting are swallowed, so Close never throws and a
            // caller is not told if the file remains on disk.
            try {
                // The inner stream is closed first so that this object holds no open handle on the
                // file when File.Delete runs.
                stream.Close();
                File.Delete(fileName);
            } catch {
            }
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override void Flush() {
            stream.Flush();
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin) {
            return stream.Seek(offset, origin);
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override void SetLength(long value) {
            stream.SetLength(value);
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            return stream.Read(buffer, offset, count);
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) {
            stream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override bool CanRead {
            get { return stream.CanRead; }
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override bool CanSeek {
            get { return stream.CanSeek; }
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override bool CanWrite {
            get { return stream.CanWrite; }
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override long Length {
            get { return stream.Length; }
        }

        /// <summary>
        /// Inherited.
        /// </summary>
        public override long Position {
            get {
                return stream.Position;
            }
            set {
                stream.Position = value;
            }
        }
    }
}
