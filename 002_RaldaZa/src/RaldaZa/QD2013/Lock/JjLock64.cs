/*
 * Declares the entry points of Jj16Lock64.dll, each bound by ordinal (EntryPoint "#n") and called
 * with the stdcall convention. The private Native* declarations are reached only through the
 * wrapper methods in the other part of the class, which own the StringBuilder buffers and their
 * sizes. The public declarations are called directly. Declarations that take text use ANSI
 * marshalling, so strings cross as single-byte code-page text. The bool results use default
 * marshalling as a 4-byte Win32 BOOL.
 */
#pragma warning disable
using System.Runtime.InteropServices;

namespace RaldaZa.QD2013.Lock
{
    public partial class JjLock64
    {
        /// <summary>
        /// Binding is by ordinal, so renaming a C# method does not change which native function it
        /// calls, but editing its "#n" text does. This import takes no strings, so it sets no
        /// CharSet.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#1", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CheckDogExist();
        /// <summary>
        /// Reached through CheckId and CheckCommandId, which both pass the caller's id unchanged.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#2", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeCheckId(string id);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#10", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeCheckOpenId(string id);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#12", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistName(string name);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#13", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistId(string mid);
        /// <summary>
        /// Returns nothing, so its effect is visible only through later calls. CheckCommandId
        /// invokes it immediately before NativeCheckId.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#5", CallingConvention = CallingConvention.StdCall)]
        private static extern void NativePrepareCommandCheck();
        [DllImport("Jj16Lock64.dll", EntryPoint = "#6", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLockNames(string aNames);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#7", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLockIds(string aIds);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#8", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeCheckOIds(int kind);
        /// <summary>
        /// In this and the later buffer imports, the int is the capacity the wrapper allocated
        /// (1024, 2048 or 4096). The marshaller copies the ANSI text written by the native code
        /// back into the builder.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#17", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetNotExistOpenNames(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#16", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetOpenedHostInfo(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#18", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetOpenedLockIds(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#23", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetLockIdByCurSoft(System.Text.StringBuilder buffer, int size);
        /// <summary>
        /// This is one of two imports that take both an input string and an output buffer. The
        /// other is NativeGetSsLockKvs, whose two key strings also precede the buffer.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#24", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetLockIdByNameOrIds(string nameOrIds, System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#19", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetCurSoftExpireInfo(int level, System.Text.StringBuilder buffer, int size);
        /// <summary>
        /// Returns void, so a rejected file path produces no value to check at this call.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#9", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetAliasIDFile(string filepath);
        /// <summary>
        /// The login variants take a file path, a code, or a user name and password, all as ANSI
        /// strings. Each one reports only a bool.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#14", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginByLic(string filepath);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#21", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginByCode(string code);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#22", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLogin(string userName, string pwd);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#15", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginOut();
        [DllImport("Jj16Lock64.dll", EntryPoint = "#25", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistIdentInfo();
        [DllImport("Jj16Lock64.dll", EntryPoint = "#26", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetIdentInfos(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#27", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetSsLocalLockNos(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#28", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetSsLocalLockSns(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#29", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetSsLocalLockNoAndSns(System.Text.StringBuilder buffer, int size);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#30", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool NativeGetSsLockKvs(string key, string valueKey, System.Text.StringBuilder buffer, int size);
        /// <summary>
        /// ReInit and CxUpdateIt take no arguments and return nothing. They are called only for
        /// their effect inside the library.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#31", CallingConvention = CallingConvention.StdCall)]
        public static extern void ReInit();
        [DllImport("Jj16Lock64.dll", EntryPoint = "#32", CallingConvention = CallingConvention.StdCall)]
        public static extern void CxUpdateIt();
        /// <summary>
        /// Returns the raw int instead of a bool, so callers see the exact native value rather than
        /// a true/false mapping.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#34", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ExistMainId();
        [DllImport("Jj16Lock64.dll", EntryPoint = "#35", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint CheckLicError(string mid);
        /// <summary>
        /// Returns an unsigned 32-bit code, so values above int.MaxValue arrive without wrapping
        /// negative.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#36", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint CheckMainIdError();
        /// <summary>
        /// The main id crosses as a 32-bit int both when set here and when read back through
        /// GetMainId.
        /// </summary>
        [DllImport("Jj16Lock64.dll", EntryPoint = "#37", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetMainId(int mid);
        [DllImport("Jj16Lock64.dll", EntryPoint = "#38", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMainId();
    }
}
