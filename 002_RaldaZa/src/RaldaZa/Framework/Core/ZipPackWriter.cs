/*
 * Adds entries to a SharpZipLib ZipOutputStream that the caller supplies and later finishes. The
 * path overload opens the file for reading and passes it to the stream overload. The stream
 * overload creates a Deflated entry and, when a key is given, AES-encrypts the content through
 * CryptUtils. It then copies the content into the zip and closes the entry. While it works it
 * turns on the static ZipConstants.IsCustomHeaderSignature flag, which is shared by all
 * ZipConstants users, and it restores the previous value afterwards.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using RaldaZa.Framework.Core.Helper;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 壓縮收集碼
    /// </summary>
    public class ZipPackWriter : IPackWriter
    {
        /// <summary>
        /// Zip格式寫出流
        /// </summary>
        private ZipOutputStream ZipStream { get; set; }


        /// <summary>
        /// 構造一個壓縮器
        /// </summary>
        /// <param name="zipOutput"></param>
        public ZipPackWriter(ZipOutputStream zipOutput)
        {
            this.ZipStream = zipOutput;
        }

        /// <summary>
        /// 增加一個項目
        /// </summary>
        /// <param name="name"></param>
        /// <param name="comment"></param>
        /// <param name="file"></param>
        /// <param name="cryptkey"></param>
        public void Write(string name, string comment, string file, string cryptkey = "")
        {
            // FileShare.ReadWrite lets the file be read while other handles have it open for
            // writing.
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Write(name, comment, fileStream, cryptkey);
            }
        }

        /// <summary>
        /// 增加一個項目
        /// </summary>
        /// <param name="name"></param>
        /// <param name="comment"></param>
        /// <param name="stream"></param>
        /// <param name="cryptkey"></param>
        public void Write(string name, string comment, Stream stream, string cryptkey = "")
        {
            // IsCrypted follows the key: a non-empty key marks the entry, and the data written is
            // the CryptUtils output.
            ZipEntry entry = new ZipEntry(name)
            {
                Comment = comment,//注釋
                IsCrypted = !string.IsNullOrEmpty(cryptkey), //是否加密
                CompressionMethod = CompressionMethod.Deflated//壓縮              
            };

            //定義一個自定義頭部變量
            bool bcustomSignature = ZipConstants.IsCustomHeaderSignature;

            // The old flag value is restored in finally, so an exception from PutNextEntry or the
            // copy cannot leave the flag switched on.
            try
            {
                //設置自定義頭部
                ZipConstants.IsCustomHeaderSignature = true;

                //處理文件條目
                ZipStream.PutNextEntry(entry);
                // A null stream still gives an empty entry, because PutNextEntry and CloseEntry
                // run either way.
                if (stream != null)
                {
                    //打開成功
                    Stream fileStream;
                    if (string.IsNullOrEmpty(cryptkey))
                    {//不加密
                        fileStream = stream as Stream;
                    }
                    else
                    {
                        // The encrypted data is a separate stream. It is disposed after copying,
                        // and the caller's stream is closed as well.
                        fileStream = CryptUtils.AesEncrypt(stream, cryptkey);
                    }

                    //寫入數據
                    if (fileStream != null)
                    {
                        // Copies the plain or encrypted bytes into the zip stream, which
                        // compresses them as the current entry's data.
                        QPackageUtils.CopyStream(fileStream, ZipStream);
                        fileStream.Dispose();
                    }
                    stream.Close();
                }

                //關閉當前條目
                ZipStream.CloseEntry();
            }
            finally
            {
                //恢復自定義頭部
                ZipConstants.IsCustomHeaderSignature = bcustomSignature;
            }

        }



    }
}
