using System;
using System.Runtime.InteropServices;

namespace RaldaZa.Framework.Common
{
    public static class DllWrapper
    {
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Unicode)]
        private static extern IntPtr NativeLoadLibrary(string fileName);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi)]
        private static extern IntPtr NativeGetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern bool NativeFreeLibrary(IntPtr module);

        public static int LoadLibrary(string fileName)
        {
            try
            {
                return NativeLoadLibrary(fileName).ToInt32();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static Delegate GetFunctionAddress(int module, string functionName, Type t)
        {
            if (module == 0)
                return null;
            IntPtr address = NativeGetProcAddress(new IntPtr(module), functionName);
            return address == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static bool FreeLibrary(int module)
        {
            return NativeFreeLibrary(new IntPtr(module));
        }
    }
}
