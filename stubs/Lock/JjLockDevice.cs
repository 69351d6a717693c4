// Stand-in for the hardware lock device: no device is found, so every call refuses (the native library it calls is native/lock.c).
using System;

namespace JjLockDevice
{
    public static class LockDevice
    {
        static Exception NoDevice() => new InvalidOperationException("No lock device found.");

        public static string GetAreaLockId(string province) => throw NoDevice();
    }
}
