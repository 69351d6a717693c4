/*
 * Extracts a password-protected zip archive into a target folder, creating that folder first and
 * then reading entries one at a time from SharpZipLib's ZipInputStream. Each entry's combined path
 * is checked by IsWithinDirectory, and the entry is skipped if it resolves outside the target.
 * Directory entries create folders. File entries first create any parent folder named before the
 * last backslash, then are copied in 2048-byte chunks. The input stream and each output file are
 * disposed in finally blocks, even when reading throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    public static class ZipHeler
    {
        /// <summary>
        /// This one value is assigned to the input stream before the first entry is read, so every
        /// archive opened here is decrypted with it.
        /// </summary>
        static readonly string _Password = "<zip-password>";
        /// <summary>
        /// 解压zip文件到指定目录中。
        /// </summary>
        /// <param name="GzipFile"></param>
        /// <param name="targetPath"></param>
        public static void Decompress(string GzipFile, string targetPath)
        {
            string sDirectory = targetPath;
            if (!Directory.Exists(sDirectory))
            {
                Directory.CreateDirectory(sDirectory);
            }
            ICSharpCode.SharpZipLib.Zip.ZipInputStream s =
                new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(GzipFile));
            try
            {
                s.Password = _Password;

                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = "";

                    // Path.Combine returns the entry name unchanged when that name is rooted, so
                    // rooted names, and names climbing out with .., resolve outside the target and
                    // are skipped; for example ..\x.txt under C:\out resolves to C:\x.txt.
                    if (!IsWithinDirectory(sDirectory, Path.Combine(sDirectory, theEntry.Name)))
                        continue;

                    if (theEntry.IsDirectory)
                    { //如果是文件夹压缩包，路径中哪存在文件也创建该文件夹
                        if (!Directory.Exists(sDirectory + theEntry.Name))
                            Directory.CreateDirectory(sDirectory + theEntry.Name);
                    }
                    else
                    {
                        if (theEntry.Name != String.Empty)
                        {

                            // Only backslash-separated names get a parent folder created here; for
                            // example a\b\c.txt gives directoryName a\b.
                            if (theEntry.Name.Contains(@"\"))
                            {
                                directoryName = theEntry.Name.Remove(theEntry.Name.LastIndexOf(@"\"));
                                if (!Directory.Exists(sDirectory + directoryName))
                                {
                                    Directory.CreateDirectory(sDirectory + directoryName);
                                }
                            }
                            // File.Create replaces any existing file of the same name with the
                            // entry's contents.
                            FileStream streamWriter = File.Create(Path.Combine(sDirectory, theEntry.Name));
                            try
                            {
                                int size;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Read returns only the current entry's data and gives 0 at
                                    // that entry's end, which ends the loop before the next
                                    // GetNextEntry call.
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                streamWriter.Close();
                            }
                            finally
                            {
                                if (streamWriter != null)
                                {
                                    streamWriter.Dispose();
                                }
                            }

                        }
                    }
                }
                s.Close();
            }
            finally
            {
                if (s != null)
                {
                    s.Dispose();
                }
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form, then tests whether the entry path starts with the
        /// base folder plus a trailing separator, ignoring case; the added separator keeps a
        /// sibling such as C:\outx from matching C:\out.
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string path)
        {
            string root = Path.GetFullPath(baseDirectory);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
