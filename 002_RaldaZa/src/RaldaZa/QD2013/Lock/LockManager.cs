/*
 * Wraps the exported functions of a native lock library so managed code can query and log in to a
 * hardware or licence lock. Every import binds by export ordinal with the StdCall convention, and
 * string arguments are marshaled as ANSI text. Text-returning calls follow one pattern: the
 * wrapper allocates a StringBuilder, passes that same size as the length argument, and returns the
 * filled text on true or an empty string on false. Only GetOpenedLockIds, GetLockIdByCurSoft and
 * GetLockIdByNameOrIds also catch exceptions. JjLock32 keeps no managed fields of its own.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Lock
{
    /// <summary>
    /// Plain settable property bag with no logic; every member is a string except LicVer, which is
    /// an int.
    /// </summary>
    public class MyIdentInfo
    {
        public string LockNo { get; set; }
        public string CustomerType { get; set; }
        public string CreateDt { get; set; }
        public string Mc { get; set; }
        public string IdNumber { get; set; }
        public string UseKind { get; set; }
        public int LicVer { get; set; }
    }

    /// <summary>
    /// All members are static, so callers use the class directly and never create an instance.
    /// </summary>
    public class JjLock32
    {
        /// <summary>
        /// The "#1" entry point imports by export ordinal rather than by name, so renaming the C#
        /// method does not change which native function is bound.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#1", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CheckDogExist();


        /// <summary>
        /// Kept private so managed callers go through CheckCommandId or CheckId and choose whether
        /// SetAliaser runs first.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#2", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool CheckCmdId(string p0);

        /// <summary>
        /// Differs from CheckId only in calling SetAliaser first; both return the native bool
        /// unchanged.
        /// </summary>
        public static bool CheckCommandId(string id)
        {
            // Must come before CheckCmdId; swapping the two calls changes what this wrapper does
            // compared with CheckId.
            SetAliaser();
            return CheckCmdId(id);
        }



        /// <summary>
        /// Calls the native check directly without SetAliaser, for callers that do not want that
        /// step.
        /// </summary>
        public static bool CheckId(string id)
        {
            return CheckCmdId(id);
        }





        [DllImport("Jj16Lock.dll", EntryPoint = "#10", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool CheckIsOpenedId(string p0);
        public static bool CheckOpenId(string id)
        {
            return CheckIsOpenedId(id);
        }





        /// <summary>
        /// Takes an int rather than a string, so no ANSI marshaling happens for this call.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#8", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool CheckIsIdOids(int p0);
        public static bool CheckOIds(int aKind)
        {
            return CheckIsIdOids(aKind);
        }




        [DllImport("Jj16Lock.dll", EntryPoint = "#17", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetNotExistOpenNameList(StringBuilder p0, int p1);
        /// <summary>
        /// Returns the buffer text only when the native call reports success; on false, any text in
        /// the buffer is discarded and an empty string is returned.
        /// </summary>
        public static string GetNotExistOpenNames()
        {
            // Capacity and the length argument must stay equal; raising one without the other
            // misstates the buffer size to the native side.
            StringBuilder sb = new StringBuilder(1024);
            if (GetNotExistOpenNameList(sb, 1024))
            {
                return sb.ToString();
            }
            return string.Empty;
        }

        [DllImport("Jj16Lock.dll", EntryPoint = "#16", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetOpenedHostList(StringBuilder p0, int p1);
        public static string GetOpenedHostInfo()
        {
            // Uses a 2048-character buffer, twice the size used by GetNotExistOpenNames.
            StringBuilder sb = new StringBuilder(2048);
            if (GetOpenedHostList(sb, 2048))
            {
                return sb.ToString();
            }
            return string.Empty;
        }


        [DllImport("Jj16Lock.dll", EntryPoint = "#18", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetOpenedLockIdList(StringBuilder p0, int p1);
        /// <summary>
        /// Unlike the plain wrappers, a failure to load or call the native function is caught here
        /// and turns into an empty string.
        /// </summary>
        public static string GetOpenedLockIds()
        {
            string result = string.Empty;
            // Any exception, for example a missing library or ordinal, is swallowed, so an empty
            // result can mean either false or an error.
            try
            {
                var sb = new StringBuilder(2048);
                bool flag = GetOpenedLockIdList(sb, 2048);
                if (flag)
                {
                    result = sb.ToString();
                }
            }
            catch (Exception)
            {
            }
            return result;
        }


        /// <summary>
        /// Private and called only from CheckCommandId.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#5", CallingConvention = CallingConvention.StdCall)]
        private static extern void SetAliaser();



        /// <summary>
        /// These setters pass ANSI strings straight through and return the native result with no
        /// managed checks, so a null string goes to native code as a null pointer.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#6", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLockNames(string aNames);

        [DllImport("Jj16Lock.dll", EntryPoint = "#7", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLockIds(string aIds);

        /// <summary>
        /// Returns nothing, so the caller gets no success or failure from this call.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#9", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetAliasIDFile(string filepath);

        [DllImport("Jj16Lock.dll", EntryPoint = "#14", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginByLic(string filepath);

        [DllImport("Jj16Lock.dll", EntryPoint = "#21", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginByCode(string code);



        /// <summary>
        /// Both credentials are marshaled as ANSI text; characters outside the system code page may
        /// not survive the conversion.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#22", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLogin(string userName, string pwd);


        /// <summary>
        /// 返回此锁是否打开，将关闭，如果返回 false 为被其它用户占用，返回true无人打开此锁
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#15", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UserLoginOut();



        /// <summary>
        /// ExistName and ExistId are direct pass-throughs that return the native bool.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#12", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistName(string name);


        [DllImport("Jj16Lock.dll", EntryPoint = "#13", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistId(string mid);


        [DllImport("Jj16Lock.dll", EntryPoint = "#25", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExistIdentInfo();


        /// <summary>
        /// Fills a 4096-character buffer, the largest in the class, shared only with
        /// GetCurSoftExpireInfo.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#26", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetCurIdentInfo(StringBuilder p0, int p1);
        public static string GetIdentInfos()
        {
            StringBuilder sb = new StringBuilder(4096);
            if (GetCurIdentInfo(sb, 4096))
            {
                return sb.ToString();
            }
            return string.Empty;
        }




        [DllImport("Jj16Lock.dll", EntryPoint = "#27", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetSsLocalLockNoList(StringBuilder p0, int p1);

        /// <summary>
        /// Same fill-or-empty pattern with a 1024-character buffer; a false return is reported as
        /// an empty string.
        /// </summary>
        public static string GetSsLocalLockNos()
        {
            StringBuilder sb = new StringBuilder(1024);
            if (GetSsLocalLockNoList(sb, 1024))
            {
                return sb.ToString();
            }
            return string.Empty;
        }


        [DllImport("Jj16Lock.dll", EntryPoint = "#28", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetSsLocalLockSnList(StringBuilder p0, int p1);


        /// <summary>
        /// Same buffer size and empty-on-false behaviour as GetSsLocalLockNos.
        /// </summary>
        public static string GetSsLocalLockSns()
        {
            StringBuilder sb = new StringBuilder(1024);
            if (GetSsLocalLockSnList(sb, 1024))
            {
                return sb.ToString();
            }
            return string.Empty;
        }



        [DllImport("Jj16Lock.dll", EntryPoint = "#29", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetSsLocalLockNoAndSnList(StringBuilder p0, int p1);


        /// <summary>
        /// Same 1024-character buffer and empty-on-false behaviour as the two lists above.
        /// </summary>
        public static string GetSsLocalLockNoAndSns()
        {
            StringBuilder sb = new StringBuilder(1024);
            if (GetSsLocalLockNoAndSnList(sb, 1024))
            {
                return sb.ToString();
            }
            return string.Empty;
        }







        /// <summary>
        /// ReInit and CxUpdateIt take no arguments and return nothing, so only later calls can show
        /// their effect.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#31", CallingConvention = CallingConvention.StdCall)]
        public static extern void ReInit();

        [DllImport("Jj16Lock.dll", EntryPoint = "#32", CallingConvention = CallingConvention.StdCall)]
        public static extern void CxUpdateIt();


        /// <summary>
        /// Two ANSI input strings come before the output buffer and its length, which sets the
        /// order the wrapper must pass them in.
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#30", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetStrLockKeyEx(string p0, string valueKey, StringBuilder p1, int p2);
        /// <summary>
        /// Forwards key and valueKey unchanged and returns the buffer text on true, otherwise an
        /// empty string.
        /// </summary>
        public static string GetSsLockKvs(string key, string valueKey)
        {
            StringBuilder sb = new StringBuilder(1024);
            if (GetStrLockKeyEx(key, valueKey, sb, 1024))
            {
                return sb.ToString();
            }
            return string.Empty;
        }



        /// <summary>
        /// 检索到超级锁锁号 列表"IC1503001,RM1503004，请保存到立即执行帮助菜单的热键二里面的变量里，保存后配置的锁都能检索到
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#34", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ExistMainId();

        /// <summary>
        /// if Result = 524 Then Exit, '过期 机子时间回调了 1025 过期锁 1032 被窃取 1026 未知错误 19001 联系锁厂出补丁 1，755
        /// </summary>
        /// <param name="mid">锁号</param>
        [DllImport("Jj16Lock.dll", EntryPoint = "#35", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint CheckLicError(string mid);

        /// <summary>
        /// if Result = 524 Then Exit, '过期 机子时间回调了 1025 过期锁 1032 被窃取 1026 未知错误，19001 联系锁厂出补丁 1，755
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#36", CharSet =CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint CheckMainIdError();

        /// <summary>
        /// 设置主加密锁的系列号,1 为T系列 2 为K系列
        /// </summary>
        /// <param name="mid">1或2</param>
        [DllImport("Jj16Lock.dll", EntryPoint = "#37", CharSet = CharSet.Ansi, CallingConvention =CallingConvention.StdCall)]
        public static extern void SetMainId(int mid);
        /// <summary>
        /// 获取主加密锁的系列号,1 为T系列 2 为K系列
        /// </summary>
        [DllImport("Jj16Lock.dll", EntryPoint = "#38", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMainId();

        [DllImport("Jj16Lock.dll", EntryPoint = "#19", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetExpireInfo(int p0, StringBuilder p1, int p2);
        /// <summary>
        /// The int argument goes through unchanged; the wrapper does not check its range.
        /// </summary>
        public static string GetCurSoftExpireInfo(int leve)
        {
            // 1024 * 4 gives 4096, and the same expression is passed as the length so the two stay
            // equal.
            StringBuilder sb = new StringBuilder(1024 * 4);
            if (GetExpireInfo(leve, sb, 1024 * 4))
            {
                return sb.ToString();
            }
            return string.Empty;
        }



        [DllImport("Jj16Lock.dll", EntryPoint = "#23", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetLockIdByLocal(StringBuilder p0, int p1);
        public static string GetLockIdByCurSoft()
        {
            string result = string.Empty;
            try
            {
                var sb = new StringBuilder(2048);
                // sb.Capacity is 2048 here, taken from the constructor argument, so the length
                // passed always matches the allocated size.
                bool flag = GetLockIdByLocal(sb, sb.Capacity);
                if (flag)
                {
                    result = sb.ToString();
                }
            }
            catch (Exception)
            {
            }
            return result;
        }


        [DllImport("Jj16Lock.dll", EntryPoint = "#24", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetLockIdByNewId(string p0, StringBuilder p1, int p2);
        /// <summary>
        /// The input string is passed through as ANSI text without trimming or validation, and
        /// exceptions are swallowed as in GetLockIdByCurSoft.
        /// </summary>
        public static string GetLockIdByNameOrIds(string nameOrIds)
        {
            string result = string.Empty;
            try
            {
                var sb = new StringBuilder(2048);
                // An empty result covers three cases: the native call returned false, it succeeded
                // with no text, or it threw.
                bool flag = GetLockIdByNewId(nameOrIds, sb, sb.Capacity);
                if (flag)
                {
                    result = sb.ToString();
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        
    }
}
