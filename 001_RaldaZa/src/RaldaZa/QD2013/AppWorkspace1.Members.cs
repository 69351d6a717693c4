using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;

using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraBars;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.WorkSpace.Units;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1
    {
        private string RepareStatus;
        private string MarketPriceInclTaxCommand;
        private object YgGlWithMachinePriceCommand;
        private object FileHashComputeCommands;
        private object LianHuanSubProj0;
        private object LianHuanSubProj1;
        private bool OnlyReadDocument;
        // CheckSerial hands the open document to it before the exit; no file of the first commit sets it.
        private Action<IDocumentWorkspace> eventShowFunc;

        private void ExitApplicationInternal()
        {
            this.Close();
        }

        private string GetCategoryName()
        {
            return RaldaZa.QD2013.Properties.Settings.Default.DorrizaUISet;
        }

        /// <summary>带 Tag 的功能区按钮和工具条按钮：按 Tag 找动作并执行</summary>
        private void DoActionClick(object sender, System.EventArgs e)
        {
            ItemClickEventArgs args = e as ItemClickEventArgs;
            ToolStripItem item = sender as ToolStripItem;
            this.InvokeAction(args != null && args.Item != null ? args.Item.Tag : item != null ? item.Tag : null);
        }

        private bool DoParamSelection(IAppAction action)
        {
            return action != null;
        }

        private void DoPerformAction(IAppAction action)
        {
            if (this.CheckActionAllowed(action))
            {
                this.ExecuteAction(action);
            }
        }

        private void SuspendAutoSave()
        {
            this.longTimer.Enabled = false;
        }

        private void ResumeAutoSave()
        {
            this.longTimer.Enabled = true;
        }

        /// <summary>自动保存：已有文件名、可写且有改动的文档</summary>
        private void LongTimer_Tick(object sender, System.EventArgs e)
        {
            foreach (DocumentWorkspace ws in this._documentWorkspaceList)
            {
                if (ws.Dirty && !ws.IsReadOnly && !string.IsNullOrEmpty(ws.Document.FileName))
                {
                    ws.DoSave();
                }
            }
        }

        private string GetDefaultMarketPriceInclTaxCommand()
        {
            return string.Empty;
        }

        private void CompressLargeDocument(Document document)
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        private void AddToMruList(IDocumentWorkspace workspace)
        {
            workspace.AddToMruList();
        }

        private void DeactiveCheckUpdate()
        {
            this.tenMinuteTimer.Enabled = false;
        }

        private void UpdateUserInfo()
        {
            this.InitUserInfo();
        }

        private static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        private void SetSubProjectLinkForSysModelTwo(IDocumentWorkspace workspace)
        {
            SetIsMultDocument(workspace, true);
        }

        private object LoadDocument(string fileName)
        {
            return WorkspaceUtils.LoadDocument(this, fileName);
        }

        private void CloseActiveWorkspace(bool isSave)
        {
            if (this._curDocWs != null && (!isSave || this._curDocWs.DoSave()))
            {
                RemoveDocumentWorkspace(this._curDocWs);
            }
        }

        private void BangDingDocumentpFont(DocumentWorkspace workspace, int size)
        {
            if (workspace != null)
            {
                workspace.SetFontSize(size.ToString());
            }
        }

        private void RefreshAllColumnWidth()
        {
            foreach (DocumentWorkspace ws in this._documentWorkspaceList)
            {
                ws.RefreshView();
            }
        }

        /// <summary>定时重读用户配置（后台线程）</summary>
        private void ExecuteDataUpdate()
        {
            try
            {
                AppSetting.Init();
            }
            catch (System.Exception e)
            {
                LogHelper.LogError(e);
            }
            this.BeginInvoke(new System.Action(() => this.tenMinuteTimer.Enabled = true));
        }

        private void UpdateDocInfoInStatusBar()
        {
            Document doc = this._curDocWs == null ? null : this._curDocWs.Document;
            if (doc == null)
            {
                return;
            }
            this.Text = this._myDir + " - " + doc.FileName;
            this.statusLabel2.Text = doc.FileName;
            this.statusLabel3.Text = doc.ProjectName;
        }

        private void UpdateBarItemState(Document document)
        {
            this.UpdateActions();
        }

        private static string GetDatabaseType()
        {
            return RemoteServerSettings.ReadFromDefaultReg("DatabaseType");
        }

        private static bool IsServerDatabase()
        {
            return !string.IsNullOrEmpty(GetDatabaseServer());
        }

        private static string GetDatabaseServer()
        {
            return RemoteServerSettings.ReadFromDefaultReg("DatabaseServer");
        }

        private static string GetDatabaseUser()
        {
            return RemoteServerSettings.ReadFromDefaultReg("DatabaseUser");
        }

        private static string GetDatabaseServiceName()
        {
            return RemoteServerSettings.ReadFromDefaultReg("DatabaseServiceName");
        }

        private static TypeConverter GetValueConverter()
        {
            return TypeDescriptor.GetConverter(typeof(string));
        }

        private static object ConvertValue(TypeConverter converter, object value)
        {
            return converter.ConvertToString(value);
        }

        private static void ReceiveCopyData(string data)
        {
            SetXxjOn(data);
        }

        private static bool IsTokenLoaded()
        {
            return !string.IsNullOrEmpty(XXJLoginedInfos.Xxj_Token);
        }

        private static object ReadTokenText()
        {
            string path = Path.Combine(QdPath.GetUserFilePath(QDCommon.UserInfo.Name), "xxj.token");
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private static string DecryptToken(string text)
        {
            return string.IsNullOrEmpty(text) ? null : Base64Helper.Base64Decode(Encoding.UTF8, text);
        }

        /// <summary>WM_COPYDATA 收到的数据</summary>
        public struct ReceiveType
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>等待提示写在主窗体状态栏上</summary>
        private sealed class WaitDxDialogChanger : IWaitDialogChanger
        {
            private readonly AppWorkspace1 owner;
            private string caption;
            private string description;

            public WaitDxDialogChanger(AppWorkspace1 owner)
            {
                this.owner = owner;
            }

            public string Caption
            {
                get { return caption; }
                set { SetCaption(value); }
            }

            public string Description
            {
                get { return description; }
                set { SetDescription(value); }
            }

            public void SetCaption(string value)
            {
                caption = value;
                owner.SetWaitCaption(caption, description);
            }

            public void SetDescription(string value)
            {
                description = value;
                owner.SetWaitCaption(caption, description);
            }

            public void Dispose()
            {
                owner.CloseWait();
            }
        }

        /// <summary>界面文字的替换表（按键取，没有时用缺省文字）</summary>
        private sealed class LanguageManager
        {
            public static readonly LanguageManager Default = new LanguageManager();
            private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

            public string Get(string key, string defaultText)
            {
                string text;
                return key != null && texts.TryGetValue(key, out text) ? text : defaultText;
            }
        }

        /// <summary>工程量清单的汇总方式（按当前打开的工程）</summary>
        private static class BillComponent
        {
            public static class Config
            {
                public static 工程汇总方式 GcHzfs { get; set; }
            }
        }

        private static class Common
        {
            public static int FontSize { get; set; }
        }

        /// <summary>当前用户注册表下的远程服务器设置</summary>
        private static class RemoteServerSettings
        {
            public static string ReadFromDefaultReg(string name)
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\RaldaZa\QD2013"))
                {
                    return key == null ? null : key.GetValue(name) as string;
                }
            }
        }

        private static class QdConstant
        {
            public static bool NetEnvVisible { get; set; }
            public static bool Internal3net { get; set; }
        }

        /// <summary>窗口句柄共享内存（供其他进程找到主窗体）</summary>
        private static class HWNDShareMemory
        {
            private static MemoryMappedFile file;

            public static void Close()
            {
                if (file != null)
                {
                    file.Dispose();
                    file = null;
                }
            }
        }
    }

    /// <summary>读工程文件</summary>
    internal static class WorkspaceUtils
    {
        public static Document LoadDocument(Control owner, string fileName)
        {
            // 按扩展名找能打开的文件类型（交换文件由其导入生成新的工程文档，保存时另取文件名）；其余为工程文件
            RaldaZa.Framework.Common.FileType fileType = RaldaZa.Framework.Common.FileTypeUtils.GetMatchExtFileType(RaldaZa.Framework.Common.FileTypeUtils.GetOpenDialogFileTypes(), Path.GetExtension(fileName));
            if (fileType != null)
                return fileType.Load<Document>(fileName, new RaldaZa.Framework.Common.OpenFileParams());
            Document doc = new RaldaZa.Framework.Common.ZjgcFileType().Load<Document>(fileName, new RaldaZa.Framework.Common.OpenFileParams());
            if (doc != null)
                doc.FileName = fileName;
            return doc;
        }

        public static bool LoadDocument(Control owner, string fileName, out Document songShenDoc, out Document shenDingDoc)
        {
            return MultDocument.GenerateDocumentByM1(fileName, out songShenDoc, out shenDingDoc);
        }
    }
}
