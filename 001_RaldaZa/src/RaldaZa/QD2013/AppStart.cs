using System;
using System.IO;
using System.Windows.Forms;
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

        public static void Start()
        {
            Application.Run(new AppWorkspace1());
        }
    }
}
