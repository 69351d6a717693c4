/*
 * Handles a package format built on password-protected ZIP archives, plus helpers that sniff and
 * decompress streams. SavePackFile writes entries through a ZipPackWriter using the first
 * password. OpenPackFile walks the entries with that password, falls back to the second one, and
 * hands each entry to a callback as a ZipPackReader. That reader can copy the entry into the
 * PackCache folder under application data or stream it directly. AppendFooterInfo can add a
 * trailer after the archive holding a crypt-info text and a pack-info text, which GetCryptInfo and
 * GetPackInfo read back by seeking from the end. The sniffing and footer readers put the stream
 * position back when done, so they need seekable streams.
 */
#region

using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using RaldaZa.Framework.Core.Utils;
using RaldaZa.Framework.Extension;
using ICSharpCode.SharpZipLib.Zip;
using ZipFile = ICSharpCode.SharpZipLib.Zip.ZipFile;

#endregion

namespace RaldaZa.Framework.Core
{
    /// <summary>
    ///     打包文件实用类。
    /// </summary>
    public static class QPackageUtils
    {
        /// <summary>
        /// Used for writing in SavePackFile and tried first when reading in OpenPackFile.
        /// </summary>
        private const string Password = "<pack-password>";

        /// <summary>
        /// Only tried when reading, after the first password fails with the invalid-password
        /// message.
        /// </summary>
        private const string Password2 = "<pack-password-2>";

        /// <summary>
        ///     当前是否为有效的打包文件。
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPackFile(this Stream fs)
        {
            var isCache = false;
            // The position is saved so the caller can go on reading from the same place after the
            // check.
            var pos = fs.Position;
            try
            {
                var bs = new byte[2]; //PKZIP的本地文件有一个签名，压缩包内的第一个文件的签名是一个固定的幻数 0x04034B50
                var num = 0;
                // On a stream with fewer than two bytes left, the unread slots stay zero and the
                // check below returns false.
                fs.Read(bs, 0, 2);
                // The two bytes are combined little-endian, so the bytes 'P','K' (0x50, 0x4B) give
                // 0x4B50, the low half of the local file header signature 0x04034B50.
                num = (bs[0] & 0xFF) | ((bs[1] & 0xFF) << 8);
                // Either of the two values counts as a pack file.
                if (num == 0x4B50 || num == 0x5843)
                {
                    isCache = true;
                }
            }
            finally
            {
                fs.Position = pos;
            }

            return isCache;
        }

        /// <summary>
        ///     当前是否为有效的gzip压缩文件。
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGZipFile(this Stream fs)
        {
            var result = false;
            var positionTmp = fs.Position; //保持住开始的位置。
            try
            {
                var bytes = new byte[2];
                // A stream shorter than two bytes leaves the array zero, which fails the
                // comparison.
                fs.Read(bytes, 0, 2);
                // 0x1F followed by 0x8B is the fixed gzip header magic.
                if ((bytes[0] & 0xFF) == 0x1F && (bytes[1] & 0xFF) == 0x8B)
                {
                    result = true;
                }
            }
            finally
            {
                //回退到原来的位置
                fs.Position = positionTmp;
            }

            return result;
        }

        /// <summary>
        ///     当前是否为有效的gzip压缩文件。
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGZipFile(string file)
        {
            // The file is opened only to sniff its first two bytes and is closed again before
            // returning.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return IsGZipFile(fs);
            }
        }

        /// <summary>
        ///     把输入流表示的gzip压缩文件解压缩再输出到指定的目标输出流里。
        /// </summary>
        /// <param name="destsStream"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Stream Decompress(this Stream destsStream)
        {
            // The whole decompressed content is buffered here, so memory use grows with the
            // unpacked size.
            var ms = new MemoryTributary();
            // The GZipStream is created without leaveOpen, so closing it when the data runs out
            // also closes the input stream.
            var gzip = new GZipStream(destsStream, CompressionMode.Decompress);
            var len = 0;
            var buffer = new byte[1024];

            while (true)
            {
                len = gzip.Read(buffer, 0, buffer.Length);
                if (len <= 0)
                {
                    gzip.Close();
                    break;
                }
                ms.Write(buffer, 0, len);
            }

            // Rewound so the caller can read the result from the start.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        ///     在一个可写流后面追加加密器信息。
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="info"></param>
        /// <param name="cryptInfo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AppendFooterInfo(this Stream stream, String info, IRcCryptInfo cryptInfo)
        {
            // A null cryptInfo counts the same as an empty crypt text.
            var cryptInstall = cryptInfo == null ? null : cryptInfo.GetInfo();
            // When both texts are null or empty nothing is written at all, and the stream stays a
            // plain archive with no footer.
            if (!String.IsNullOrEmpty(info) || !string.IsNullOrEmpty(cryptInstall))
            {
                // Raw data bytes go straight to the stream between the writer's calls, so the
                // order of the writes below fixes the trailer layout that GetCryptInfo and
                // GetPackInfo parse from the end.
                var writer = new BinaryWriter(stream);
                try
                {
                    // A single 0xFF byte opens the trailer; the readers never look at it because
                    // they work backwards from the end.
                    writer.Write((byte)0xFF);

                    if (!string.IsNullOrEmpty(cryptInstall))
                    {
                        // The trailer is written as the crypt bytes, their Int32 length, then the
                        // 15-char marker. For example, a 10-byte crypt text and a 20-byte info
                        // give 1+10+4+15+20+4+14 = 68 trailer bytes.
                        var bs = Encoding.Default.GetBytes(cryptInstall);
                        stream.Write(bs, 0, bs.Length);
                        writer.Write(bs.Length);
                        writer.Write("#cryptinfo.txt.".ToCharArray());
                    }
                    else
                    {
                        // Without crypt text only a zero length is written and no crypt marker, so
                        // GetCryptInfo will not find a marker and returns null.
                        writer.Write(0);
                    }

                    // An empty but non-null info writes a zero length, which GetPackInfo turns
                    // into null.
                    if (info != null)
                    {
                        var data = Encoding.Default.GetBytes(info);
                        stream.Write(data, 0, data.Length);
                        writer.Write(data.Length);
                    }
                    else
                    {
                        writer.Write(0);
                    }

                    // The pack marker is always the last 14 bytes of a trailer, which is what both
                    // readers check first.
                    writer.Write("#packinfo.txt.".ToCharArray());
                    // On success the writer is left open, so the caller's stream stays open.
                    writer.Flush();
                }
                catch (Exception)
                {
                    // Closing the BinaryWriter also closes the underlying stream before the
                    // exception goes on to the caller.
                    writer.Close();
                    throw;
                }
            }
        }

        /// <summary>
        /// 从流里获取加密器。
        /// </summary>
        /// <param name="stream"> 数据流。 </param>
        /// <returns> 有则返回加密器，没有则返回null。 </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRcCryptInfo GetCryptInfo(this Stream stream)
        {
            if (stream == null)
            {
                throw new Exception("获取数据流出错");
            }

            // The position is put back in the finally block on every path, including the null
            // returns.
            var p = stream.Position;
            try
            {
                var reader = new BinaryReader(stream);
                // The readers look for the same 14-char marker that AppendFooterInfo writes last,
                // so a stream without a trailer gives null.
                stream.Seek(-"#packinfo.txt.".Length, SeekOrigin.End);
                if (!new string(reader.ReadChars("#packinfo.txt.".Length)).Equals("#packinfo.txt."))
                {
                    return null;
                }

                // The Int32 just before the pack marker is the info length.
                stream.Seek(-("#packinfo.txt.".Length + 4), SeekOrigin.End);
                var len = reader.ReadInt32();
                // After reading that length the position is at end-14. With the 68-byte example it
                // moves back 4+20+15 = 39 to end-53, the start of the crypt marker.
                stream.Seek(-(4 + len + "#cryptinfo.txt.".Length), SeekOrigin.Current);
                if (!new string(reader.ReadChars("#cryptinfo.txt.".Length)).Equals("#cryptinfo.txt."))
                {
                    return null;
                }

                // After reading the marker it moves back 19 to the crypt length at end-57. The
                // read then leaves the position at end-53, and the seek below lands on the crypt
                // bytes at end-67.
                stream.Seek(-(4 + "#cryptinfo.txt.".Length), SeekOrigin.Current);
                len = reader.ReadInt32();
                if (len <= 0)
                {
                    return null;
                }

                stream.Seek(-(4 + len), SeekOrigin.Current);
                var bytes = reader.ReadBytes(len);
                // The text is decoded with Encoding.Default, the same encoding AppendFooterInfo
                // used to write it.
                return new RcCryptInfo(Encoding.Default.GetString(bytes));
            }
            finally
            {
                stream.Position = p;
            }
        }

        /// <summary>
        /// 获取文件里的加密器。
        /// </summary>
        /// <param name="file"> 文件路径。 </param>
        /// <returns> 存在则返回加密器，反之则返回null。 </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRcCryptInfo GetCryptInfo(string file)
        {
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return GetCryptInfo(fs);
            }
        }

        /// <summary>
        ///     从流里获取打包器。
        /// </summary>
        /// <param name="stream">流。</param>
        /// <returns>存在则返回打包器，不存在则返回null。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QPackInfo GetPackInfo(Stream stream)
        {
            if (stream == null)
            {
                throw new Exception("获取数据流出错");
            }

            var p = stream.Position;
            try
            {
                var reader = new BinaryReader(stream);
                stream.Seek(-"#packinfo.txt.".Length, SeekOrigin.End);
                if (!new string(reader.ReadChars("#packinfo.txt.".Length)).Equals("#packinfo.txt."))
                {
                    return null;
                }

                stream.Seek(-("#packinfo.txt.".Length + 4), SeekOrigin.End);
                // The info length comes from the Int32 directly before the final marker. For a
                // 20-byte info it sits at end-18.
                var len = reader.ReadInt32();
                if (len <= 0)
                {
                    return null;
                }
                // The info bytes start at end-(4+len+14), which is end-38 in the 20-byte example.
                stream.Seek(-(4 + len + "#packinfo.txt.".Length), SeekOrigin.End);
                var bytes = reader.ReadBytes(len);
                return new QPackInfo(Encoding.Default.GetString(bytes));
            }
            finally
            {
                stream.Position = p;
            }
        }

        /// <summary>
        ///     从文件路径获取打包信息。
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QPackInfo GetPackInfo(string file)
        {
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return GetPackInfo(fs);
            }
        }

        /// <summary>
        ///     拷贝一个流的内容到另外一个流。
        /// </summary>
        /// <param name="source">    源流。    </param>
        /// <param name="destination">    目标流。    </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyStream(Stream source, Stream destination)
        {
            // Copies in 4096-byte chunks until Read returns 0. Neither stream is rewound or closed
            // here.
            var buffer = new byte[0x1000];
            int num;
            while ((num = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, num);
            }
        }

        /// <summary>
        ///     将流保存到临时文件。
        /// </summary>
        /// <param name="entry">压缩包条目。</param>
        /// <param name="zip">压缩包。</param>
        /// <returns> 返回临时文件名。 </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SstZip2TmpFile(ZipEntry entry, ZipFile zip)
        {
            // A fresh GUID name is used on each call, so repeated extraction of the same entry
            // gives separate files that are not reused.
            var tmpFile = Path.Combine(GetPackDir(), Guid.NewGuid().ToString());
            using (var fs = new FileStream(tmpFile, FileMode.Create))
            {
                using (var stream = zip.GetInputStream(entry))
                {
                    CopyStream(stream, fs);
                    stream.Close();
                }
            }
            return tmpFile;
        }

        /// <summary>
        ///     将流按名称保存到临时目录。
        /// </summary>
        /// <param name="entry">压缩包条目。</param>
        /// <param name="zip">压缩包。</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Sst2TmpFileKeepName(ZipEntry entry, ZipFile zip)
        {
            try
            {
                // Only the text after the last dot is taken as the extension, for example "txt" in
                // "a.b.txt".
                var ext = entry?.Name?.Contains(".") == true ? entry.Name.Split('.').LastOrDefault() : null;
                // Only the text after the last dot is treated as the extension; a name without
                // dots keeps its full name and has no extension.
                var filename = ext.IsNotNullOrEmpty() ? entry?.Name?.RemoveLastStr($".{ext}") : entry?.Name;

                // Entries with a null or empty name give null and nothing is extracted.
                if (string.IsNullOrEmpty(filename))
                {
                    return null;
                }
            
                var packDir = GetPackDir();
                var tmpFile = Path.Combine(packDir, filename);
                var keepNameFile = ext.IsNotNullOrEmpty() ? $"{tmpFile}.{ext}" : tmpFile;
                // Names that resolve outside the cache directory, such as one beginning with
                // "../", are rejected with null before anything is written.
                if (!IsInsideDir(packDir, tmpFile) || !IsInsideDir(packDir, keepNameFile))
                {
                    return null;
                }

                // An existing file at either path is returned as is, without comparing its content
                // to the entry, so later calls for the same name reuse the first extraction.
                if (File.Exists(tmpFile))
                {
                    return tmpFile;
                }

                if (File.Exists(keepNameFile))
                {
                    return keepNameFile;
                }

                // The entry name may hold subfolders, so the parent directory is created first.
                Directory.CreateDirectory(Path.GetDirectoryName(tmpFile));
                using (var fs = new FileStream(tmpFile, FileMode.Create))
                {
                    using (var stream = zip.GetInputStream(entry))
                    {
                        CopyStream(stream, fs);
                        stream.Close();
                    }
                }

                // For a name without an extension such as "readme", both paths are the same and no
                // move happens.
                if (keepNameFile != tmpFile)
                {
                    File.Move(tmpFile, keepNameFile);
                    File.Delete(tmpFile);
                }
                return keepNameFile;
            }
            catch (Exception ex)
            {
                Console.WriteLine("<extract-error-prefix>" + ex.Message);
                LogHelper.LogError("<extract-error-prefix>" + ex.Message);
                return null;
            }
        }

        private static bool IsInsideDir(string baseDir, string path)
        {
            // The base gets exactly one trailing separator. Without it, a path under "PackCache2"
            // would pass as inside "PackCache".
            var root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) +
                       Path.DirectorySeparatorChar;
            // The comparison ignores case, and both sides are made absolute first so ".." segments
            // are resolved before the check.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        ///     获取打包缓存区。
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetPackDir()
        {
            // Extracted entries go into the PackCache folder under the user's application data
            // folder, which is created on first use.
            var pathRram = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PackCache");
            if (!Directory.Exists(pathRram))
            {
                Directory.CreateDirectory(pathRram);
            }
            return pathRram;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenPackFile(ZipFile zip, Action<String, String, IPackReader> action,
            string prefix = "")
        {
            // Set by the local function to tell the caller whether the last attempt failed with
            // the invalid-password message.
            var isInvalidpassword = false;

            void function(string s, bool isThrowInvalidpassword)
            {
                isInvalidpassword = false;

                try
                {
                    zip.Password = s;
                    // An empty archive returns without calling the callback.
                    if (zip.Count <= 0) return;

                    foreach (ZipEntry zipEntry in zip)
                    {
                        // An entry is skipped only when a prefix is given, the entry has a
                        // comment, and that comment lacks the prefix. With prefix "x", entries
                        // with no comment always reach the callback.
                        if (string.IsNullOrEmpty(prefix) == false &&
                            string.IsNullOrEmpty(zipEntry.Comment) == false &&
                            zipEntry.Comment.Contains(prefix) == false) continue;
                        // Each reader holds this zip, so it is only usable while the zip stays
                        // open, which for the stream and file overloads means inside the callback.
                        action(zipEntry.Name, zipEntry.Comment, new ZipPackReader(zipEntry, zip));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown by the callback are caught here too, so a callback error
                    // whose message holds that text also starts the retry. The entries then go
                    // through the callback again.
                    isInvalidpassword = string.IsNullOrEmpty(ex.Message) == false &&
                                        ex.Message.Contains("<invalid-password-message>");

                    // On the first attempt only an invalid-password failure is swallowed. On the
                    // second attempt every failure goes on to the caller.
                    if (!isInvalidpassword || isThrowInvalidpassword)
                    {
                        throw ex;
                    }
                }
            }

            // The first attempt swallows an invalid-password failure so that the second password
            // can be tried.
            function(Password, false);

            if (isInvalidpassword)
            {
                function(Password2, true);
            }
        }


        /// <summary>
        /// 打开打包文件。
        /// </summary>
        /// <param name="stream">流对象。</param>
        /// <param name="action">打开打包文件后的回调动作，包括条目名称和条目读取器。</param>
        /// <param name="prefix"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenPackFile(Stream stream, Action<String, String, IPackReader> action,
            string prefix = "")
        {
            using (var zip = new ZipFile(stream))
            {
                // IsStreamOwner is false, so disposing the ZipFile at the end of the using block
                // leaves the caller's stream open.
                zip.IsStreamOwner = false;
                OpenPackFile(zip, action, prefix);
            }
        }

        /// <summary>
        /// 打开并读取打包文件内容。
        /// </summary>
        /// <param name="fileName"> 打包文件。 </param>
        /// <param name="action">   读取属性值。 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenPackFile(String fileName, Action<String, String, IPackReader> action)
        {
            // No prefix is passed, so every entry reaches the callback, and the file is closed
            // once all callbacks return.
            using (var zip = new ZipFile(fileName))
            {
                OpenPackFile(zip, action);
            }
        }

        /// <summary>
        /// 生成QPackItem对象。
        /// </summary>
        /// <param name="stream">  流。 </param>
        /// <param name="name">    命名。 </param>
        /// <returns> QPackItem对象。 </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QPackItem GenerateQPackItem(Stream stream, String name)
        {
            // Stream items always get an empty comment, unlike the file overload, which takes one.
            return new QPackItem
            {
                PackType = QPackItemType.stream,
                Stream = stream,
                Name = name,
                Comment = ""
            };
        }

        /// <summary>
        ///     生成QPackItem对象。
        /// </summary>
        /// <param name="file">文件。</param>
        /// <param name="name">命名。</param>
        /// <param name="comment">注释。</param>
        /// <returns> QPackItem对象。 </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QPackItem GenerateQPackItem(String file, String name, String comment)
        {
            // The item only records the file path here; the file is not opened or checked.
            return new QPackItem
            {
                PackType = QPackItemType.file,
                CacheFile = file,
                Name = name,
                Comment = comment
            };
        }

        /// <summary>
        /// 将文件打包成Stream。
        /// </summary>
        /// <param name="stream">打包文件保存的目标流。</param>
        /// <param name="action">写入器操作。</param>
        /// <returns>true：成功 | false：失败。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean SavePackFile(Stream stream, Action<IPackWriter> action)
        {
            Boolean success;
            try
            {
                // Disposing the ZipOutputStream at the end of the using block finishes the
                // archive. Because the stream is not owned, the caller's stream stays open
                // afterwards, ready for AppendFooterInfo.
                using (var zipStream = new ZipOutputStream(stream))
                {
                    zipStream.Password = Password;
                    // Level 0 stores entries without compression; the password still applies to
                    // them.
                    zipStream.SetLevel(0); //设置压缩级别
                    zipStream.IsStreamOwner = false;

                    action(new ZipPackWriter(zipStream));
                    // The method returns true or throws, so false is never returned to the caller.
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // The failure is rethrown, so callers see the exception, not a false result.
                success = false;
                throw ex;
            }

            return success;
        }

        /// <summary>
        ///     压缩包条目读取器。
        /// </summary>
        internal class ZipPackReader : IPackReader
        {
            /// <summary>
            /// The entry and the zip it came from are kept together because every extraction needs
            /// both.
            /// </summary>
            private readonly ZipEntry entry;
            private readonly ZipFile zip;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZipPackReader(ZipEntry entry, ZipFile zip)
            {
                this.entry = entry;
                this.zip = zip;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ExtractCacheFile()
            {
                return SstZip2TmpFile(entry, zip);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ExtractCacheFileKeepName()
            {
                return Sst2TmpFileKeepName(entry, zip);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Stream ExtractStream()
            {
                // The stream is read straight from the open archive, so the caller must finish
                // with it before the zip is disposed.
                return zip.GetInputStream(entry);
            }
        }
    }
}
