using System.IO;
using System.Linq;
using SharpCompress.Archives.Rar;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 解压 RAR 文件
    /// </summary>
    public static class Unrar
    {
        /// <summary>
        /// Extracts every file of a single-volume RAR archive into the dest folder.
        /// </summary>
        public static bool DecompressSingleRar(string fileName, string dest)
        {
            Directory.CreateDirectory(dest);
            using (var archive = RarArchive.OpenArchive(fileName))
            {
                foreach (var entry in archive.Entries.Where(e => !e.IsDirectory))
                    entry.WriteToDirectory(dest, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
            return true;
        }
    }
}
