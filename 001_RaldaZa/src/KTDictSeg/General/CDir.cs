using System;
using System.IO;

namespace KTDictSeg.General
{
    /// <summary>
    /// 类 名 称    ：CDir
    /// 说    明    ：目录类
    /// </summary>
    public class CDir
    {
        /// <summary>
        /// //取得操作系统文件夹绝对路勁
        /// </summary>
        /// <returns></returns>
        public static string SystemDirectory
        {
            get
            {
                // This ends with a separator, so file names can be appended directly.
                return Environment.SystemDirectory + "\\";
            }
        }
        /// <summary>
        /// 获取系统盘符
        /// </summary>
        public static char SystemDriver
        {
            get
            {
                // The first character of a path such as C:\Windows\system32 is the drive letter,
                // here 'C'.
                return Environment.SystemDirectory[0];
            }
        }
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="dir"></param>
        public static void CreateDirectory(string dir)
        {
            // Any missing parent folders are also created; an existing folder is left as it is.
            Directory.CreateDirectory(dir);
        }
        /// <summary>
        /// 判断目录是否存在
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static bool DirectoryExists(string dir)
        {
            return Directory.Exists(dir);
        }
    }
}
