/*
 * Loads an XML file into an XElement from either of two sources. A packed file is first unpacked
 * into a temporary file and read from there. Any other file is read through the stream that
 * Cx2016File.TryGetReadStream returns. Returns null when no stream or unpacked file is available.
 */
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// XElement扩展类
    /// </summary>
    public static class XElementEx
    {
        /// <summary>
        /// 加载返回
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static XElement Load(string fileName)
        {
            string tempFile = null;
            Stream stream = null;
            try
            {
                if (!fileName.IsMyPackFile())
                {
                    stream = Cx2016File.TryGetReadStream(fileName);
                    if (stream != null)
                    {
                        return XElement.Load(stream);
                    }
                }
                else
                {
                    // The temp path is recorded before unpacking so the finally block can delete
                    // it even if unpacking or parsing throws.
                    tempFile = Path.GetTempFileName();
                    var unFileName = fileName.UnPackMyPackFile(tempFile);
                    if (!string.IsNullOrEmpty(unFileName) && File.Exists(unFileName))
                    {
                        // The using block closes the file before the finally block runs its
                        // delete, so the unpacked file is no longer held open.
                        using (var fs = new FileStream(unFileName, FileMode.Open))
                        {
                            return XElement.Load(fs);
                        }
                    }
                }
            }
            finally
            {
                // This cleanup runs after the early returns too, so the opened stream is always
                // disposed and the temp file always removed.
                if (!string.IsNullOrEmpty(tempFile))
                {
                    File.Delete(tempFile);
                }

                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            return null;
        }
    }
}
