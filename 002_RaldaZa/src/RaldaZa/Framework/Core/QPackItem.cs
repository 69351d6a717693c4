/*
 * Describes one package entry: its name, comment, type, an optional open stream and an optional
 * cache file on disk. Dispose closes the stream and deletes the cache file, clearing each
 * reference so that a later Dispose call skips the work already done.
 */
using System;
using System.IO;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 包的子項目
    /// </summary>
    public class QPackItem : IDisposable
    {
        /// <summary>
        /// 文件名稱
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 文件描述信息
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 文件緩存文件
        /// </summary>
        public string CacheFile { get; set; }

        /// <summary>
        /// 打包時使用流
        /// </summary>
        public Stream Stream { get; set; }

        /// <summary>
        /// 文件類別
        /// </summary>
        public QPackItemType PackType { get; set; }

        public void Dispose()
        {
            if (Stream != null)
            {
                Stream.Close();
                Stream = null;
            }

            if (!string.IsNullOrEmpty(this.CacheFile))
            {//刪除解壓出來的文件
                if (System.IO.File.Exists(this.CacheFile))
                {
                    System.IO.File.Delete(this.CacheFile);
                    // The path is cleared only after a successful delete; if the file was already
                    // gone, CacheFile keeps its value.
                    this.CacheFile = null;
                }
            }

            GC.SuppressFinalize(this);
        }
    }

}
