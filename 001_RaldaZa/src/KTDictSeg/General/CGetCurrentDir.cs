/*
 * Finds the directory of the running process's executable once, when the type is first used, and
 * serves it through ProcessDirectory. The static field initializer runs the private constructor,
 * which stores the result in the static _ProcessDirectory field. CurrentDirectory reads and writes
 * the process-wide working directory.
 */
using System;
using System.Diagnostics;

namespace KTDictSeg.General
{
    /// <summary>
    /// 功能描述    ：获取应用程序或虚拟目录根目录的文件系统路径
    ///             ====================================================
    ///             由于调试运行与发布运行一般会存在目录差异，
    ///             所以访问磁盘文件常需要用到当前工作路径，
    ///             总结以下几种情况下的当前工作路径获取方法
    ///             1. Windows应用程序：
    ///                CurrentDirectory 应用程序当前目录。
    ///             2. Windows服务：        
    ///                GetProcess.GetCurrentProcess().MainModule.Filename 应用程序路径。
    ///             3. ASP.NET：
    ///                Server.MapPath(目录) 虚拟目录对应的物理路径。
    /// 类 名 称    ：CGetCurrentDir
    /// </summary>
    public sealed class CGetCurrentDir
    {
        //Windows应用程序用此静态变量获取应用程序当前目录路径
        private static CGetCurrentDir _GetCurrentDir = new CGetCurrentDir();
        //Windows服务使用静态变量获取当前工作路径
        private static string _ProcessDirectory;

        /// <summary>
        /// 构造函数
        /// </summary>
        private CGetCurrentDir()
        {
            //动态库作为桌面应用程序的一个模块，其工作目录为桌面应用程序的目录
            _ProcessDirectory = (System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName as string);
            // _ProcessDirectory must keep having no initializer: it is declared after
            // _GetCurrentDir, so an initializer would run later and overwrite the value set here.
            _ProcessDirectory = CFile.GetPath(_ProcessDirectory) as string;
        }
        /// <summary>
        /// _ProcessDirectory 获取属性
        /// </summary>
        public static string ProcessDirectory
        {
            get
            {
                return _ProcessDirectory;
            }
        }
        /// <summary>
        /// 获取或设置当前工作目录的完全限定路径。
        /// </summary>
        public static string CurrentDirectory
        {
            set
            {
                System.Environment.CurrentDirectory = value;
            }
            get
            {
                // A trailing backslash is added on every read, so a root directory such as C:\
                // comes back as C:\\.
                return System.Environment.CurrentDirectory + "\\";
            }
        }
        /// <summary>
        /// An explicit static constructor makes the field initializers run at the first access to a
        /// static member.
        /// </summary>
        static CGetCurrentDir() {
        }
    }



}
