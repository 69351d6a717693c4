using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using RaldaZa.Framework.Settings;
using RaldaZa.Framework.Actions;
using RaldaZa.Framework.Threading;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.View;
using DevExpress.XtraBars.Ribbon;
using System.Threading;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Controller;
using RaldaZa.QD2013.QDCommon;
using System.Data.SQLite;
using rDataTable;

using RaldaZa.UI.RAutoFlowLayout;
using RaldaZa.Framework.Common;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using RaldaZa.QD2013.QDCommon.JR;
using RaldaZa.QD2013.JJModel.J3;
using RaldaZa.QD2013.QDCommon.JR.J3;
using RaldaZa.QD2013.QDCommon.JR.J2;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using RaldaZa.QD2013.QDCommon.FinanceAnalysis;
using DevExpress.XtraBars.Docking2010.Views;
using RaldaZa.QD2013.View.GCGK;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDCommon.iCodes;
using RaldaZa.QD2013.QDCommon.Excel;
using RaldaZa.UDColumn;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using RaldaZa.QD2013.JJModel.J3.Service;
using RaldaZa.QD2013.View.JCLibrary;
using RaldaZa.QD2013.Factory;
using RaldaZa.QD2013.View.GCGK.J29;
using RaldaZa.QD2013.JJModel.J2.Service;
using RaldaZa.QD2013.DataSetFiles.J29;
using RaldaZa.QD2013.View.JJSZ;
using RaldaZa.QD2013.QDCommon.JR.MacOSX.Consts;

using DevExpress.Data;
using DevExpress.Skins;

using RaldaZa.QD2013.QDCommon.JR.MacOSX.Server;
using RaldaZa.QD2013.UserOperLogModel;
using RaldaZa.QD2013.Setting.SpeedManager;
using System.ServiceModel;
using RaldaZa.Framework.Action;
using RaldaZa.QD2013.QDCommon.JR.MacOSX;
using RaldaZa.QD2013.Setting;
using RaldaZa.QD2013.Setting.Main;
using Newtonsoft.Json;

using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.GCGK.J4;
using NPOI.SS.Util;

using RaldaZa.QD2013.JJModel.J7;

using RaldaZa.QD2013.CLGL;
using RaldaZa.QD2013.DataSetFiles.GCGK.J99;
using RaldaZa.QD2013.CLGL.Clcb;
using RaldaZa.QD2013.BaseAutoInfoForm;
using RaldaZa.QD2013.JJModel.J3.Pga;
using RaldaZa.QD2013.DataSetFiles;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.JJModel.J3.SX02;
using RaldaZa.QD2013.JJModel.J3.SX02.Class;
using RaldaZa.QD2013.QDCommon.JR.MacOSX.Interface;
using RaldaZa.QD2013.JJModel.J2;
using System.Linq.Expressions;
using RaldaZa.QD2013.QDCommon.HProtocol;
using RaldaZa.QD2013.WLApi;
using NPOI.Util;
using RaldaZa.QD2013.View.SumForm;
using System.Runtime.Serialization.Json;
using RaldaZa.QD2013.QDCommon.yUtility;
using System.Reflection.Emit;
using DevExpress.Utils;
using RaldaZa.QD2013.QDCommon.JR.SX;
using RaldaZa.QD2013.QDCommon.rExcel;
using RaldaZa.QD2013.WCFService;
using RaldaZa.QD2013.JJModel.J3.FileClasses.Export.Define;
using RaldaZa.QD2013.Controller;
using RaldaZa.QD2013.GCGK.J15.J152;
using RaldaZa.QD2013.WCFService.wav04;
using RaldaZa.QD2013.QDCommon.JR.MacOSX.ExToExService;
using RaldaZa.QD2013.JJModel.J12.Class;
using RaldaZa.QD2013.DataSetFiles.J3;
using RaldaZa.QD2013.JJModel.J3.JcKeyNameClass;
using RaldaZa.QD2013.JJModel.J5.JcKeyNameClass;
using RaldaZa.QD2013.JJModel.J4.JcKeyNameClass;
using RaldaZa.UI.RAuxiliaryControl;
using RaldaZa.QD2013.View.GCGK.J152.J1521;
using RaldaZa.QD2013.JJModel.J15.J1521;
using RaldaZa.QD2013.JJModel.J47.Export.Define;
using RaldaZa.QD2013.JJModel.J152;
using RaldaZa.QD2013.JJModel.JJCommon;
using RaldaZa.QD2013.JJModel.J0.AppGlobalInfo;
using RaldaZa.HuiShen.Lib;
using RaldaZa.HuiShen.Lib.QDUtilCfg;
using RaldaZa.HuiShen.Lib.QDUtilCfg.FileConfigOfVersion;
using RaldaZa.QD2013.View.JCLibrary.J39;
using RaldaZa.QD2013.JJModel.J19.GCGKOldVersion;
using RaldaZa.QD2013.JJModel.J33.J3301;
using RaldaZa.QD2013.JJModel.J21;
using RaldaZa.QD2013.Facade;
using RaldaZa.QD2013.JJModel.J33;
using rJJPrint;
using RaldaZa.QD2013.JJModel.J0;
using HuiShenLib.ViewLib.JCLibrary.J22Service;
using RaldaZa.QD2013.JJModel.J39.ReportFrame.VarGen;
using RaldaZa.QD2013.DataSetFiles.MgrData;
using RaldaZa.QD2013.JJModel.J39.ReportFrame.Tools;
using RaldaZa.QD2013.JJModel.J39.ReportFrame.XMLData;
using RaldaZa.QD2013.JJBase;
using RaldaZa.QD2013.View.FSCalc;
using RaldaZa.QD2013.UserManage;
using RaldaZa.QD2013.WebApi.ClientApiLfqd.OperApi;
using RaldaZa.QD2013.WebApi.ClientApiLfqd.OperApi.Param;
using RaldaZa.QD2013.JJModel.J22;
using RaldaZa.QD2013.DataSetFiles.J1;
using RaldaZa.QD2013.JJModel.WinFormPrint;
using RaldaZa.QD2013.JJModel.J47.Export;
using RaldaZa.QD2013.JJModel.J47.Export.FileDefine;
using RaldaZa.QD2013.JJModel.J47.Export.WbResultSummerize.WbRsData;
using RaldaZa.QD2013.GCGK.J10.J1001.Defines;
using RaldaZa.QD2013.GCGK.J10.J1001;
using RaldaZa.QD2013.JJModel.J35;
using RaldaZa.QD2013.QDCommon.rCogUi;
using RaldaZa.QD2013.JJModel.J2.Service.AIService.Define.ReqResp;
using HuiShenLib.MacOSX.Server.Domain;
using RaldaZa.QD2013.View.ReportDev.NewAllDev1Form;
using RaldaZa.QD2013.JJModel.J12.ReportDlg;
using System.Runtime.InteropServices.ComTypes;
using System.Data.Common;
using RaldaZa.QD2013.ReportConfigCls;
using RaldaZa.QD2013.JJModel.J7.J6.DataSetFiles.CostFactorMgr;
using RaldaZa.QD2013.Utility;
using QdCommon.MacOSX.WCFApi;
using RaldaZa.QD2013.HttpWeb;
using QdCommon.HdfSys;
using QdCommon.ExtendFunctionality._32Edition;
using QdCommon.ExtendFunctionality._64Edition;
using RaldaZa.QD2013.JJModel.J137;
using HuiShenLib;

using FastReport;
using FastReport.Table;
using RaldaZa.QD2013.GCGK.J8;
using RaldaZa.QD2013.JJModel.J8;
using RaldaZa.QD2013.JJModel.J8.JcKeyNameClass;
using RaldaZa.QD2013.JJModel.J8.Main;
using RaldaZa.QD2013.JJModel.J47.Export.WbResultSummerize;
using RaldaZa.QD2013.ParamLib;
using RaldaZa.QD2013.JJModel.Mics;
using RaldaZa.QD2013.JJModel.J45;
using RaldaZa.QD2013.JJModel.J7._7001;

using QdCommon.Excel;
using RaldaZa.Framework.UIBase.Docking;
using RaldaZa.HuiShen.Lib.QDCommon2.AppInstance;
using RaldaZa.QD2013.SvcCenter.WebApp;
using RaldaZa.QD2013.BZSM;
using RaldaZa.QD2013.JJModel.J7._7003;
using RaldaZa.QD2013.JJModel.J8.Service.AIService.Define.ReqResp;
using RaldaZa.QD2013.QDCommon.yUtility.MgrUtility;
using RaldaZa.HuiShen.Lib.LicenseFg;
using RaldaZa.HuiShen.Lib.LicenseFg.BasicLicenseFg;
using RaldaZa.QD2013.JJModel.J35.Setting;
using RaldaZa.QD2013.JJModel.J35.Setting.Defines;
using RaldaZa.QD2013.GCGK.J11;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 工作空间界面
    /// </summary>
    public partial class AppWorkspace1
    {
        #region partial class AppWorkspace

        [Browsable(false)]
        public IDocumentWorkspace ActiveDocumentWorkspace
        {

            get { return this.AIkZJm83bxB; }
            set
            {
                DocumentWorkspace documentWorkspace = value as DocumentWorkspace;
                // Nothing runs when the same workspace is assigned again, so the changing and
                // changed events and the hooks below fire only on a real switch.
                if (documentWorkspace != AIkZJm83bxB)
                {
                    // Null is allowed and means no active workspace. A non-null value must already
                    // be in the workspace list, so add it with AddNewDocumentWorkspace before
                    // activating it.
                    if (documentWorkspace != null && k7WZJCpuFyl.IndexOf(documentWorkspace) == -1)
                    {
                        throw new ArgumentException(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382406));
                    }

                    oB7HUBuSHTa3nOYVHrit(this);
                    // The order matters. The changing step still sees the old workspace in the
                    // field and unhooks and hides it. The changed step then sees the new one and
                    // embeds and hooks it.
                    OnActiveDocumentWorkspaceChanging();
                    AIkZJm83bxB = documentWorkspace;
                    OnActiveDocumentWorkspaceChanged();
                    VuBb3juSwLCfPYqZmEMP(this);
                    CG7nV5uSYvl0iHS92KdL(this);

                    if (documentWorkspace != null)
                    {
                        ef3PiKuSmRXVEbmwmVqB(documentWorkspace);
                    }
                }
            }
        }

        /// <summary>
        /// 增加一个新工作空间
        /// </summary>
        /// <returns></returns>
        public DocumentWorkspace AddNewDocumentWorkspace()
        {
            // A workspace held in maHZJ5cZvH7 is dropped when a new one is added, but only if it
            // has no document or its document has no unsaved changes. This way a workspace with
            // edits is never discarded here.
            if (maHZJ5cZvH7 != null && (maHZJ5cZvH7.Document == null || !((RaldaZa.QD2013.Model.Document)maHZJ5cZvH7.Document).Changed))
            {
                RemoveDocumentWorkspace(maHZJ5cZvH7);
                maHZJ5cZvH7 = null;
            }

            // The new workspace is only added to the list, not activated. The caller must set
            // ActiveDocumentWorkspace if it should become visible.
            DocumentWorkspace dw = new DocumentWorkspace(false, false);
            k7WZJCpuFyl.Add(dw);
            return dw;
            
        }

        /// <summary>
        /// 移除工作空间
        /// </summary>
        /// <param name="dws"></param>
        public void RemoveDocumentWorkspace(IEnumerable<IDocumentWorkspace> dws)
        {
            // Each workspace is removed one by one. Any workspace that is not in the list throws
            // and stops the loop, and the ones already removed stay removed.
            foreach (var result in dws)
            {
                RemoveDocumentWorkspace(result);
            }
        }

        /// <summary>
        /// 移除工作空间
        /// </summary>
        /// <param name="documentWorkspace"></param>
        public void RemoveDocumentWorkspace(IDocumentWorkspace documentWorkspace)
        {
            // A workspace that is not a DocumentWorkspace becomes null here. Null is not in the
            // list, so it throws the same "not found" ArgumentException.
            RemoveDocumentWorkspace(documentWorkspace as DocumentWorkspace);
        }

        /// <summary>
        /// 移除工作空间
        /// </summary>
        /// <param name="documentWorkspace"></param>
        public void RemoveDocumentWorkspace(DocumentWorkspace documentWorkspace)
        {
            int num;
            bool flag;

            num = k7WZJCpuFyl.IndexOf(documentWorkspace);
            if (num == -1)
            {
                throw new ArgumentException(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382424));
            }

            // The successor is picked before the workspace leaves the list, so num still indexes
            // the list as it was.
            flag = (object)ActiveDocumentWorkspace == documentWorkspace;

            //移除激活的工作空间时，自动激活前一个工作空间
            if (flag)
            {
                // Example: with three workspaces and the one at index 2 active, index 1 becomes
                // active. If index 0 is active, the next one (index 1) takes its place. If it is
                // the only workspace, nothing stays active.
                if (k7WZJCpuFyl.Count == 1)
                {
                    ActiveDocumentWorkspace = null;
                }
                else if (num != 0)
                {
                    ActiveDocumentWorkspace = k7WZJCpuFyl[num - 1];
                }
                else
                {
                    ActiveDocumentWorkspace = k7WZJCpuFyl[1];
                }
            }

            // At this point the removed workspace is no longer active, so its handlers have
            // already been unhooked by the changing step.
            k7WZJCpuFyl.Remove(documentWorkspace);

            // The placeholder reference is cleared so AddNewDocumentWorkspace does not later try
            // to remove a workspace that is gone.
            if (maHZJ5cZvH7 == documentWorkspace)
                maHZJ5cZvH7 = null;

            XHygAguSzUiZNkLudEJx(documentWorkspace);
        }

        private void UpdateDocumentDetails()
        {
            if (juv3pSuprqnsoIhd4w3M())
            {
                _ = ActiveDocumentWorkspace;
            }
        }

        private void OnDocumentDetailsChanged(object sender, EventArgs e)
        {
            UpdateDocumentDetails();
            UpdateDocInfoInStatusBar();
        }

        public event EventHandler ActiveDocumentWorkspaceChanging
        {
            add
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = mGHZJB9YsIM;
                // This is a lock-free add. If another thread swapped the delegate between the read
                // and CompareExchange, the loop retries with the value it just saw, so no
                // subscriber is lost.
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref mGHZJB9YsIM, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = mGHZJB9YsIM;
                // This is a lock-free remove. It uses the same retry loop as add. Removing a
                // handler that was never added leaves the list unchanged.
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref mGHZJB9YsIM, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        private void OnActiveDocumentWorkspaceChanging()
        {
            if (mGHZJB9YsIM != null)
            {
                this.mGHZJB9YsIM(this, EventArgs.Empty);
            }
            // These unsubscriptions mirror the subscriptions in OnActiveDocumentWorkspaceChanged.
            // Without them, a workspace that was shown several times would raise
            // OnDocumentDetailsChanged once per earlier activation.
            if (AIkZJm83bxB != null)
            {
                igiPHoup2T82J2STIJxF(C19udSupEUgARE6xxcQN(AIkZJm83bxB), new EventHandler(OnDocumentDetailsChanged));
                AIkZJm83bxB.DocumentChanging -= this.KHvZyfduAyY;
                NSYWNvupbvqDdwPid5Oi(AIkZJm83bxB, new EventHandler(QsxZyo2sKbZ));
                // The old workspace is hidden, not closed. It stays in the list and can be shown
                // again.
                AIkZJm83bxB.Visible = false;
            }
        }

        public event EventHandler ActiveDocumentWorkspaceChanged
        {
            add
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = ODsZJkr1Rbw;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref ODsZJkr1Rbw, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = ODsZJkr1Rbw;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref ODsZJkr1Rbw, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        /// <summary>
        /// 设置工作空间界面
        /// </summary>
        private void OnActiveDocumentWorkspaceChanged()
        {
            if (AIkZJm83bxB != null)
            {
                rAmStmupc3qaew3S7EpR(AIkZJm83bxB);
                sW2MHuup6B2ae4F65AZd(AIkZJm83bxB, pILAOjupJplCU3aTCbbo());
                AIkZJm83bxB.Dock = DockStyle.Fill;
                AIkZJm83bxB.Top = 0;
                HtcfJbupTDc66uK1mIPh(AIkZJm83bxB, false);
                // The workspace is a Form. TopLevel must be false before Parent is set, because
                // Windows Forms refuses to put a top-level form inside another control.
                Form f = AIkZJm83bxB;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                AIkZJm83bxB.Parent = IMOZJcOssyY;
                AIkZJm83bxB.Show();
                AIkZJm83bxB.Dock = DockStyle.Fill;
                HjublvupXB2uNe6LC5pZ(AIkZJm83bxB);
                // These hooks are undone in OnActiveDocumentWorkspaceChanging. Any new
                // subscription here needs a matching removal there.
                YqhydPuptwpyGmRcE7MQ(C19udSupEUgARE6xxcQN(AIkZJm83bxB), new EventHandler(OnDocumentDetailsChanged));
                AIkZJm83bxB.DocumentChanging += KHvZyfduAyY;
                rUSQF7upUvUOIo1KRZ0E(AIkZJm83bxB, new EventHandler(QsxZyo2sKbZ));
                // The details and status bar are refreshed only after the handlers are attached.
                // Later changes then keep them current.
                UpdateDocumentDetails();
                UpdateDocInfoInStatusBar();
                KdtWJ2up9IkMI5eKUpgT(AIkZJm83bxB);
                x8Ko3mupn5QKZb41qEHp(AIkZJm83bxB);

                if (AIkZJm83bxB.Document != null)
                {
                    // The active item is matched by DBID inside this document's own Gcgk list. If
                    // no item matches, or it has no value to test, flag stays false.
                    GcgkItem gcgkItem = ((Gcms)O9BbGTupiXGPnHCNwfrA(AIkZJm83bxB.Document)).Gcgk.Find((GcgkItem gcgkItem1) => { return gcgkItem1.DBID == Gcms.ActiveGcgkItem.DBID; });
                    bool flag = false;
                    if (gcgkItem != null && nuy8COupBFQ4Pa0UgZyQ(gcgkItem) != null)
                    {
                        flag = YrE9Kgupk6BRpYKl2Ut5(nuy8COupBFQ4Pa0UgZyQ(gcgkItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234846));
                    }
                    UXExgCuSX3m8GIBERQIJ(flag);
                    KCnkhKuSKQcS711Z8TeA(vqFHC4uS62uaO8qjUI4o(AIkZJm83bxB.Document));
                }
            }
            else
            {
                // With no active workspace, the title goes back to its stored default. Both status
                // texts are cleared, and the shared JjCommon interfaces are set to null so nothing
                // keeps using the last workspace's handlers.
                Text = HWVZJbr5fY8;
                CAkZJDG1vZK.Text = "";
                Ed6ZJ9XoXbV.Text = "";
                RaldaZa.QD2013.QDCommon.JjCommon.UpdateBzSmIntf = null;
                RaldaZa.QD2013.QDCommon.JjCommon.ReportBzSmIntf = null;
            }

            // Subscribers to ActiveDocumentWorkspaceChanged run last. By then the new workspace is
            // embedded, hooked and reflected in the status bar.
            if (ODsZJkr1Rbw != null)
            {
                ODsZJkr1Rbw(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void SaveSettings()
        {
            qVsr0Oupe138DRTRY4sN();
        }

        /// <summary>
        /// 执行一个action，如果需要密钥，则检测密钥，然后执行指定action
        /// </summary>
        /// <param name="action"></param>
        public void PerformActionAsync(IAppAction action)
        {
            var a = ActionUtils.CustomAttributeAs<CheckDogAttribute>(action);
          
            // Actions without CheckDogAttribute skip the licence check completely.
            if (a != null)
            {
                object licenseKey;
                // When the attribute's value fails the zgCxfHuvtKFGbvcxq5pN test, a fixed key from
                // the string table is used instead of the attribute value.
                if (zgCxfHuvtKFGbvcxq5pN(tOo1q0upxCdUaTVsNlxA(a)))
                {
                    licenseKey = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382476);
                }
                else
                {
                    licenseKey = tOo1q0upxCdUaTVsNlxA(a);
                }

                // A failed check returns silently. Any message to the user has to come from
                // r3mHnKup5pwkq6yBE2Rb itself.
                if (!r3mHnKup5pwkq6yBE2Rb(licenseKey))
                    return;
            }

            // Execution is handed off as a delegate, so this method can return before the action
            // runs.
            this.JIbJOJuphBc5u8RagSjo(NEtOX8upArm7QVjrwkVO(), delegate
            {
                ExecuteAction(action);
            });
        }

        /// <summary>
        /// 检查密钥，禁止没有密钥的时候执行程序
        /// </summary>
        /// <param name="action"></param>
        private bool CheckActionAllowed(IAppAction action)
        {
            var b = ActionUtils.CustomAttributeAs<CheckDogAttribute>(action);

            if (b != null)
            {
                bool allowed;
                // This uses the same key choice as PerformActionAsync. Without a usable key, the
                // general check applies. With one, that specific key is checked.
                if (zgCxfHuvtKFGbvcxq5pN(tOo1q0upxCdUaTVsNlxA(b)))
                {
                    allowed = iXbDcQupsTyMFi7NVtLA(BdgBVEupyK6fAHNEcC7V());
                }
                else
                {
                    allowed = ag4y3kupIGyYLxc32eEt(BdgBVEupyK6fAHNEcC7V(), tOo1q0upxCdUaTVsNlxA(b));
                }

                if (!allowed)
                {
                    ShowPopMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382486), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428));
                    return false;
                }
            }

            // For member-only actions, a non-member is first offered the member action. Membership
            // is then checked again, because that action may have changed it. If the user is still
            // not a member, this action is refused.
            if (ActionUtils.ExistCustomAttribute<MemberActionAttribute>(action))
            {
                if (!kvKEbKupZZAVydvqAlZv())
                {
                    PerformAction(new N6KoMLTIaEnAd0sm5Ql.yJL8GyTvtLA5DlrfnnD());
                }

                if (!kvKEbKupZZAVydvqAlZv())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 实施一个action
        /// </summary>
        /// <param name="action"></param>
        private void ExecuteAction(IAppAction action)
        {
            // The using block restores the cursor even if Execute throws. In that case
            // UpdateActions and the final call are skipped.
            using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
            {
                action.Execute(this);
                Nd5Z3uupLX24qFXS3vgl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382506));
            }

            // Action states are refreshed after every completed action, because the action may
            // have changed the document or the active workspace.
            UpdateActions();
            OHIZNLupagwPUjU3SrQe(this);
        }
        #endregion
    }
}
