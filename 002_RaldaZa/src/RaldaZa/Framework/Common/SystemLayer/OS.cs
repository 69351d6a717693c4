using System;

namespace RaldaZa.Framework.Common.SystemLayer
{
    public static class OS
    {
        public static readonly Version WindowsVista = new Version(6, 0);
        public static readonly Version Windows8 = new Version(6, 2);

        public static bool IsVistaOrLater
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= WindowsVista; }
        }

        public static bool IsWindows8OrLater
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= Windows8; }
        }
    }
}
