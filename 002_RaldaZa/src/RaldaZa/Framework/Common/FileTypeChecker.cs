/*
 * Detects archive formats by reading the first bytes of a stream and comparing them with known
 * signatures: four ASCII characters for RAR and a two-byte magic number for gzip. The stream
 * checks restore the original position in a finally block, so a caller can test a stream and then
 * read it from where it was. The file-name overload opens the file read-only, uses the stream
 * check and always disposes the file.
 */
using System.Text;
using System.IO;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 文件类型检查
    /// </summary>
    public static class FileTypeChecker
    {
        /// <summary>
        /// 是否为rar文件
        /// </summary>
        public static bool IsFileRar(Stream fs)
        {
            bool outvalue = false;

            long currpos = fs.Position;

            try
            {
                byte[] hbytes = new byte[4];

                // A short read leaves the unread bytes zero, so a stream of fewer than four bytes
                // cannot match.
                fs.Read(hbytes, 0, 4);

                if ((Encoding.ASCII.GetString(hbytes) == "Rar!"))
                {
                    outvalue = true;
                }
            }
            finally
            {
                fs.Position = currpos;
            }

            return outvalue;
        }

        /// <summary>
        /// 是否为gzip文件
        /// </summary>
        public static bool IsFileGZip(Stream fs)
        {
            bool outvalue = false;

            long currpos = fs.Position;

            try
            {
                byte[] hbytes = new byte[2];

                fs.Read(hbytes, 0, 2);

                // The bytes combine little-endian: 0x1F followed by 0x8B gives 0x1F | (0x8B << 8)
                // = 0x8B1F, the gzip magic number.
                if (((hbytes[0] & 0xff) | ((hbytes[1] & 0xff) << 8)) == 0x8b1f)
                {
                    outvalue = true;
                }
            }
            finally
            {
                fs.Position = currpos;
            }

            return outvalue;
        }

        /// <summary>
        /// 是否为rar文件
        /// </summary>
        public static bool IsFileRar(string fileName)
        {
            // Empty names and missing files return false instead of throwing.
            if (string.IsNullOrEmpty(fileName)) return false;
            if (!File.Exists(fileName)) return false;

            FileStream fs = null;

            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                return IsFileRar(fs);
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }
    }
}
