using System;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// Runs after a successful login: Init prepares the user's folders and settings, Start runs the
    /// main window.
    /// </summary>
    public static class AppStart
    {
        public static void Init(Action<string> status)
        {
            status("正在准备用户数据...");
            Directory.CreateDirectory(QdPath.GetUserFilePath());
            Directory.CreateDirectory(QdPath.GetProjectFilePath());
            // The settings were first read before login for the shared user folder; the user's
            // own configuration files are read now.
            status("正在加载配置...");
            AppSetting.Init();
        }

        /// <summary>
        /// The lock is checked first: when it refuses, its message is shown and the program ends. The
        /// watch for the same account signed in elsewhere runs while the main window does, and warns
        /// and ends the program through the main window's CheckSerial.
        /// </summary>
        public static void Start()
        {
            JjLockCheckResult check = JjLockCheckHelper.DoCheck();
            if (!check.CheckResult)
            {
                MessageBox.Show(check.Message);
                return;
            }
            AppWorkspace1 main = new AppWorkspace1();
            JjLockCheckHelper.开始检测同一帐号踢出(() => main.BeginInvoke(new Action(main.CheckSerial)));
            Application.Run(main);
            AppWorkspace1.StopSameAccountKickOutCheck();
        }
    }
}
