/*
 * Provides static helpers for a WinForms or ASP.NET host: UI hooks held in delegate fields that
 * the host assigns, an assembly public-key-token check, version text for the running executable
 * and a simplified-Chinese culture test. The message and wait-dialog wrappers call their delegate
 * only when it is set. GetAssembly picks the web application's own assembly or the entry assembly,
 * IsTrustedAssembly compares its token with this library's, and Check and CheckV act on that
 * result. The version helpers read file version data from the current process's main module.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Globalization;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core
{
    public static class AppUtils
    {
        /// <summary>
        /// 是否在Vs中调试。
        /// </summary>
        public static readonly bool IsVsDebug = AppDomain.CurrentDomain.FriendlyName.Contains("vshost");
        
        static AppUtils()
        {
            
        }
        /// <summary>
        /// 处理消息的事件
        /// </summary>
        public static Action<string, string, bool> ProcessMessage;
        /// <summary>
        /// When left null, CreateWaitDialogChanger returns null, so callers must handle a missing
        /// dialog.
        /// </summary>
        public static Func<string, string, Core.IWaitDialogChanger> WaitFactory;
        public static Form GoldAppWorkspace;
        public static object AppWait;
        public static AppInfo AppInfo = new AppInfo();
        public static Action ExitApplication;
        /// <summary>
        /// 创建等待窗口
        /// </summary>
        /// <param name="description"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static Core.IWaitDialogChanger CreateWaitDialogChanger(string description, string caption)
        {
            if (WaitFactory != null)
            {
                return WaitFactory(description, caption);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 程序集
        /// </summary>
        /// <returns></returns>
        static Assembly DefaultAssembly()
        {
            // Outside an HTTP request this returns null, and GetAssembly falls back to the entry
            // assembly.
            if (HttpContext.Current == null)
            {
                return null;
            }
            if (HttpContext.Current.ApplicationInstance == null)
            {
                return null;
            }
            Type t = HttpContext.Current.ApplicationInstance.GetType();
            // Climbs the base types, skipping those in the ASP namespace. For example, a generated
            // type in ASP deriving from the app's own Global class yields that class's assembly.
            while (t != null)
            {
                if (t.Namespace != "ASP")
                {
                    return t.Assembly;
                }

                t = t.BaseType;
            }
            return null;
        }
        /// <summary>
        /// 程序集
        /// </summary>
        /// <returns></returns>
        static Assembly GetAssembly()
        {
            // If both sources give null, IsTrustedAssembly receives null and returns true.
            return DefaultAssembly()
                ?? Assembly.GetEntryAssembly();
        }
        /// <summary>
        /// 安全验证：比较程序集的公钥标记
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static bool IsTrustedAssembly(object a)
        {
            // A null assembly passes the check.
            if (a == null)
            {
                return true;
            }
            {
                // A null caller token returns false below, as does a null library token or a
                // length mismatch.
                byte[] b = new AssemblyName(((Assembly)a).FullName).GetPublicKeyToken();
                if (b != null)
                {
                    byte[] bb = new AssemblyName(typeof(AppUtils).Assembly.FullName).GetPublicKeyToken();
                    if (bb != null && bb.Length == b.Length)
                    {
                        // Tokens must have the same length before their bytes are compared, so
                        // an empty caller token (unsigned assembly) does not match a signed
                        // library.
                        for (int i = 0; i < b.Length; i++)
                        {
                            // The first differing byte ends the comparison with false. All bytes
                            // equal returns true.
                            if (b[i] != bb[i])
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// On a token match obj comes back unchanged; otherwise null, so callers see null instead
        /// of an exception. CheckV throws instead.
        /// </summary>
        public static T Check<T>(T obj) where T : class
        {
            if (IsTrustedAssembly(GetAssembly()))
            {
                return obj;
            }
            return null;
        }
        public static void CheckV()
        {
            if (!IsTrustedAssembly(GetAssembly()))
            {
                throw new Exception("安全错误，无法完成操作");
            }
        }
        private static void RaiseMessage(string message, string caption, bool popMsg)
        {
            // With no handler assigned, the message is dropped without notice.
            if (ProcessMessage != null)
            {
                ProcessMessage(message, caption, popMsg);
            }
        }
        public static void ShowMsg(string message, string caption = "远航提示")
        {
            // The popMsg flag is false here and true in ShowPopMsg; the handler decides what it
            // means.
            RaiseMessage(message, caption, false);
        }
        public static void ShowPopMsg(string message, string caption = "远航提示")
        {
            RaiseMessage(message, caption, true);
        }

        /// <summary>
        /// 从天数获取日期
        /// </summary>
        /// <param name="autoVer"></param>
        /// <returns></returns>
        public static int DayVer(int autoVer)
        {
            // Values below 1000 are returned unchanged, e.g. 999 gives 999. Larger values are
            // added as days to a fixed base date, and only the day of the month is returned.
            if (autoVer < 1000)
            {
                return autoVer;
            }
            DateTime dt = DateTime.Parse("2012-7-1");
            DateTime r = dt.AddDays((double)autoVer);
            return r.Day;
        }

        public static string GetSimpleVer()
        {
            string p = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            // Replacing the vshost suffix makes the version come from the real executable beside
            // the hosting process.
            if (p.EndsWith(".vshost.exe"))
            {
                p = p.Replace(".vshost.exe", ".exe");
            }
            FileVersionInfo df = FileVersionInfo.GetVersionInfo(p);
            // If FileVersion is null, string.Format produces an empty string.
            return string.Format("{0}", df.FileVersion);
        }
        public static string GetVerInfo()
        {
            string str = "";
            string p = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            if (p.EndsWith(".vshost.exe"))
            {
                p = p.Replace(".vshost.exe", ".exe");
            }
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(p);

            // The release date shown is the executable's last write time, formatted with FormatD.
            FileInfo fi = new FileInfo(p);
            str += string.Format("当前版本号：{0}", fv.FileVersion) + "\r\n";
            return str + "发布日期：" + fi.LastWriteTime.FormatD();
        }
        private static string _Show(object a)
        {
            StringBuilder str = new StringBuilder();
            // A missing file yields an empty result. A non-FileSystemInfo argument throws here,
            // and GetFileDetail catches it.
            if (a != null && ((FileSystemInfo)a).Exists)
            {
                FileVersionInfo fv = FileVersionInfo.GetVersionInfo(a.ToString());
                str.AppendLine(string.Format("{0}：{1}", "FileName", fv.FileName));

                str.AppendLine(string.Format("{0}：{1}", "ProductName", fv.ProductName));
                str.AppendLine(string.Format("{0}：{1}", "CompanyName", fv.CompanyName));
                str.AppendLine(string.Format("{0}：{1}", "FileVersion", fv.FileVersion));
                str.AppendLine(string.Format("{0}：{1}", "ProductVersion", fv.ProductVersion));
                // Built from the four numeric product parts, e.g. 1.2.3.4.
                str.AppendLine(string.Format("{0}：{1}.{2}.{3}.{4}", "Ver", fv.ProductMajorPart, fv.ProductMinorPart, fv.ProductBuildPart, fv.ProductPrivatePart));

                str.AppendLine(string.Format("{0}：{1}", "FileDescription", fv.FileDescription));
                str.AppendLine(string.Format("{0}：{1}", "Language", fv.Language));
                str.AppendLine(string.Format("{0}：{1}", "OriginalFilename", fv.OriginalFilename));
                str.AppendLine(string.Format("{0}：{1}", "LegalCopyright", fv.LegalCopyright));

                // Size is in KB, rounded up: 1500 bytes gives 1500/1024 ≈ 1.46, so 2KB. An empty
                // file gives 0KB.
                str.AppendLine(string.Format("{0}：{1}{2}", "大小", Math.Ceiling(((FileInfo)a).Length / 1024d), "KB"));
            }
            return str.ToString().RemoveLastNewLine();
        }
        static string GetFileDetail(object fileName)
        {
            try
            {
                // Any exception, such as a non-string argument or an invalid path, returns an
                // empty string.
                return _Show(new FileInfo((string)fileName));
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 是否是简体中文环境。
        /// </summary>
        /// <returns></returns>
        public static bool IsChineseSimple()
        {
            // The current culture name is compared case-insensitively against zh-CN, zh-SG, zh-CHS
            // and zh-Hans. Any other name, e.g. zh-TW, returns false.
            string n = CultureInfo.CurrentCulture.Name;
            if (string.Compare(n, "zh-CN", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            if (string.Compare(n, "zh-SG", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            if (string.Compare(n, "zh-CHS", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return string.Compare(n, "zh-Hans", StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
