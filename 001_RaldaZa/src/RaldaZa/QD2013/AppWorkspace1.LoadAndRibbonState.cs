using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    using RaldaZa.Framework.Core.CXAPI;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraBars.Ribbon;
    using global::RaldaZa.Framework.Core;
    using global::RaldaZa.QD2013.Actions;
    using global::RaldaZa.QD2013.QdViewShare;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Linq;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.QDCommon.Web;

    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, System.Collections.IEnumerable, IBaseWorkspace, IAppWait
    {
        // Methods
        private void alert_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // The stacking offset counts the alerts already open; from the fifth one on it resets
            // to 0, so new alerts start again at the bottom slot.
            int width = e.AlertForm.Width;
            int height = this.alertControl.AlertFormList.Count;
            if (height > 4)
            {
                height = 0;
            }
            // Alerts sit 50 px in from the right edge and stack upward in 100 px steps. For
            // example, with a 1200 px tall window and 2 alerts open, y = 1200 - 150 - 200 = 850.
            e.Location = new Point(((base.Width - width) - 50), ((base.Size.Height - 150) - (height * 100)));
            e.AlertForm.Size = new Size(width, 100);
            e.AlertForm.Opacity = 1.0;
            // The date is appended on every show, so each caption carries the day it appeared in
            // yyyyMMdd form.
            e.AlertForm.Info.Caption = e.AlertForm.Info.Caption + " " + DateTime.Now.ToString("yyyyMMdd");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped while the label refreshes, so a slow refresh cannot make
            // ticks pile up.
            this.fiveSecondTimer.Enabled = false;
            this.xinChen();
            this.fiveSecondTimer.Enabled = true;
        }

        private void xinChen()
        {
            // Reentrancy guard: if a refresh is already running, this call does nothing. The
            // finally block always restores the counter, even when the refresh throws.
            if (this.OrderCount > 0)
            {
                return;
            }
            this.OrderCount++;
            try
            {
                // Managed heap size in megabytes, rounded to one decimal. For example, 314572800
                // bytes gives 300.0.
                double num = Math.Round(GC.GetTotalMemory(false) / 1048576.0, 1);
                this.statusLabel1.Text = string.Format("延迟{0}毫秒", num);
                // Colour bands: below 200 black, above 200 up to 500 tomato, above 500 red. A
                // value of exactly 200.0 matches no branch and keeps the previous colour.
                if (num < 200.0)
                {
                    this.statusLabel1.ForeColor = Color.Black;
                }
                else if (num > 1000.0)
                {
                    this.statusLabel1.ForeColor = Color.Red;
                }
                else if (num > 500.0)
                {
                    this.statusLabel1.ForeColor = Color.Red;
                }
                else if (num > 200.0)
                {
                    this.statusLabel1.ForeColor = Color.Tomato;
                }
            }
            finally
            {
                this.OrderCount--;
            }
        }

        private void AppWorkspace1_Load(object sender, EventArgs e)
        {
            string iconPath = RemoteServerSettings.ReadFromDefaultReg("WindowIcon");
            // A missing or empty registry value, or a path to a file that no longer exists, leaves
            // the default icon.
            if (!string.IsNullOrEmpty(iconPath) && File.Exists(iconPath))
            {
                Icon icon = new Icon(iconPath);
                this.Icon = icon;
            }
            // The net environment check comes before the internal one, so if both flags are set
            // the first title wins. The title is also stored in the field for later use.
            if (QdConstant.NetEnvVisible)
            {
                this.Text = "星河 1.0 (Beta版)";
                this._myDir = "星河 1.0 (Beta版)";
            }
            else if (QdConstant.Internal3net)
            {
                this.Text = "星河执行定额计价系统(测试版)";
                this._myDir = "星河执行定额计价系统(测试版)";
            }
            else
            {
                this.Text = "星河定额计价系统(" + GetDatabaseType() + ")";
                this._myDir = "星河定额计价系统(" + GetDatabaseType() + ")";
            }
        }

#if SECOND_COPY
        private void toolClose_ItemClick(object sender, EventArgs e)
        {
            // Only server setups running a MySql or MySqlServer database go on to the service
            // check and exit prompt. Every other setup returns here without closing the window.
            if (!IsServerDatabase())
            {
                return;
            }
            if (GetDatabaseType() != "MySqlServer" && GetDatabaseType() != "MySql")
            {
                return;
            }
            string serviceName = (string)GetDatabaseServiceName();
            UcSysAPI a = new UcSysAPI();
            // While the service is running and active connections do not exceed the maximum, the
            // handler returns and the window stays open.
            if (closesql(a, serviceName))
            {
                return;
            }
            DateTime time = GettDateTimeDll.GetCxNow();
            DateTime dateTime = DateTime.Now;
            if (MessageBox.Show(string.Format("你确定退出系统吗？{0}时间：{1}{2}时间：{3}", Environment.NewLine, time.ToString("yyyy-MM-dd HH:mm:ss"), Environment.NewLine, dateTime.ToString("yyyy-MM-dd HH:mm:ss")), "退出系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.ActiveDocumentWorkspace?.ActionProvider.RunAction(new DocumentSaveAction());
                // Only Yes saves the active document and closes the window; No keeps it open.
                this.Close();
            }
        }
#endif

#if SECOND_COPY
        private bool closesql(UcSysAPI usercerp, string ServerName)
        {
            try
            {
                // Any failure while querying the service counts as false, which lets the exit
                // prompt continue.
                if (usercerp.CheckMysqlServiceIsRunning(ServerName))
                {
                    return usercerp.GetActiveConnectionsNumber() <= usercerp.GetMaxConnectionsNumber();
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
#endif

        protected override void DefWndProc(ref Message m)
        {
            // On a server setup, message 260 carrying a window handle in LParam is answered with
            // server, user and service name joined by "|". This message never reaches base
            // handling.
            if (IsServerDatabase() && m.Msg == 260)
            {
                IntPtr hWnd = m.LParam;
                if (hWnd != IntPtr.Zero && GetDatabaseServer() != null && GetDatabaseUser() != null && GetDatabaseServiceName() != null)
                {
                    string s = string.Concat(new string[]
                    {
                        (string)ConvertValue(GetValueConverter(), GetDatabaseServer()),
                        "|",
                        (string)ConvertValue(GetValueConverter(), GetDatabaseUser()),
                        "|",
                        (string)ConvertValue(GetValueConverter(), GetDatabaseServiceName())
                    });
                    SendCopyData(new IntPtr(hWnd.ToInt32()), s);
                }
                return;
            }
            // 0x4a is WM_COPYDATA. The payload is read only when the active workspace is a
            // DocumentWorkspace, which is then notified to refresh.
            if (m.Msg == 0x4a)
            {
                try
                {
                    ReceiveType receiveType = (ReceiveType)m.GetLParam(typeof(ReceiveType));
                    if (ActiveDocumentWorkspace != null)
                    {
                        DocumentWorkspace workspace = ActiveDocumentWorkspace as DocumentWorkspace;
                        if (workspace != null)
                        {
                            ReceiveCopyData(receiveType.lpData);
                            workspace.Notify(ViewNotifyState.UpdateXxj, true);
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.LogInfo("WM_COPydatA receiveType：" + exception.Message);
                    LogHelper.LogError("WM_COPydatA receiveType：" + exception.Message);
                }
                return;
            }
            base.DefWndProc(ref m);
        }

        private int SendCopyData(IntPtr wnd, string content)
        {
            // The byte length uses the system ANSI code page, and one extra byte is counted for
            // the terminating null.
            int num = System.Text.Encoding.Default.GetBytes(content).Length;
            Copydatastruct structDel = default(Copydatastruct);
            structDel.DwData = new IntPtr(100);
            structDel.LpData = content;
            structDel.CbData = num + 1;
            return SendMessage(wnd, 0x4a, 0, ref structDel);
        }

        public void SetBzzjState(bool isvisiable = true)
        {

           
            this.toolStrip.Visible = isvisiable;

        }

        public void SetRibbonItemVisiable(string selectName)
        {
            if (selectName == null)
                return;
            Dictionary<BarItem, string> dictionary = UserRibbonControl.UserControlDic;
            if (dictionary == null)
                return;
            foreach (KeyValuePair<BarItem, string> element in dictionary)
            {
                // Each item is hidden first. An empty module list means the item is always shown;
                // otherwise it is shown only if the comma list has an exact, case-sensitive match
                // without trimming.
                element.Key.Visibility = BarItemVisibility.Never;
                if (string.IsNullOrEmpty(element.Value))
                    element.Key.Visibility = BarItemVisibility.Always;
                else if (element.Value.Split(new string[] { "," }, StringSplitOptions.None).Contains(selectName))
                    element.Key.Visibility = BarItemVisibility.Always;
            }
        }
        public void SetEditSsState(bool isvisiable = false)
        {

        }

        public void SetEditYgState(bool isvisiable = false, bool isSetSeveralPeriodFalse = false)
        {

        }

        private void AppWorkspace1_Shown(object sender, EventArgs e)
        {
            // The token is loaded once, only when online and not already loaded.
            if (GetIsOnline() && !IsTokenLoaded())
            {
                LoadToken();
            }
        }

        private void LoadToken()
        {
            XQ_Token1 token = JsonHelperCommnon.Deserialize<XQ_Token1>(DecryptToken((string)ReadTokenText()));
            // If the stored token does not deserialize, the current access and refresh tokens stay
            // unchanged.
            if (token == null)
            {
                return;
            }
            SetXxjToken(token.access_token);
            SetXxjRefreshToken(token.refresh_token);
        }
    }
}
