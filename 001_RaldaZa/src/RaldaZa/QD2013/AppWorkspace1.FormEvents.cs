using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using DevExpress.XtraBars;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.Framework.Core;
using System.Threading.Tasks;
using RaldaZa.Framework.Core.CXAPI;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, System.Collections.IEnumerable, IBaseWorkspace, IAppWait
    {
#if SECOND_COPY
        /// <summary>
        /// Returns an empty string when the ini file is missing or has no key. An empty string
        /// never exists as a directory, so the caller reports the setting as wrong.
        /// </summary>
        private string GetNet2XLibPath()
        {
            string iniPath = Common.GetExeConfigValue("iniPath");
            if (File.Exists(iniPath))
            {
                return new IniFile(iniPath).ReadString("net2xmlconfig", "net2xmllibpath", "");//对应项目中Lib文件夹下内容
            }
            return "";
        }
#endif

        #region 打开程序目录LIB文件夹

#if SECOND_COPY
        /// <summary>
        /// 打开程序目录LIB文件夹
        /// </summary>
        private void OpenBaseDataPath()
        {
            string path = GetNet2XLibPath();
            if (!Directory.Exists(path))
            {
                XtraMessageBox.Show("lib路径设置错误！");
                return;
            }
            else
            {
                Common.ProcessStart(path);
            }
        }
#endif

        #endregion

        private void StartDataUpdate()
        {
            // The update runs on a thread-pool thread, not on the UI thread.
            Task.Factory.StartNew(new Action(ExecuteDataUpdate));
        }

        private void AppWorkspace1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any open child form that refuses to close cancels the whole shutdown.
            if (ActiveDocumentWorkspace != null)
            {
                if (!ActiveDocumentWorkspace.KillMdiChildren())
                    e.Cancel = true;
            }
            // A running background task also blocks closing, so the exit action never runs while
            // it is still working.
            if (IsSavingDocumentNow())
                e.Cancel = true;
            if (e.Cancel)
                return;
            // With no document workspace open there is nothing to save, so the form closes without
            // the exit action.
            if (ActiveDocumentWorkspace == null)
                return;
            ExitApplicationAction action = new ExitApplicationAction();
            try
            {
                PerformAction(action);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("关闭时出错：" + ex.Message);
                LogHelper.LogError("关闭时出错：" + ex.Message);
            }
            e.Cancel = action.Cancel;
        }

        /// <summary>
        /// Clearing the reference first makes the FormClosing handler skip the exit action for a
        /// workspace that has already closed.
        /// </summary>
        private void DocumentWorkspace_Closed(object sender, EventArgs e)
        {
            ActiveDocumentWorkspace = null;
            Close();
        }

        public void CloseAndExit(bool isSave)
        {
            CloseActiveWorkspace(isSave);
            Close();
        }

        /// <summary>
        /// Maps a size name to points, e.g. "三号" gives 14. Unknown names fall back to 9, and some
        /// names share a value ("特大号" and "超大号" both give 18).
        /// </summary>
        public void SetFontSize(string size)
        {
            int fs = 9;
            switch (size)
            {
                case "特大号":
                    fs = 18;
                    break;
                case "超大号":
                    fs = 18;
                    break;
                case "一号":
                    fs = 16;
                    break;
                case "三号":
                    fs = 14;
                    break;
                case "五号":
                    fs = 12;
                    break;
                case "六号":
                    fs = 11;
                    break;
                case "中号":
                    fs = 11;
                    break;
                case "七号":
                    fs = 10;
                    break;
                case "八号":
                    fs = 9;
                    break;
                case "标准":
                    fs = 9;
                    break;
                case "九号":
                    fs = 8;
                    break;
                case "小号":
                    fs = 8;
                    break;
                default:
                    break;
            }
            SaveFontSize(fs);
        }

        private void SaveFontSize(int fs)
        {
            // Layout stays suspended while every font and column width changes, so the form lays
            // out once at the end.
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            try
            {
                // Sizes outside 8 to 48 are ignored; the finally block still restores the cursor
                // and layout.
                if (fs < 8 || fs > 48)
                    return;
                Common.FontSize = fs;
                this.Font = new System.Drawing.Font("宋体", fs);
                // Items are given the font one by one, so they do not keep their old size.
                foreach (ToolStripItem item in statusStrip.Items)
                {
                    item.Font = new System.Drawing.Font("宋体", fs);
                }
                BangDingDocumentpFont(_curDocWs, fs);
                RefreshAllColumnWidth();
            }
            finally
            {
                this.ResumeLayout();
                this.Cursor = Cursors.Default;
                this.Refresh();
            }
        }

#if SECOND_COPY
        private void openDataFolder_Click(object sender, EventArgs e)
        {
            string path = Common.GetExeConfigValue("XmlPath");
            if (Directory.Exists(path))
            {
                Common.ProcessStart(path);
            }
        }
#endif

        private void AppWorkspace1_Activated(object sender, EventArgs e)
        {
            IDocumentWorkspace workspace = ActiveDocumentWorkspace;
            if (workspace != null)
                workspace.Activate();
        }

        #region 菜单点击等待图像窗口控制
        /// <summary>
        /// 关闭等待状态
        /// </summary>
        public void CloseWait()
        {
            statusLabel7.Text = "";
        }

        /// <summary>
        /// 显示等待状态,如果菜单类需要等待图像，请点击后执行本方法.
        /// </summary>
        public void StartWait()
        {
        }

        /// <summary>
        /// 设置等待文字
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="descr"></param>
        public void SetWaitCaption(string caption, string descr)
        {
            // Joins the two parts with "." only when both are present, e.g. "Saving" and "table 1"
            // give "Saving.table 1"; whitespace-only parts are left out.
            string str = caption;
            if (!string.IsNullOrWhiteSpace(descr))
            {
                if (!string.IsNullOrWhiteSpace(str))
                    str += ".";
                str += descr;
            }
            statusLabel7.Text = str;
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // 0x00A3 is WM_NCLBUTTONDBLCLK; the state is read before and after base handling so
            // the document workspace is told only when a double-click takes the window from Normal
            // to Maximized.
            if (m.Msg == 0x00A3 && this.ActiveDocumentWorkspace != null)
            {             //双击标题栏
                FormWindowState fws = WindowState;
                base.WndProc(ref m);
                if (WindowState == FormWindowState.Maximized && fws == FormWindowState.Normal)
                {
                    ActiveDocumentWorkspace.WindowMsg();
                }
                return;
            }
            IntPtr mWParam = m.WParam;
            // When WParam matches this field, the window message is handled first so the document
            // workspace reacts to the state it leaves behind.
            if (mWParam.ToInt64() == keyMark && ActiveDocumentWorkspace != null)
            {
                base.WndProc(ref m);
                ActiveDocumentWorkspace.WindowMsg();
                return;
            }
            base.WndProc(ref m);
        }

        private void ShowLoginForm()
        {
            //打开登陆
            using (LoginForm form = new LoginForm(null))
            {
                form.ShowDialog();
            }
        }

#if SECOND_COPY
        private void RunSystemApi()
        {
            // The user confirms first because going on may lose unsaved information.
            if (!Common.ShowQuestion("退出将丢失未保存的信息", "系统提示", MessageBoxDefaultButton.Button1))
                return;
            UcSysAPI ucSysAPi = new UcSysAPI();
            // Stops without touching the workspace or the config when the tool reports that it
            // will not be shown.
            if (!ucSysAPi.isshow)
                return;
            ucSysAPi.Workspace = Common.Application_Workspace;
            Common.SaveConfig();
            IDocumentWorkspace workspace = ActiveDocumentWorkspace;
            object view = workspace == null ? null : workspace.ActiveView;
            // The report action needs an active view; with no document or no view it is skipped
            // after the config is saved.
            if (view == null)
                return;
            ((IBaseExpansionView)ActiveDocumentWorkspace.ActiveView).PerformExpansionViewAction("reportdetail", new Dictionary<string, object>());
        }
#endif

        private void barButtonItem67_ItemClick(object sender, EventArgs e)
        {
        }

        private void barButtonItem57_ItemClick_1(object sender, EventArgs e)
        {
            ShowLoginForm();
        }

        private void barButtonItem56_ItemClick_1(object sender, EventArgs e)
        {
            ShowLoginForm();
        }

#if SECOND_COPY
        private void barButtonItem65_ItemClick(object sender, EventArgs e)
        {
            RunSystemApi();
        }
#endif

#if SECOND_COPY
        private void openLibFolder_Click(object sender, EventArgs e)
        {
            OpenBaseDataPath();
        }
#endif

        private void dataUpdateTimer_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before the update starts, so each tick that gets past the
            // check starts at most one update.
            if (isLoadedEditState)
                return;
            tenMinuteTimer.Enabled = false;
            StartDataUpdate();
        }

        private void actionTimer_Tick(object sender, EventArgs e)
        {
            // A one-shot timer: it turns itself off so the refresh action runs only once per
            // start.
            shortTimer.Enabled = false;
            PerformAction(new RefreshWorkspaceAction());
        }
    }
}
