/*
 * Starts the desktop application. Main sets Windows Forms rendering defaults, runs a runtime
 * initialiser, points SimpleLog at a file under the startup folder and stores the command-line
 * arguments. It then calls Login. Only a true result shows the splash form driving AppStart.Init,
 * followed by AppStart.Start. Login first requires one of eleven province checks on AppSetting to
 * pass. It then opens ZJKYLoginForm or LoginForm, and in each case auto-login or an OK dialog
 * result counts as success. The remaining static helpers each make one AppSetting call or one call
 * on an object cast to a form, dictionary or IDisposable.
 */
using RaldaZa.Framework.Core.Utils;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.QD2013.WorkSpace.Forms;
using SimpleLogger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace gPDq6OyNSBncqfSHKh
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Windows Forms throws InvalidOperationException if this is called after the first
            // window exists, so it has to come before any form, including the login forms below.
            Application.SetCompatibleTextRenderingDefault(true);
            // Runs before logging is set up and before any form is created.
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
            // The log file is the startup folder combined with the string from YOOnZ6LLN90(0). The
            // second argument is another string from the same source.
            SimpleLog.SetLogFile(Path.Combine(Application.StartupPath, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(0)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10));
            // The arguments are stored before Login runs, so they are already set while the login
            // forms are open.
            StartArgUtils.Args = args;
            // When Login returns false, Main simply ends, without a splash form and without
            // AppStart.Start.
            if (Login())
            {
                // AppStart.Init is passed as a delegate that receives an Action<string>.
                // AppStart.Start runs only after ShowSplshForm has returned.
                SplshForm.ShowSplshForm(new Action<Action<string>>(AppStart.Init));
                AppStart.Start();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Login()
        {
            // Each check reads AppSetting. If all eleven are false, Login returns false without
            // showing any form. If only the Yunnan check is true, the gate passes and
            // InitLoginedInfos runs next.
            if (!IsChongQingShi() && !IsJiangXiSheng() && !IsYunNanSheng() && !IsHuBeiSheng() && !IsBeiJingShi()
                && !IsShangHaiShi() && !IsHeNanSheng() && !IsGuangXi() && !IsSiChuanSheng() && !IsShanXiSheng()
                && !IsNeiMengGu())
            {
                return false;
            }
            if (IsYunNanSheng())
            {
                InitLoginedInfos();
            }
            // When ExtendedProvinces holds the key from YOOnZ6LLN90(26), this branch returns on
            // every path, so LoginForm is never built.
            if (AppSetting.ExtendedProvinces.Count > 0 && AppSetting.ExtendedProvinces.ContainsKey(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26)))
            {
                ZJKYLoginForm zjkyLoginForm = new ZJKYLoginForm();
                try
                {
                    // A successful auto-login returns true. Otherwise only a dialog that is shown and
                    // closed with OK returns true. The finally block disposes the form on every
                    // path.
                    if (zjkyLoginForm.IsAutoLogin() || zjkyLoginForm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                }
                finally
                {
                    if (zjkyLoginForm != null)
                    {
                        zjkyLoginForm.Dispose();
                    }
                }
                // Reached when auto-login fails and the dialog closes with any result other than
                // OK.
                return false;
            }
            // This form is used for every province that passed the gate and lacks the extended
            // key. It is constructed with a null argument.
            LoginForm loginForm = new LoginForm(null);
            try
            {
                // The caption is three parts joined in order: a string from YOOnZ6LLN90(38), then
                // AppSetting.CurProvince, then a string from YOOnZ6LLN90(56).
                loginForm.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(38) + AppSetting.CurProvince + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(56);
                // Puts the login window in the taskbar, where it is the only window, since the
                // splash and main windows appear only after Login returns.
                loginForm.ShowInTaskbar = true;
                // Same rule as the other form: a successful auto-login returns true. Otherwise
                // success comes only from OK.
                if (loginForm.IsAutoLogin() || loginForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            finally
            {
                if (loginForm != null)
                {
                    loginForm.Dispose();
                }
            }
            // Same result as the other branch: a cancelled or closed dialog makes Main exit.
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            var result = default(bool);
            result = true;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            var result = default(bool);
            result = false;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChongQingShi()
        {
            var result = default(bool);
            result = AppSetting.IsChongQingShi();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsJiangXiSheng()
        {
            var result = default(bool);
            result = AppSetting.IsJiangXiSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYunNanSheng()
        {
            var result = default(bool);
            result = AppSetting.IsYunNanSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHuBeiSheng()
        {
            var result = default(bool);
            result = AppSetting.IsHuBeiSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBeiJingShi()
        {
            var result = default(bool);
            result = AppSetting.IsBeiJingShi();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShangHaiShi()
        {
            var result = default(bool);
            result = AppSetting.IsShangHaiShi();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHeNanSheng()
        {
            var result = default(bool);
            result = AppSetting.IsHeNanSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGuangXi()
        {
            var result = default(bool);
            result = AppSetting.IsGuangXi();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSiChuanSheng()
        {
            var result = default(bool);
            result = AppSetting.IsSiChuanSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShanXiSheng()
        {
            var result = default(bool);
            result = AppSetting.IsShanXiSheng();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNeiMengGu()
        {
            var result = default(bool);
            result = AppSetting.IsNeiMengGu();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitLoginedInfos()
        {
            // Login calls this only after the Yunnan check has passed, and before any login form
            // is created.
            XXJLoginedInfos.Init();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object dictionary)
        {
            var result = default(int);
            result = ((Dictionary<string, string>)dictionary).Count;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZJKYAutoLogin(object form)
        {
            var result = default(bool);
            result = ((ZJKYLoginForm)form).IsAutoLogin();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialog(object form)
        {
            var result = default(DialogResult);
            result = ((Form)form).ShowDialog();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurProvince()
        {
            var result = default(object);
            result = AppSetting.CurProvince;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            var result = default(object);
            result = string.Concat((string)first, (string)second, (string)third);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAutoLogin(object form)
        {
            var result = default(bool);
            result = ((LoginForm)form).IsAutoLogin();
            return result;
        }
    }
}
