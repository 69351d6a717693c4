/*
 * Manages the document workspaces hosted in the main window and decides which one is active.
 * Workspaces are added to _documentWorkspaceList. Switching goes through the
 * ActiveDocumentWorkspace setter: it raises the changing step to detach handlers from the old
 * workspace, swaps _curDocWs, then embeds the new workspace in mainPanel and attaches handlers
 * again. Removal activates a neighbour before taking the workspace out of the list and disposing
 * it. Actions pass a CheckDogAttribute check (and, in CheckActionAllowed, a login check), then run
 * on the UI thread, after which action state is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Actions;
using DevExpress.XtraBars.Ribbon;
using System.Threading;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Data.SQLite;

using RaldaZa.Framework.Common;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.Data;
using DevExpress.Skins;

using System.ServiceModel;
using Newtonsoft.Json;

using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;


using DevExpress.XtraTreeList.Nodes;
using System.Linq.Expressions;
using NPOI.Util;
using System.Runtime.Serialization.Json;
using System.Reflection.Emit;
using DevExpress.Utils;
using System.Runtime.InteropServices.ComTypes;
using System.Data.Common;

using FastReport;
using FastReport.Table;


namespace RaldaZa.QD2013
{
    /// <summary>
    /// 工作空间界面
    /// </summary>
    public partial class AppWorkspace1
    {
        #region partial class AppWorkspace

        /// <summary>
        /// Hidden from the designer's property grid. The getter returns _curDocWs. The setter does
        /// nothing when the new value equals the current one.
        /// </summary>
        [Browsable(false)]
        public IDocumentWorkspace ActiveDocumentWorkspace
        {

            get { return this._curDocWs; }
            set
            {
                // A non-null value that isn't a DocumentWorkspace becomes null here, so it
                // deactivates the current workspace instead of failing.
                DocumentWorkspace documentWorkspace = value as DocumentWorkspace;
                if (documentWorkspace != _curDocWs)
                {
                    // Only workspaces already in _documentWorkspaceList can be activated. Null is
                    // always accepted and means no active workspace.
                    if (documentWorkspace != null && _documentWorkspaceList.IndexOf(documentWorkspace) == -1)
                    {
                        throw new ArgumentException(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382406));
                    }

                    // Order matters: the changing step unhooks the old _curDocWs, so the field
                    // must still hold it at that point. The changed step then reads the new value.
                    // Layout is suspended around both steps so the swap lays out once.
                    this.SuspendLayout();
                    OnActiveDocumentWorkspaceChanging();
                    _curDocWs = documentWorkspace;
                    OnActiveDocumentWorkspaceChanged();
                    this.ResumeLayout(true);
                    this.UpdateActions();

                    if (documentWorkspace != null)
                    {
                        documentWorkspace.Activate();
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
            // A workspace held in _curOldDocWs is dropped when a new one is added, but only if it
            // has no document or its document has no unsaved changes. This way a workspace with
            // edits is never discarded here.
            if (_curOldDocWs != null && (_curOldDocWs.Document == null || !_curOldDocWs.Document.Modified))
            {
                RemoveDocumentWorkspace(_curOldDocWs);
                _curOldDocWs = null;
            }

            // The new workspace is only listed, not activated. A caller must assign it to
            // ActiveDocumentWorkspace to show it.
            DocumentWorkspace dw = new DocumentWorkspace(false, false);
            _documentWorkspaceList.Add(dw);
            return dw;
            
        }

        /// <summary>
        /// 移除工作空间
        /// </summary>
        /// <param name="dws"></param>
        public void RemoveDocumentWorkspace(IEnumerable<IDocumentWorkspace> dws)
        {
            // Any item not found in the list throws ArgumentException and stops the loop, leaving
            // earlier items already removed.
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
            // The as cast turns any other IDocumentWorkspace implementation into null before the
            // lookup.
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

            // The index is read before removal because the choice of neighbour below depends on
            // it.
            num = _documentWorkspaceList.IndexOf(documentWorkspace);
            if (num == -1)
            {
                throw new ArgumentException(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382424));
            }

            flag = (object)ActiveDocumentWorkspace == documentWorkspace;

            //移除激活的工作空间时，自动激活前一个工作空间
            if (flag)
            {
                // Example: with [A, B, C] and B active at index 1, A becomes active; with A active
                // at index 0, B takes over; with a single workspace, nothing is active. The switch
                // happens while the workspace is still listed, so these indices still point at the
                // right neighbours.
                if (_documentWorkspaceList.Count == 1)
                {
                    ActiveDocumentWorkspace = null;
                }
                else if (num != 0)
                {
                    ActiveDocumentWorkspace = _documentWorkspaceList[num - 1];
                }
                else
                {
                    ActiveDocumentWorkspace = _documentWorkspaceList[1];
                }
            }

            _documentWorkspaceList.Remove(documentWorkspace);

            // Clearing the field keeps AddNewDocumentWorkspace from passing an already removed
            // workspace to RemoveDocumentWorkspace again, where the lookup would fail.
            if (_curOldDocWs == documentWorkspace)
                _curOldDocWs = null;

            // Disposal comes last, after the workspace has been deactivated and unlisted.
            documentWorkspace.Dispose();
        }

        private void UpdateDocumentDetails()
        {
            if (this.IsHandleCreated)
            {
                _ = ActiveDocumentWorkspace;
            }
        }

        /// <summary>
        /// Hooked to the active workspace's History.Changed, so every history change refreshes the
        /// status bar's document info.
        /// </summary>
        private void OnDocumentDetailsChanged(object sender, EventArgs e)
        {
            UpdateDocumentDetails();
            UpdateDocInfoInStatusBar();
        }

        /// <summary>
        /// Handlers are stored in globalIdleEvent. Add and remove use a compare-exchange loop:
        /// build the combined delegate, swap it in only if the field still holds the value that was
        /// read, and otherwise retry. This way concurrent subscribers don't overwrite each other.
        /// </summary>
        public event EventHandler ActiveDocumentWorkspaceChanging
        {
            add
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = globalIdleEvent;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref globalIdleEvent, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = globalIdleEvent;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref globalIdleEvent, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        /// <summary>
        /// Runs while _curDocWs still refers to the outgoing workspace. It unhooks the three
        /// handlers added in OnActiveDocumentWorkspaceChanged and hides the workspace, so an
        /// inactive workspace stops updating the status bar.
        /// </summary>
        private void OnActiveDocumentWorkspaceChanging()
        {
            if (globalIdleEvent != null)
            {
                this.globalIdleEvent(this, EventArgs.Empty);
            }
            if (_curDocWs != null)
            {
                _curDocWs.History.Changed -= new EventHandler(OnDocumentDetailsChanged);
                _curDocWs.DocumentChanging -= this.ActiveDocumentWorkspace_ActiveDocumentChanging;
                _curDocWs.DocumentChanged -= new EventHandler(ActiveDocumentWorkspace_ActiveDocumentChanged);
                _curDocWs.Visible = false;
            }
        }

        /// <summary>
        /// Same lock-free pattern as ActiveDocumentWorkspaceChanging, backed by globalSaveEvent.
        /// </summary>
        public event EventHandler ActiveDocumentWorkspaceChanged
        {
            add
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = globalSaveEvent;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref globalSaveEvent, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler eventHandler2 = globalSaveEvent;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref globalSaveEvent, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        /// <summary>
        /// 设置工作空间界面
        /// </summary>
        private void OnActiveDocumentWorkspaceChanged()
        {
            if (_curDocWs != null)
            {
                _curDocWs.SuspendLayout();
                _curDocWs.Font = this.Font;
                _curDocWs.Dock = DockStyle.Fill;
                _curDocWs.Top = 0;
                _curDocWs.ShowInTaskbar = false;
                // WinForms won't accept a top-level form as a child control, so TopLevel must be
                // false before Parent is set.
                Form f = _curDocWs;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                _curDocWs.Parent = mainPanel;
                _curDocWs.Show();
                _curDocWs.Dock = DockStyle.Fill;
                _curDocWs.BringToFront();
                // These subscriptions mirror the ones removed in
                // OnActiveDocumentWorkspaceChanging. The two sets must stay in step, or handlers
                // pile up on a workspace that is activated more than once.
                _curDocWs.History.Changed += new EventHandler(OnDocumentDetailsChanged);
                _curDocWs.DocumentChanging += ActiveDocumentWorkspace_ActiveDocumentChanging;
                _curDocWs.DocumentChanged += new EventHandler(ActiveDocumentWorkspace_ActiveDocumentChanged);
                UpdateDocumentDetails();
                UpdateDocInfoInStatusBar();
                _curDocWs.ResumeLayout();
                _curDocWs.UpdateActions();

                if (_curDocWs.Document != null)
                {
                    // Finds the Gcgk entry whose DBID matches Gcms.ActiveGcgkItem. The flag is
                    // true only when that entry exists, has a value, and equals a fixed string
                    // from the string table; otherwise it stays false.
                    GcgkItem gcgkItem = _curDocWs.Document.Gcms.Gcgk.Find((GcgkItem gcgkItem1) => { return gcgkItem1.DBID == Gcms.ActiveGcgkItem.DBID; });
                    bool flag = false;
                    if (gcgkItem != null && gcgkItem.Value != null)
                    {
                        flag = string.Equals(gcgkItem.Value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234846));
                    }
                    SetBzzjState(flag);
                    SetCurDocType(GetDocumentTypeOf(_curDocWs.Document));
                }
            }
            else
            {
                // With no active workspace, the title falls back to _myDir, status texts are
                // cleared, and both JjCommon interface hooks are reset to null.
                Text = _myDir;
                statusLabel2.Text = "";
                statusLabel3.Text = "";
                RaldaZa.QD2013.QDCommon.JjCommon.UpdateBzSmIntf = null;
                RaldaZa.QD2013.QDCommon.JjCommon.ReportBzSmIntf = null;
            }

            // Subscribers are notified in both branches, after the new state is fully in place.
            if (globalSaveEvent != null)
            {
                globalSaveEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void SaveSettings()
        {
            // Delegates entirely to AppSetting.SaveSetting.
            AppSetting.SaveSetting();
        }

        /// <summary>
        /// 执行一个action，如果需要密钥，则检测密钥，然后执行指定action
        /// </summary>
        /// <param name="action"></param>
        public void PerformActionAsync(IAppAction action)
        {
            // The check runs on the calling thread before anything is queued. Only ExistName is
            // used here, unlike CheckActionAllowed, which calls CheckDogExist for an empty name
            // and also checks login.
            var a = ActionUtils.CustomAttributeAs<CheckDogAttribute>(action);
          
            if (a != null)
            {
                object licenseKey;
                // When the attribute's value is empty, a fixed key from
                // the string table is used instead of the attribute value.
                if (string.IsNullOrEmpty(a.Name))
                {
                    licenseKey = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382476);
                }
                else
                {
                    licenseKey = a.Name;
                }

                // A failed check returns silently. Any message to the user has to come from
                // ExistName itself.
                if (!Lock.SafeJjLock.MySafeJjLock.ExistName((string)licenseKey))
                    return;
            }

            // BeginInvoke posts the call to the window's message loop, so this method returns
            // before the action runs, and ExecuteAction runs on the UI thread.
            this.BeginInvoke((MethodInvoker)delegate
            {
                ExecuteAction(action);
            });
        }

        /// <summary>
        /// 检查密钥，禁止没有密钥的时候执行程序
        /// </summary>
        /// <param name="action"></param>
        internal bool CheckActionAllowed(object action)
        {
            // Two gates, in order: the CheckDogAttribute check, then the MemberActionAttribute
            // login requirement. An action with neither attribute is allowed.
            var b = ActionUtils.CustomAttributeAs<CheckDogAttribute>(action);

            if (b != null)
            {
                bool allowed;
                if (string.IsNullOrEmpty(b.Name))
                {
                    allowed = Lock.SafeJjLock.MySafeJjLock.CheckDogExist();
                }
                else
                {
                    allowed = Lock.SafeJjLock.MySafeJjLock.ExistName(b.Name);
                }

                if (!allowed)
                {
                    ShowPopMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382486), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428));
                    return false;
                }
            }

            if (ActionUtils.ExistCustomAttribute<MemberActionAttribute>(action))
            {
                if (!UserInfo.IsLogin)
                {
                    ShowLoginForm();
                }

                // IsLogin is read again because the user can close the login form without logging
                // in.
                if (!UserInfo.IsLogin)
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
            // TraceFeature, UpdateActions and Invalidate are skipped.
            using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
            {
                action.Execute(this);
                TraceFeature(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382506));
            }

            UpdateActions();
            this.Invalidate();
        }
        #endregion
    }
}
