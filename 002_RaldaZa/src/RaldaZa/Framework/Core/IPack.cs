using System.IO;

namespace RaldaZa.Framework.Core
{
    public interface IPackReader
    {
        /// <summary>
        /// 提供将Pack文件内的数据提取为一个文件
        /// </summary>
        /// <returns>提取后的文件名</returns>
        string ExtractCacheFile();

        /// <summary>
        /// 提供将Pack内的数据返回为一个数据流
        /// </summary>
        Stream ExtractStream();

        /// <summary>
        /// Like ExtractCacheFile, this returns the name of the extracted file.
        /// </summary>
        string ExtractCacheFileKeepName();
    }

    /// <summary>
    /// Both Write overloads default cryptkey to an empty string when the caller omits it.
    /// </summary>
    public interface IPackWriter
    {
        /// <summary>
        /// 将文件打包
        /// </summary>
        void Write(string name, string comment, string file, string cryptkey = "");

        /// <summary>
        /// 将流打包
        /// </summary>
        void Write(string name, string comment, Stream stream, string cryptkey = "");
    }


    /// <summary>
    /// file is zero, so an unset item type reads as file.
    /// </summary>
    public enum QPackItemType
    {
        /// <summary>
        /// 指定为文件类型
        /// </summary>
        file,
        /// <summary>
        /// 指定为其他类型
        /// </summary>
        stream
    }
}
