/*
 * Detects packed or gzip data by its first two bytes, writes and reads a tagged footer appended
 * after package data, and opens or saves zip packages through SharpZipLib. Readers of the footer
 * seek backwards from the end of the stream, so the byte layout written by AppendFooterInfo and
 * the offsets used by GetCryptInfo and GetPackInfo must change together. OpenPackFile hands every
 * matching entry to a callback as a ZipPackReader, which extracts into a per-user temp folder or
 * returns an entry stream. The detection and footer readers restore the stream position in finally
 * blocks so callers can keep reading from where they were.
 */
using RaldaZa.Framework.Core.Utils;
using RaldaZa.Framework.Extension;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Linq;

namespace RaldaZa.Framework.Core
{
    public static class QPackageUtils
    {
        /// <summary>
        /// 判断该流是有效的Pack数据流
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        public static bool IsPackFile(Stream fs)
        {
            bool flag = false;
            // The starting position is saved so the finally block can put the stream back, leaving
            // it ready to be read from the same place.
            long position = fs.Position;
            try
            {
                byte[] buffer = new byte[2];
                int num = 0;
                fs.Read(buffer, 0, 2);
                // The two bytes are combined little-endian: bytes 0x50, 0x4b give 0x4b50, and
                // bytes 0x43, 0x58 give 0x5843; only these two values count as a pack.
                num = ((buffer[0] & 0xff) | ((buffer[1] & 0xff) << 8));
                if (num == 0x4b50 || num == 0x5843)
                    flag = true;
            }
            finally
            {
                fs.Position = position;
            }
            return flag;
        }

        /// <summary>
        /// 判断该流是有效的GZip流
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        public static bool IsGZipFile(Stream fs)
        {
            bool flag = false;

            long Position = fs.Position;
            try
            {
                byte[] buffer = new byte[2];
                // Same little-endian check as IsPackFile: bytes 0x1f, 0x8b combine to 0x8b1f.
                fs.Read(buffer, 0, 2);

                //gzip标志
                if ((buffer[0] & 0xff) + ((buffer[1] & 0xff) << 8) == 0x8b1f)
                    flag = true;
            }
            finally
            {
                fs.Position = Position;
            }

            return flag;
        }

        public static bool IsGZipFile(string file)
        {
            // The file is opened read-only and closed again once the two-byte check returns.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return IsGZipFile(fs);
            }
        }

        /// <summary>
        /// 使用GZip方式解压缩流
        /// </summary>
        /// <param name="destsStream"></param>
        /// <returns></returns>
        public static Stream Decompress(Stream destsStream)
        {
            byte[] data = new byte[1024];
            int count;
            // Data is copied in 1 KB chunks into a MemoryTributary until the gzip stream reports
            // end of data.
            MemoryTributary ms = new MemoryTributary();
            GZipStream gZipStream = new GZipStream(destsStream, CompressionMode.Decompress);
            while ((count = gZipStream.Read(data, 0, data.Length)) > 0)
            {
                ms.Write(data, 0, count);
            }
            // Closing the GZipStream also closes destsStream, since it is created without
            // leaveOpen, so the caller cannot reuse the input afterwards.
            gZipStream.Close();
            // Rewinding lets the caller read the decompressed data from its start.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// 在流的末端附加加密信息
        /// </summary>
        /// <param name="stream">要写入的流</param>
        /// <param name="info">包文件的描述信息。</param>
        /// <param name="cryptInfo">加密信息</param>
        public static void AppendFooterInfo(Stream stream, string info, IRcCryptInfo cryptInfo)
        {
            // Nothing is written if both the description and the key are null or empty, so the
            // stream is then left without a footer.
            string key = null;
            if (cryptInfo != null)
                key = cryptInfo.GetInfo();
            if (string.IsNullOrEmpty(info) && string.IsNullOrEmpty(key))
                return;
            BinaryWriter binaryWriter = new BinaryWriter(stream);
            try
            {
                // The footer, in write order, is: byte 255, key bytes, key length, "YZC.QKEY",
                // info bytes, info length, "YZC.QPACK". With key "abc" and info "xy" it is
                // 1+3+4+8+2+4+9 = 31 bytes; lengths are 4-byte ints and the ASCII tags take one
                // byte per char.
                binaryWriter.Write((byte)255);//分隔标志

                if (!string.IsNullOrEmpty(key))
                {
                    var bkeyByte = Encoding.Default.GetBytes(key);
                    stream.Write(bkeyByte, 0, bkeyByte.Length);
                    binaryWriter.Write(bkeyByte.Length);
                    binaryWriter.Write("YZC.QKEY".ToCharArray());//密钥标签
                }
                else
                    binaryWriter.Write(0);

                // An empty but non-null info still writes a zero length, which GetPackInfo treats
                // as no package info.
                if (info != null)
                {
                    var binfoByte = Encoding.Default.GetBytes(info);
                    stream.Write(binfoByte, 0, binfoByte.Length);
                    binaryWriter.Write(binfoByte.Length);
                }
                else
                    binaryWriter.Write(0);

                binaryWriter.Write("YZC.QPACK".ToCharArray());//包标签
                // The writer is flushed but not closed on success, so the caller's stream stays
                // open; it is closed only when writing throws.
                binaryWriter.Flush();
            }
            catch (Exception)
            {
                binaryWriter.Close();
                throw;
            }
        }
             
        /// <summary>
        /// 获取流的末端加密信息
        /// </summary>
        /// <param name="stream">要读取的流</param>
        /// <returns>加密信息</returns>
        public static IRcCryptInfo GetCryptInfo(Stream stream)
        {
            IRcCryptInfo info = null;
            if (stream == null)
                throw new Exception("获取加密包密码出错，文件输入流为空");

            long pos = stream.Position;
            try
            {
                BinaryReader reader = new BinaryReader(stream);
                // Reads the last 9 bytes and returns null when they are not the package tag, so a
                // stream without a footer yields null.
                stream.Seek(-"YZC.QPACK".Length, SeekOrigin.End);
                if (new string(reader.ReadChars("YZC.QPACK".Length)) != "YZC.QPACK")
                    return null;

                //包描述信息
                stream.Seek(-("YZC.QPACK".Length + 4), SeekOrigin.End);
                int linfo = reader.ReadInt32();
                // After reading the info length the position is at the tag, so stepping back past
                // the length, the info bytes and the 8-byte key tag lands on the start of
                // "YZC.QKEY". In the "abc"/"xy" example that is 4+2+8 = 14 bytes back.
                stream.Seek(-(4 + linfo + "YZC.QKEY".Length), SeekOrigin.Current);//移到密钥标签的位置
                if (new string(reader.ReadChars("YZC.QKEY".Length)) != "YZC.QKEY")
                    return null;

                //包密钥
                stream.Seek(-(4 + "YZC.QKEY".Length), SeekOrigin.Current);
                int lkey = reader.ReadInt32();
                // A zero or negative key length gives null rather than an empty key.
                if (lkey <= 0)
                    return null;

                stream.Seek(-(4 + lkey), SeekOrigin.Current);
                byte[] bkey = reader.ReadBytes(lkey);
                // Encoding.Default must match the encoding AppendFooterInfo used, or the key text
                // will differ.
                string key = Encoding.Default.GetString(bkey);

                info = new RcCryptInfo(key);//加密包方式
            }
            finally
            {
                stream.Position = pos;
            }
            return info;
        }

        public static IRcCryptInfo GetCryptInfo(string file)
        {
           // The file is opened read-only and closed after the footer is read.
           using(var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return GetCryptInfo(fs);
            }
        }

        /// <summary>
        /// 获取流的末端包信息
        /// </summary>
        /// <param name="stream">要读取的流</param>
        /// <returns>包信息</returns>
        public static QPackInfo GetPackInfo(Stream stream)
        {
            QPackInfo info = null;
            if (stream == null)
                throw new Exception("获取加密包密码出错，文件输入流为空");

            long pos = stream.Position;
            try
            {
                BinaryReader reader = new BinaryReader(stream);
                stream.Seek(-"YZC.QPACK".Length, SeekOrigin.End);
                if (new string(reader.ReadChars("YZC.QPACK".Length)) != "YZC.QPACK")
                    return null;

                stream.Seek(-(("YZC.QPACK".Length) + 4), SeekOrigin.End);
                // This value is the info length stored just before "YZC.QPACK"; the key part of
                // the footer is not needed here.
                int lkey = reader.ReadInt32();
                if (lkey <= 0)
                    return null;

                //包描述信息
                stream.Seek(-(("YZC.QPACK".Length + 4) + lkey), SeekOrigin.End);
                byte[] binfo = reader.ReadBytes(lkey);
                string key = Encoding.Default.GetString(binfo);

                info = new QPackInfo(key);
            }
            finally
            {
                stream.Position = pos;
            }
            return info;
        }

        public static QPackInfo GetPackInfo(string file)
        {
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return GetPackInfo(fs);
            }
        }


        /// <summary>
        /// 将一个流拷贝到另一个流
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public static void CopyStream(Stream source, Stream destination)
        {
            byte[] buffer = new byte[4096];
            int read;
            // Copies from the current positions of both streams until Read returns 0; neither
            // stream is rewound or flushed here.
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                destination.Write(buffer, 0, read);
        }
        
        /// <summary>
        /// 将文件保存到一个临时的文件夹
        /// </summary>
        /// <param name="zip"></param>
        /// <param name="configFile"></param>
        private static string ExtractFileForCacheFile(ZipEntry zip, ZipFile configFile)
        {
            // Each call makes a new file named by a fresh GUID with no extension; nothing in this
            // class deletes it afterwards.
            string tempFileName = Path.Combine(GetTempDir(), Guid.NewGuid().ToString());
            using(var fs = new FileStream(tempFileName, FileMode.Create))
            using(Stream src = configFile.GetInputStream(zip))
            {
                CopyStream(src, fs);
                src.Close();
            }

            return tempFileName;
        }

        /// <summary>
        /// 从压缩包中提取到临时文件名
        /// </summary>
        /// <param name="zip"></param>
        /// <param name="configFile"></param>
        /// <returns></returns>
        private static string ExtractFileForCacheFileKeepName(ZipEntry zip, ZipFile configFile)
        {
            try
            {
                // For an entry named "dir/a.b.txt" the text after the last dot, "txt", is taken as
                // the extension; a name with no dot gives null.
                string fname = zip?.Name?.Contains(".") == true ? zip.Name.Split('.').LastOrDefault() : null;
                // The base name is built from the entry name and the ".txt" suffix through
                // RemoveLastStr; with no extension the entry name is used unchanged.
                var name = fname.IsNotNullOrEmpty() ? zip?.Name?.RemoveLastStr(string.Concat(".",fname)) : zip?.Name;

                if (string.IsNullOrEmpty(name))
                    return null;

                string tempDir = GetTempDir();
                string tempFileName = Path.Combine(tempDir, name);
                string keepFileName = fname.IsNotNullOrEmpty() ? string.Concat(tempFileName, ".", fname) : tempFileName;

                // The entry name can hold folders or "..", so both resulting paths must lie under
                // the temp folder or null is returned.
                if (!IsInsideDir(tempDir, tempFileName) || !IsInsideDir(tempDir, keepFileName))
                    return null;

                // An existing file with the same name is returned as is, so later calls for the
                // same entry reuse the first extraction.
                if (File.Exists(keepFileName))
                    return keepFileName;

                // Folders named in the entry are created before writing, since FileStream does not
                // create them.
                Directory.CreateDirectory(Path.GetDirectoryName(tempFileName));
                using (var fs = new FileStream(tempFileName, FileMode.Create))
                using (Stream src = configFile.GetInputStream(zip))
                {
                    CopyStream(src, fs);
                    src.Close();
                }

                // Data is written under the base name first and then moved to the name with its
                // extension; the Delete after Move has nothing left to remove.
                if (keepFileName != tempFileName)
                {
                    File.Move(tempFileName, keepFileName);
                    File.Delete(tempFileName);
                }

                return keepFileName;

            }catch(Exception ex)
            {
                Console.WriteLine("从包文件中提取文件文件出错：" + ex.Message);
                LogHelper.LogError("从包文件中提取文件文件出错：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 判断路径位于指定目录之内
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool IsInsideDir(string dir, string path)
        {
            string root = Path.GetFullPath(dir);
            // Appending the separator stops a sibling folder such as "temp2" from matching the
            // root "temp".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            // The comparison ignores case, so paths that differ from the root only in letter case
            // are accepted.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 取得缓存目录
        /// </summary>
        /// <returns></returns>
        private static string GetTempDir()
        {
            // The folder lives under the user's roaming ApplicationData and is created on first
            // use.
            string localtempfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"lanvevex\全国信息价维护\temp");
            if (!Directory.Exists(localtempfile))
                Directory.CreateDirectory(localtempfile);

            return localtempfile;
        }

        /// <summary>
        /// 将压缩包的文件读到内存流中
        /// </summary>
        /// <param name="zip"></param>
        /// <param name="configFile"></param>
        /// <returns></returns>
        private static Stream ExtractFileForStream(ZipEntry zip, ZipFile configFile)
        {
            Stream stream = configFile.GetInputStream(zip);
            return stream;
        }



        /// <summary>
        /// 打开一个打包文件
        /// </summary>
        /// <param name="zip">打包文件</param>
        /// <param name="action">处理</param>
        /// <param name="prefix">前缀</param>
        public static void OpenPackFile(ICSharpCode.SharpZipLib.Zip.ZipFile zip, Action<string, string, IPackReader> action, string prefix = "")
        {
            bool isInvalidpassword = false;
            // Each call of fn sets the password and walks every entry once; isInvalidpassword is
            // shared with the outer code to decide whether a second pass is needed.
            Action<string,bool> fn = new Action<string, bool>((s, isThrowInvalidpassword) =>
            {
                isInvalidpassword = false;
                try
                {
                    zip.Password = s;
                    if (zip.Count > 0)
                    {
                        foreach (ZipEntry configFile in zip)
                        {
                            // An entry is passed on when no prefix is given, when it has no
                            // comment, or when its comment contains the prefix.
                            if (string.IsNullOrEmpty(prefix) || string.IsNullOrEmpty(configFile.Comment) || configFile.Comment.Contains(prefix))
                                action(configFile.Name, configFile.Comment, new ZipPackReader(configFile, zip));
                        }
                    }
                }
                catch(System.Exception ex)
                {
                    // The error is classed only by looking for "Invalid password" in its message.
                    isInvalidpassword = !string.IsNullOrEmpty(ex.Message) && ex.Message.Contains("Invalid password");
                    // The non-short-circuit | rethrows any other error, and on the second attempt
                    // rethrows even a password error.
                    if (!isInvalidpassword | isThrowInvalidpassword)
                        throw ex;
                }
            });

                // The first pass uses an empty password; only a password error triggers a retry
                // with the fixed password. Entries handed to action before the error are handed
                // over again on the retry.
                fn("", false);
                if (isInvalidpassword)
                    fn("<PACK_PASSWORD>", true);
        }

        /// <summary>
        /// 打开一个打包文件
        /// </summary>
        /// <param name="stream">包文件流</param>
        /// <param name="action">处理</param>
        public static void OpenPackFile(Stream stream, Action<string, string, IPackReader> action, string prefix = "")
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(stream))
            {
                // IsStreamOwner is false so disposing the ZipFile leaves the caller's stream open.
                zip.IsStreamOwner = false;
                // The readers passed to action depend on this ZipFile, which is disposed once the
                // call returns, so they should be used inside action.
                OpenPackFile(zip, action, prefix);
            }
        }

        /// <summary>
        /// 打开一个打包文件
        /// </summary>
        /// <param name="fileName">包文件名称</param>
        /// <param name="action">处理</param>
        public static void OpenPackFile(string fileName, Action<string, string, IPackReader> action)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(fileName))
            {
                // No prefix is passed here, so every entry reaches action.
                OpenPackFile(zip, action);
            }
        }


        /// <summary>
        /// 生成一个Pack项目
        /// </summary>
        /// <param name="stream">写入值</param>
        /// <param name="name">名称</param>
        public static QPackItem GenerateQPackItem(Stream stream, string name)
        {
            QPackItem item = new QPackItem();
            item.PackType = QPackItemType.stream;
            item.Stream = stream;
            item.Name = name;
            // Stream items always get the comment "pack", while file items take the caller's
            // comment.
            item.Comment = "pack";
            return item;
        }

        /// <summary>
        /// 生成一个Pack项目
        /// </summary>
        /// <param name="file">写入值</param>
        /// <param name="name">名称</param>
        /// <param name="comment">说明</param>
        public static QPackItem GenerateQPackItem(string file, string name, string comment)
        {
            QPackItem item = new QPackItem();
            item.PackType = QPackItemType.file;
            item.CacheFile = file;
            item.Name = name;
            item.Comment = comment;
            return item;
        }

        /// <summary>
        /// 保存压缩包
        /// </summary>
        /// <param name="stream">没有加密的包文件写出流</param>
        /// <param name="action">处理</param>
        /// <returns>保存成功</returns>
        public static bool SavePackFile(Stream stream, Action<IPackWriter> action)
        {
            bool bol;
            try
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(stream))
                {
                    zip.Password = "";
                    // Level 0 stores entries without compression, and the empty password writes
                    // them unencrypted.
                    zip.SetLevel(0);
                    zip.IsStreamOwner = false;
                    // Disposing the ZipOutputStream at the end of the using block writes the zip
                    // directory, but the caller's stream stays open because IsStreamOwner is
                    // false.
                    action.Invoke(new ZipPackWriter(zip));
                    bol = true;
                }
            }
            catch(Exception ex)
            {
                bol = false;
                // On failure the exception is rethrown, so the method never actually returns
                // false.
                throw ex;
            }

            return bol;
        }

        /// <summary>
        /// 包文件中单个项目的读取器
        /// </summary>
        internal class ZipPackReader : IPackReader
        {
            /// <summary>
            /// The entry is read through zipFile, so a reader works only while that ZipFile is
            /// still open.
            /// </summary>
            private ZipEntry entry;
            private ZipFile zipFile;

            public ZipPackReader(ZipEntry entry, ZipFile zipFile)
            {
                this.entry = entry;
                this.zipFile = zipFile;
            }

            public string ExtractCacheFile()
            {
                return ExtractFileForCacheFile(entry, zipFile);
            }

            public string ExtractCacheFileKeepName()
            {
                // Returns null instead of throwing when the name leads outside the temp folder or
                // extraction fails.
                return ExtractFileForCacheFileKeepName(entry, zipFile);
            }

            public Stream ExtractStream()
            {
                // Each call opens a new input stream on the entry.
                return zipFile.GetInputStream(entry);
            }
        }
    }

}
