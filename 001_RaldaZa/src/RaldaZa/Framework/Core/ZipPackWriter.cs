using RaldaZa.Framework.Core.Helper;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace RaldaZa.Framework.Core
{
    public class ZipPackWriter : IPackWriter
    {
        public ZipPackWriter(ZipOutputStream zipOutput)
        {
            this.output = zipOutput;
        }
        public void Write(string name, string comment, string file, string cryptkey = "")
        {
            using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                this.Write(name, comment, stream, cryptkey);
            }
        }

        public void Write(string name, string comment, Stream stream, string cryptkey = "")
        {
            ZipEntry entry = new ZipEntry(name)
            {
                Comment = comment, IsCrypted = !string.IsNullOrEmpty(cryptkey), CompressionMethod = CompressionMethod.Deflated
            };
            // The static flag is shared, so its old value is kept here and restored in finally,
            // even when PutNextEntry or the copy throws.
#if CUSTOM_ZIP_HEADER // the flag is in the program's own SharpZipLib, not in the package
            bool IsCustomHeaderSignature = ZipConstants.IsCustomHeaderSignature;
#endif
            try
            {
                // Set before PutNextEntry, which writes the entry's header.
#if CUSTOM_ZIP_HEADER
                ZipConstants.IsCustomHeaderSignature = true;
#endif
                output.PutNextEntry(entry);
                if (stream != null)
                {
                    // With no key the source is copied unchanged. With a key, the encrypted stream
                    // is copied and then disposed. The caller's stream is closed here either way.
                    Stream read = string.IsNullOrEmpty(cryptkey) ? stream : CryptUtils.AesEncrypt(stream, cryptkey);
                    if (read != null)
                    {
                        QPackageUtils.CopyStream(read, output);
                        read.Dispose();
                    }
                    stream.Close();
                }
                output.CloseEntry();
            }
            finally
            {
#if CUSTOM_ZIP_HEADER
                ZipConstants.IsCustomHeaderSignature = IsCustomHeaderSignature;
#endif
            }
        }

        private ZipOutputStream output;

    }
}
