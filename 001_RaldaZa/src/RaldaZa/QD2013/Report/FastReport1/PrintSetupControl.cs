using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report.GenerateData;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表打印设置面板：当前的打印设置、取数的单位工程（默认工作空间的当前目录）
    /// </summary>
    public class PrintSetupControl : UserControl
    {
        private Action changed;
        private Action preview;

        public PrintSetup PrintSetup { get; set; } = new PrintSetup();

        public IDocumentWorkspace Workspace { get; set; }

        public GcCatalog Catalog { get; set; }

        /// <summary>设置改变时重新取数，要求预览时显示当前报表</summary>
        public void Init(Action changed, Action preview)
        {
            this.changed = changed;
            this.preview = preview;
        }

        /// <summary>取数的单位工程跟随工作空间的当前目录</summary>
        public void RefreshCatalog()
        {
            Catalog = Workspace == null ? null : Workspace.ActiveCatalog;
        }
    }
}
