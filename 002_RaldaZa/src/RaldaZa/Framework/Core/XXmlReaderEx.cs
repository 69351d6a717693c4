/*
 * Opens an XmlReader over a file that is either a packed file or one read through
 * Cx2016File.TryGetReadStream. The reader owns its input and closes it when disposed. Returns null
 * when neither source yields data.
 */
using System.Xml;
using System.IO;

namespace RaldaZa.Framework.Core
{
    public static class XXmlReaderEx
    {
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static XmlReader Load(string fileName)
        {
            if (fileName.IsMyPackFile())
            {
                XmlReader reader = null;
                var tempFile = Path.GetTempFileName();
                var unFileName = fileName.UnPackMyPackFile(tempFile);
                if (!string.IsNullOrEmpty(unFileName) && File.Exists(unFileName))
                {
                    // CloseInput makes disposing the returned reader also close the underlying
                    // input.
                    reader = XmlReader.Create(unFileName, new XmlReaderSettings { CloseInput = true });
                }

                // The temp file is removed right after the reader is created, and a failed delete
                // is swallowed so the reader is still returned.
                if (File.Exists(tempFile))
                {
                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch
                    { }
                }

                return reader;
            }
            else
            {
                var stream = Cx2016File.TryGetReadStream(fileName);
                if (stream != null)
                {
                    // Rewinds the stream so parsing starts at the beginning; this needs a seekable
                    // stream.
                    stream.Position = 0;
                    return XmlReader.Create(stream, new XmlReaderSettings { CloseInput = true });
                }
            }

            return null;
        }
    }
}
