namespace RaldaZa.Framework.Core
{
    /// <summary>程序的当前状态</summary>
    public static class App
    {
        /// <summary>主窗口当前工程的文件（没有打开的工程时为 null）</summary>
        public static string CurrentProjectFile
        {
            get
            {
                var ws = (AppUtils.GoldAppWorkspace as RaldaZa.QD2013.IAppWorkspace)?.ActiveDocumentWorkspace;
                return ws == null || ws.Document == null ? null : ws.Document.FileName;
            }
        }
    }
}
