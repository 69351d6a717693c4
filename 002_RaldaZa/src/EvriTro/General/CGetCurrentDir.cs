/*
 * Finds the folder of the running executable once, when the type is first used, and exposes it
 * next to the process-wide current directory. The static constructor builds the single private
 * instance. That instance's constructor fills the static field that ProcessDirectory returns.
 */
using System;
using System.Diagnostics;

namespace KTDictSeg.General
{
    public sealed class CGetCurrentDir
    {
        private static CGetCurrentDir instance;
        private static String processDirectory;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private CGetCurrentDir()
        {
            // Full path of the process's main module file, which is then passed through
            // CFile.GetPath before being stored.
            processDirectory = Process.GetCurrentProcess().MainModule.FileName;
            processDirectory = CFile.GetPath(processDirectory);
        }

        public static string ProcessDirectory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return processDirectory; }
        }


        /// <summary>
        /// Wraps Environment.CurrentDirectory, which the whole process shares for resolving
        /// relative paths, so setting it affects every other caller.
        /// </summary>
        public static string CurrentDirectory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Environment.CurrentDirectory = value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Environment.CurrentDirectory + @""; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CGetCurrentDir()
        {
            instance = new CGetCurrentDir();
        }

    }
}
