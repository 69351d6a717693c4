/*
 * Packs files and folders under a server root into a zip archive, and unpacks archives back under
 * that root; both public operations take a '*'-separated list of paths relative to ServerDir.
 * ZipFile opens one ZipOutputStream and hands it to AddZipEntry, which walks folders recursively
 * and passes the same stream back through its out parameter. UnZipFile reads each archive with
 * ZipInputStream and relies on IsUnderDirectory to skip entries whose names would land outside the
 * extraction folder.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace QUABERIO.Common.Helper
{
    /// <summary>
    /// 压缩用到的类，所以要引用一个dll
    /// </summary>
    public class SharpZipLib
    {
        /// <summary>
        /// 返回相对路径
        /// </summary>
        /// <param name="s">绝对路径</param>
        /// <param name="ServerDir">根路径</param>
        public string ShortDir(string s, string ServerDir)
        {
            // Removes every occurrence of ServerDir, not only a leading one; with ServerDir
            // "C:\site\" and s "C:\site\docs\a.txt" the result is "docs\a.txt".
            return s.Replace(ServerDir, "");
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="p">要压缩的路径</param>
        /// <param name="ServerDir">根路径</param>
        public void ZipFile(string p, string ServerDir)
        {
            // The last segment names the archive and the earlier ones are the paths to add, so
            // "a.txt*docs*out.zip" creates ServerDir+"out.zip" holding a.txt and the docs tree.
            string[] ss = p.Split('*');
            ZipOutputStream output;
            // A list that ends in '*' gives an empty archive name, and then nothing is created or
            // added.
            if (ss[ss.Length - 1] != "")
            {
                output = new ZipOutputStream(File.Create(ServerDir + ss[ss.Length - 1]));
                for (int i = 0; i < ss.Length - 1; ++i)
                {
                    if (ss[i] != "") AddZipEntry(ss[i], output, out output, ServerDir);
                }
                // Finish writes the zip's closing records; it must run before Close for the
                // archive to be complete.
                output.Finish();
                output.Close();
            }
        }

        /// <summary>
        /// 添加压缩条目
        /// </summary>
        public void AddZipEntry(string p, ZipOutputStream u, out ZipOutputStream j, string ServerDir)
        {
            string path;
            int i, k;
            DirectoryInfo f;
            FileInfo[] ii;
            FileInfo m;
            ZipEntry aa, ss;
            string fullPath = ServerDir + p;
            if (File.Exists(fullPath))
            {
                // Every file entry is written at the highest compression level, 9.
                u.SetLevel(9);
                FileStream streamReader = File.OpenRead(fullPath);
                // The whole file is read into one buffer sized to its length before the entry is
                // written.
                var bb = new byte[streamReader.Length];
                streamReader.Read(bb, 0, bb.Length);

                var myZipEntry = new ZipEntry(ShortDir(fullPath, ServerDir));
                u.PutNextEntry(myZipEntry);
                u.Write(bb, 0, bb.Length);
                streamReader.Close();
            }
            else if (Directory.Exists(fullPath))
            {
                DirectoryInfo a = new DirectoryInfo(fullPath);
                // A folder without subfolders gets its own entry here, so an empty folder still
                // appears in the archive.
                if (a.GetDirectories().Length == 0)
                {
                    aa = new ZipEntry(p + @"\");
                    u.PutNextEntry(aa);
                }
                DirectoryInfo[] ff1 = a.GetDirectories();
                for (i = 0; i < ff1.Length; i++)
                {
                    f = ff1[i];
                    ss = new ZipEntry(ShortDir(f.FullName, ServerDir) + @"\");
                    u.PutNextEntry(ss);
                    path = ShortDir(f.FullName, ServerDir);

                    // Recursion passes the same stream in and back out, so all entries go to the
                    // one archive.
                    AddZipEntry(path, u, out u, ServerDir);
                }
                ii = a.GetFiles();
                for (k = 0; k < ii.Length; k++)
                {
                    m = ii[k];
                    path = ShortDir(m.FullName, ServerDir);

                    AddZipEntry(path, u, out u, ServerDir);
                }
            }
            // The out parameter always returns the stream that was passed in.
            j = u;
        }

        /// <summary>
        /// 解压缩文件
        /// </summary>
        public void UnZipFile(string p, string ServerDir, string un_dir)
        {
            string[] pp = p.Split('*');
            int i;
            ZipInputStream ms;
            ZipEntry zipEntry;
            string a;
            FileStream streamWriter;
            int size = 2048;
            byte[] data = new byte[size];
            for (i = 0; i < pp.Length; i++)
            {
                if (pp[i] != "")
                {
                    // The target folder comes from the full list p with '*' removed, so "a.zip*"
                    // extracts into ServerDir+"UnZipFiles/a.zip".
                    un_dir = ServerDir + @"UnZipFiles/" + p.Replace("*", "");
                    Directory.CreateDirectory(un_dir);
                    ms = new ZipInputStream(File.OpenRead(ServerDir + pp[i]));
                    while ((zipEntry = ms.GetNextEntry()) != null)
                    {
                        // Entries with rooted names, or whose combined path resolves outside
                        // un_dir, are skipped without being written.
                        if (Path.IsPathRooted(zipEntry.Name) || !IsUnderDirectory(un_dir, un_dir + @"\" + zipEntry.Name))
                        {
                            continue;
                        }
                        // The parent folder of a nested entry such as "docs\a.txt" is created
                        // before the file is written.
                        if (zipEntry.Name.IndexOf("\\") >= 0)
                        {
                            a = zipEntry.Name.Substring(0, zipEntry.Name.LastIndexOf("\\"));
                            Directory.CreateDirectory(un_dir + "\\" + a + "\\");
                        }
                        if (zipEntry.IsDirectory)
                        {
                            continue;
                        }
                        else if (zipEntry.Crc == 0) continue;
                        streamWriter = File.Create(un_dir + @"\" + zipEntry.Name);
                        // Data is copied in 2048-byte chunks until Read returns 0 at the end of
                        // the entry.
                        size = ms.Read(data, 0, data.Length);

                        while (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                            size = ms.Read(data, 0, data.Length);
                        }

                        streamWriter.Close();
                    }
                    ms.Close();
                }
            }
        }

        private static bool IsUnderDirectory(string baseDir, string target)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(target).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
