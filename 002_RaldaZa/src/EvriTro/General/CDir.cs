/*
 * Thin static wrappers over framework directory calls. They expose the system directory and its
 * leading character, and create folders or check that they exist. Each member forwards straight to
 * Directory or Environment, so callers get the framework's results and exceptions unchanged.
 */
using System;
using System.IO;

namespace KTDictSeg.General
{
    //===== 文件夹操作 =====//
    public class CDir
    {
        public static string SystemDirectory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Environment.SystemDirectory + @""; }
        }

        /// <summary>
        /// Takes the first character of the system directory path, so "C:\Windows\system32" yields
        /// 'C'.
        /// </summary>
        public static char SystemDriver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (Environment.SystemDirectory + @"")[0]; }
        }
        //===== 创建文件夹 =====//
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateDirectory(string dir)
        {
            // Also creates any missing parent folders, and does nothing when the folder already
            // exists.
            Directory.CreateDirectory(dir);
        }
        //===== 检测文件夹是否存在 =====//
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DirectoryExists(string dir)
        {
            return Directory.Exists(dir);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CDir()
        {
        }

    }
}
