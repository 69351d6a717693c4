/*
 * Recognises zlib data in two layouts, plus a packed format by its signature, and compresses or
 * inflates streams and files. GetZType peeks at five bytes and restores the position, and the Is*
 * checks and DecompressStream build on it. DecompressStream skips a four-byte prefix for Zlib2
 * before inflating with Ionic.Zlib. File and in-memory overloads wrap the two-stream methods,
 * while packed files are handed to an external native library.
 */
using System;

using System.IO;
using System.Diagnostics;

using Ionic.Zlib;

using RaldaZa.Framework.Core.Utils;

namespace RaldaZa.Framework.Core
{
    public static class ZlibUtils
    {

        [DebuggerStepThrough]
        public static ZType GetZType(Stream stream)
        {
            // Saved before reading so the finally block can restore it; DecompressStream depends
            // on the stream being left where it was.
            long oldPos;
            if (stream != null)
                oldPos = stream.Position;
            else
                throw new ArgumentNullException(@"stream");

            ZType result = ZType.None;

            try
            {
                // Five bytes cover both zlib layouts: byte 0x78 at offset 0, or at offset 4 after
                // a four-byte prefix. If byte 0 is 0x78 it wins, so Zlib1 is chosen even when byte
                // 4 also matches.
                byte[] buffer = new byte[5];

                // A stream with fewer than five bytes left, including an empty one, is reported as
                // None.
                if (stream.Read(buffer, 0, 5) == 5)
                {
                    if (buffer[0] == 0x78)
                        result = ZType.Zlib1;
                    else if (buffer[4] == 0x78)
                        result = ZType.Zlib2;
                    else if ((buffer[0] == 0xE4) &&
                        (buffer[1] == 0xFA) &&
                        (buffer[2] == 0x67) &&
                        (buffer[3] == 0xF1))
                    {
                        result = ZType.MyPack;
                    }
                    else
                        result = ZType.None;
                }
                else
                    result = ZType.None; // empty packed file
            }
            finally
            {
                stream.Position = oldPos;
            }

            return result;
        }

        [DebuggerStepThrough]
        public static bool IsZTypeStream(Stream stream)
        {
            // Null gives false here instead of the ArgumentNullException that GetZType would
            // throw.
            return (stream != null) && (GetZType(stream) != ZType.None);
        }

        [DebuggerStepThrough]
        public static bool IsZTypeFile(string file)
        {
            if (File.Exists(file))
            {
                // Opened for reading only and shared, so read-only files or files held open by
                // another process can still be checked.
                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    return GetZType(fileStream) != ZType.None;
            }
            else
                return false;
        }

        /// <summary>
        /// True only for the packed signature; either zlib layout gives false.
        /// </summary>
        [DebuggerStepThrough]
        public static bool IsMyPackFile(this string file)
        {
            if (File.Exists(file))
            {
                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    return GetZType(fileStream) == ZType.MyPack;
            }
            else
                return false;
        }

        [DebuggerStepThrough]
        public static string UnPackMyPackFile(this string file, string destfile)
        {
            // The native library wrapper is created per call and disposed in the finally block, so
            // it is released even when DeProject throws.
            DeGcZjProjectDll deGcZjDll = new DeGcZjProjectDll("MyGzZhInterface.dll"); // 动态卸载
            try
            {
                int retCode = deGcZjDll.DeProject(file, destfile);
                // Any negative code gives null and 1 gives destfile; 0 or any other positive code
                // gives back the input path. Comparing the result with file therefore shows
                // whether an unpacked copy was made.
                if (!(retCode < 0))
                {
                    if ((retCode == 0))
                        return file; // 成功 但是  文件为空
                    else if ((retCode == 1))
                        return destfile; // 成功 解包后文件
                    else
                        return file; // 其他
                }
                else
                    return null; // 失败
            }
            finally
            {
                deGcZjDll.Dispose();
            }
        }

        [DebuggerStepThrough]
        public static Stream CompressStream(Stream inputStream)
        {
            MemoryTributary mt = new MemoryTributary();
            CompressStream(inputStream, mt);
            return mt;
        }

        [DebuggerStepThrough]
        public static void CompressStream(Stream inputStream, Stream outputStream)
        {
            if (inputStream != null)
            {
                if (outputStream != null)
                {
                }
                else
                    throw new ArgumentNullException(@"outputStream");
            }
            else
                throw new ArgumentNullException(@"inputStream");

            // With true, disposing zStream leaves outputStream open, so CompressStream(Stream)
            // returns a stream that can still be read.
            using (ZlibStream zStream = new ZlibStream(outputStream, CompressionMode.Compress,
                CompressionLevel.Default, true))
            {
                // Disposing zStream at the end of the using block flushes the final compressed
                // data into outputStream.
                Utilities.StreamCopy(inputStream, zStream);
            }

        }

        [DebuggerStepThrough]
        public static Stream DecompressStream(Stream inputStream)
        {
            MemoryTributary ms = new MemoryTributary();
            DecompressStream(inputStream, ms);
            // Rewound so the caller reads the decompressed data from the start.
            ms.Position = 0;
            return ms;
        }

        [DebuggerStepThrough]
        public static string ReadString(this Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Reads an Int32 character count, then that many characters in BinaryReader's default
            // UTF-8. A count of 0 or less yields null, not an empty string.
            Int32 count = reader.ReadInt32();
            if (count > 0)
            {
                return new string(reader.ReadChars(count));
            }
            else
                return null;
        }

        [DebuggerStepThrough]
        public static void DecompressStream(Stream inputStream, Stream outputStream)
        {
            if (inputStream != null)
            {
                if (outputStream != null)
                {
                    // GetZType leaves the position unchanged, so the Seek below skips exactly the
                    // four-byte prefix of a Zlib2 stream. A Zlib1 stream is inflated from where it
                    // starts.
                    ZType zType = GetZType(inputStream);
                    if (zType == ZType.None)
                        throw new Exception(@"Not a ZLIB stream");
                    else if (zType == ZType.Zlib2)
                    {
                        inputStream.Seek(4, SeekOrigin.Current);
                    }

                    // With leaveOpen false, disposing zStream also closes inputStream, so callers
                    // cannot use it afterwards.
                    using (ZlibStream zStream = new ZlibStream(inputStream, CompressionMode.Decompress, false))
                    {
                        Utilities.StreamCopy(zStream, outputStream);
                    }
                }
                else
                    throw new ArgumentNullException(@"outputStream");
            }
            else
                throw new ArgumentNullException(@"inputStream");
        }

        [DebuggerStepThrough]
        public static void CompressFile(string inFile, string outFile)
        {
            // FileMode.Create overwrites an existing outFile, and FileMode.Open throws if inFile
            // does not exist.
            using (FileStream inputStream = new FileStream(inFile, FileMode.Open))
                using (FileStream outputStream = new FileStream(outFile, FileMode.Create))
                    CompressStream(inputStream, outputStream);
        }


        [DebuggerStepThrough]
        public static void DecompressFile(string inFile, string outFile)
        {
            using (FileStream inputStream = new FileStream(inFile, FileMode.Open))
                using (FileStream outputStream = new FileStream(outFile, FileMode.Create))
                    DecompressStream(inputStream, outputStream);
        }

        public enum ZType { None, Zlib1, Zlib2, MyPack } ;
    }
}
