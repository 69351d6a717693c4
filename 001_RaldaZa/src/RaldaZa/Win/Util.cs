using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.Win
{
    /// <summary>
    /// 界面的常用对话框与日志
    /// </summary>
    public static class Util
    {
        /// <summary>演示版：没有登录账号时运行的程序</summary>
        public static bool IsDemoVersion()
        {
            return !UserInfo.IsLogin;
        }

        public static void Dialog(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        public static bool DialogYesNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public static void ExceptionLog(Exception e)
        {
            LogHelper.LogError(e);
        }

        public static void ExceptionDialog(Exception e)
        {
            LogHelper.LogError(e);
            MessageBox.Show(e.Message);
        }
    }
}
