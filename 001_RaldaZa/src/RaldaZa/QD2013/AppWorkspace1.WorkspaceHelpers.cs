namespace RaldaZa.QD2013
{
    using RaldaZa.Framework.Common;
    using RaldaZa.Framework.Core;
    using RaldaZa.Framework.Core.CXAPI;
    using RaldaZa.Framework.Core.Utils;
    using RaldaZa.Framework.UIBase;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.验工.目录;
    using RaldaZa.QD2013.QDBusiness;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.QDCommon.枚举;
    using RaldaZa.QD2013.QdViewShare;
    using RaldaZa.QD2013.WorkSpace;
    using RaldaZa.QD2013.WorkSpace.Units;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, System.Collections.IEnumerable, IBaseWorkspace, IAppWait
    {
        /// <summary>
        /// These helpers take and return object and cast inside. A wrong type throws
        /// InvalidCastException at the cast. A null reference passes the cast and then fails on
        /// member access, except in helpers that only forward a string. NoInlining keeps each
        /// helper as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowAppMessage(object message, object caption)
        {
            AppUtils.ShowMsg((string) message, (string) caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object exception)
        {
            LogHelper.LogError((Exception) exception);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so this never returns null. Non-string
        /// arguments are turned into text through ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogErrorText(object message)
        {
            LogHelper.LogError((string) message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TraceErrorText(object message)
        {
            Trace.TraceError((string) message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkspaceFocused(object workspace)
        {
            return ((IDocumentWorkspace) workspace).Focused;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkspaceDocument(object workspace, object document)
        {
            ((DocumentWorkspace) workspace).Document = (Document) document;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowErrorBox(object owner, object message)
        {
            Utility.ErrorBox((IWin32Window) owner, (string) message);
        }
#endif

        /// <summary>
        /// After Dispose the document must not be reused. Any static holders still pointing at it
        /// should be cleared by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeDocument(object document)
        {
            ((Document) document).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveCatalog(object workspace, object catalog)
        {
            ((DocumentWorkspace) workspace).ActiveCatalog = (GcCatalog) catalog;
        }

        /// <summary>
        /// Clears all undo and redo entries. Mementos pushed before this can no longer be restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearHistory(object history)
        {
            ((HistoryStack) history).ClearAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushHistoryMemento(object history, object memento)
        {
            ((HistoryStack) history).PushNewMemento((IHistoryMemento) memento);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object control)
        {
            return ((System.Windows.Forms.Control) control).IsDisposed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingFontSize()
        {
            return AppSetting.FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TraceFeature(object feature)
        {
            Framework.Common.SystemLayer.Tracing.LogFeature((string) feature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Assigning a cursor to a control affects only that control and its children without their
        /// own cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((System.Windows.Forms.Control) control).Cursor = (System.Windows.Forms.Cursor) cursor;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocCalcMode(object document)
        {
            return ((Document) document).DocCalcMode;
        }
#endif

        /// <summary>
        /// The value is stored in the shared application settings and affects all code that reads
        /// the current document's calculation mode afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurDocCalcMode(object mode)
        {
            AppSetting.CurDocCalcMode = (string) mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentTypeOf(object document)
        {
            return ((Document) document).GetDocumentType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurDocType(object docType)
        {
            AppSetting.CurDocType = (string) docType;
        }

        /// <summary>
        /// Reads JSLX from the project information. A null info throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJslx(object info)
        {
            return ((GcInfo) info).JSLX;
        }

#if SECOND_COPY
        /// <summary>
        /// Assigns the document to a static holder, which keeps a reference to it until replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWjtzDocument(object document)
        {
            WjtzHelper.Document = (Document) document;
        }
#endif

        /// <summary>
        /// Stores the summary mode for the current project in application-wide settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurCalcHzFs(工程汇总方式 mode)
        {
            AppSetting.CurCalcHzFs = mode;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetNoSyncAutoSumItem(object settings)
        {
            return ((GcSettings) settings).NoSyncAutoSumItem;
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNoSyncAutoSumItem(bool value)
        {
            AppSetting.NoSyncAutoSumItem = value;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGcClTable(object document)
        {
            return ((Document) document).GcClTable;
        }
#endif

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGcClCount(object list)
        {
            return ((GList<GcClItem>) list).Count;
        }
#endif

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentHelpers(object document)
        {
            return ((Document) document).GetHelpers();
        }
#endif

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCljgHelper(object helpers)
        {
            return ((DocumentHelpers) helpers).CljgHelper;
        }
#endif

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PackGcCl(object helper)
        {
            ((CljgHelper) helper).PackGcCl();
        }
#endif

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateDocumentVer(object document)
        {
            ((Document) document).UpdateVer();
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsMultDocument(object workspace, bool value)
        {
            ((DocumentWorkspace) workspace).IsMultDocument = value;
        }

        /// <summary>
        /// JjCommon flags are static, so setting one affects every open window until it is reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsShModel(bool value)
        {
            JjCommon.IsShModel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSongShenDocument(object workspace, object document)
        {
            ((DocumentWorkspace) workspace).SongShenDocument = (Document) document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShenDingDocument(object workspace, object document)
        {
            ((DocumentWorkspace) workspace).ShenDingDocument = (Document) document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkspaceToMruList(object workspace)
        {
            ((IDocumentWorkspace) workspace).AddToMruList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ActivateForm(object form)
        {
            ((System.Windows.Forms.Form) form).Activate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object control)
        {
            ((System.Windows.Forms.Control) control).BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateSsSdDic(object helper, object songShenDocument, object shenDingDocument)
        {
            ((MultiDocumentHelper2) helper).GenerateSsSdDic((Document) songShenDocument, (Document) shenDingDocument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MakeRelationshipById(object helper)
        {
            ((MultiDocumentHelperBase) helper).MakeRelationshipById();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateVirtualCatalog(object helper)
        {
            ((MultiDocumentHelper2) helper).GenerateVirtualCatalog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateVirtualXmAndFyItem(object helper)
        {
            ((MultiDocumentHelper2) helper).GenerateVirtualXmAndFyItem();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshWorkspaceViews(object workspace)
        {
            ((IDocumentWorkspace) workspace).RefushViews();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveExpansionViewName(object workspace)
        {
            return ((IDocumentWorkspace) workspace).ActiveExpansionViewName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPeriodCount(object list)
        {
            return ((GList<Periosd>) list).Count;
        }

        /// <summary>
        /// The period count and the current period number are separate settings. Keeping the number
        /// within the count is up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurPeriodCount(int count)
        {
            AppSetting.CurPeriodCount = count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurPeriodNo(int number)
        {
            AppSetting.CurPeriodNo = number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsYgModel(bool value)
        {
            JjCommon.IsYgModel = value;
        }

        /// <summary>
        /// A null string throws NullReferenceException here. It does not return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string) text).Length;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadWorkspaceDocument(object owner, object fileName)
        {
            return WorkspaceUtils.LoadDocument((System.Windows.Forms.Control) owner, (string) fileName);
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetElementIdent(object element)
        {
            return ((Element) element).Ident;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDocumentWorkspace(object workspace, bool isSave)
        {
            ((DocumentWorkspace) workspace).DoClose(isSave);
        }

        /// <summary>
        /// Removing a handler that was never added is a no-op. Removing it after the first Shown
        /// event stops it running again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveShownHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form) form).Shown -= (System.EventHandler) handler;
        }

        /// <summary>
        /// Setting Enabled to true starts the timer's Tick events on the UI thread. Setting it to
        /// false stops them without resetting Interval.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((System.Windows.Forms.Timer) timer).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartFilePath()
        {
            return StartArgUtils.AnalysisFilePath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSimplifiedChinese()
        {
            return AppUtils.IsChineseSimple();
        }

        /// <summary>
        /// Returns a Process object for this program. Its MainModule gives the running executable's
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        /// <summary>
        /// Reading MainModule loads module information for the process. For the current process
        /// this is the program's own executable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainModule(object process)
        {
            return ((Process) process).MainModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleFileName(object module)
        {
            return ((ProcessModule) module).FileName;
        }

        /// <summary>
        /// With no comparison argument, EndsWith compares using the current culture. A null suffix
        /// throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object suffix)
        {
            return ((string) text).EndsWith((string) suffix);
        }

        /// <summary>
        /// An empty oldValue throws ArgumentException and a null one throws ArgumentNullException.
        /// A null newValue removes every match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringReplace(object text, object oldValue, object newValue)
        {
            return ((string) text).Replace((string) oldValue, (string) newValue);
        }

        /// <summary>
        /// Throws FileNotFoundException when the file is absent, so callers should check existence
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileVersionInfo(object fileName)
        {
            return FileVersionInfo.GetVersionInfo((string) fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// If the second part is rooted, Path.Combine returns it unchanged and drops the first
        /// part. Null parts throw ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object first, object second)
        {
            return Path.Combine((string) first, (string) second);
        }

        /// <summary>
        /// File.Exists returns false, and does not throw, for null, empty, malformed or
        /// inaccessible paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string) path);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIniString(object iniFile, object section, object key, object defaultValue)
        {
            return ((IniFile) iniFile).ReadString((string) section, (string) key, (string) defaultValue);
        }
#endif

        /// <summary>
        /// Using + with a null operand yields the other operand. Two nulls yield an empty string,
        /// not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return ((string) first + (string) second);
        }

        /// <summary>
        /// This call blocks the calling thread until the download ends. Network or HTTP failures
        /// throw WebException. On the UI thread it freezes the window for the duration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DownloadText(object client, object address)
        {
            return ((WebClient) client).DownloadString((string) address);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPackageVersion(object package)
        {
            return ((RaldaZaInstallPackge) package).Version;
        }
#endif

        /// <summary>
        /// Process.Start can return null when the shell hands the file to an already running
        /// process. It throws Win32Exception when nothing can open the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string) fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkspaceLockSave(object workspace)
        {
            return ((IDocumentWorkspace) workspace).IsLockSave;
        }

        /// <summary>
        /// Setting Cancel to true in a closing handler keeps the form open. A later handler can
        /// still set it back to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs) args).Cancel = cancel;
        }

        /// <summary>
        /// Reflects the shared AppSetting flag, so it is true while any document is being saved,
        /// not only the active one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSavingDocumentNow()
        {
            return AppSetting.IsSavingDocument;
        }

        /// <summary>
        /// Reads back whatever the last handler left in Cancel, so the order of subscribed handlers
        /// matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object args)
        {
            return ((CancelEventArgs) args).Cancel;
        }

        /// <summary>
        /// A null format throws ArgumentNullException. A format with a placeholder above {0} throws
        /// FormatException, because only one argument is supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string) format, arg);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckGuard(object guard)
        {
            return ((RuntimeGuard.GuardToken) guard).IsValid();
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form) form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSettingFontSize(object size)
        {
            AppSetting.FontSize = (string) size;
        }

        /// <summary>
        /// Hashes a string with the 32-bit FNV-1a scheme. A null string gives 0 and an empty string
        /// gives the offset basis 2166136261, so the two stay distinct. Callers may compare the
        /// result against stored constants, so the basis, the prime and the order of XOR then
        /// multiply must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ComputeStringHash(object value)
        {
            string text = (string) value;
            uint hash = 0;
            if (text != null)
            {
                // This is the FNV offset basis. Every non-null input starts here, so an empty
                // string returns this value unchanged.
                hash = 2166136261u;
                for (int i = 0; i < text.Length; i++)
                {
                    // Each UTF-16 char is XORed in before multiplying by the FNV prime 16777619.
                    // Arithmetic is unchecked by default, so the product wraps modulo 2^32 rather
                    // than throwing. For "a" (char 97) the single step gives 0xE40C292C. Swapping
                    // the XOR and the multiply would give a different hash family.
                    hash = (text[i] ^ hash) * 16777619u;
                }
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return System.Windows.Forms.Cursors.WaitCursor;
        }

#if SECOND_COPY
        /// <summary>
        /// Updates the shared font size setting. Each open workspace is resized separately through
        /// SetWorkspaceFontSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateSharedFontSize(int size)
        {
            FontSizeSetting.UpdateSize(size);
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control) control).Font = (System.Drawing.Font) font;
        }

        /// <summary>
        /// Enumerates the arranged child elements. Changing the collection while it is being
        /// enumerated invalidates the enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementsEnumerator(object elements)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection) elements).GetEnumerator();
        }

        /// <summary>
        /// Current is only valid after MoveNext has returned true. Reading it earlier or after the
        /// end throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator) enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemFont(object item, object font)
        {
            ((ToolStripItem) item).Font = (System.Drawing.Font) font;
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkspaceFontSize(object workspace, int size)
        {
            ((DocumentWorkspace) workspace).SetFontSize(size);
        }
#endif

        /// <summary>
        /// DoEvents processes queued messages, including user input, before returning. Handlers can
        /// therefore re-enter this form while a long operation is mid-way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PumpEvents()
        {
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.FormWindowState GetWindowState(object form)
        {
            return ((System.Windows.Forms.Form) form).WindowState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForceResetWorkspaceDock(object workspace)
        {
            ((IDocumentWorkspace) workspace).ForceResetDock();
        }

        /// <summary>
        /// Blocks until the dialog closes. The result reflects the dialog's DialogResult, or Cancel
        /// when it was closed through the window frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form) form).ShowDialog();
        }

        /// <summary>
        /// Returns true only when the user answers Yes. The default button decides which answer
        /// Enter selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConfirmYes(object message, object caption, MessageBoxDefaultButton defaultButton)
        {
            return SysUtils.CxMsgYes((string) message, (string) caption, defaultButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckApiNetworking(object api)
        {
            return ((UcSysAPI) api).IsNetworking();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTokenId()
        {
            return QDCommon.UserInfo.TokenID;
        }

        /// <summary>
        /// The token is passed as read from UserInfo.TokenID. A null token reaches the logout call
        /// as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UserLoginOut(object api, object tokenId)
        {
            return ((UcSysAPI) api).UserLoginOut((string) tokenId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutUser()
        {
            QDCommon.UserInfo.Logout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveExpansionView(object workspace)
        {
            return ((IBaseDocumentWorkspace) workspace).ActiveExpansionView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlertForm(object args)
        {
            return ((AlertEventArgs) args).AlertForm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((System.Windows.Forms.Control) control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAlertFormCount(object list)
        {
            return ((System.Collections.Generic.List<AlertForm>) list).Count;
        }

        /// <summary>
        /// Returns the same Width as GetControlWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormWidth(object control)
        {
            return ((System.Windows.Forms.Control) control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((System.Windows.Forms.Control) control).Height;
        }

        /// <summary>
        /// Setting Location on the alert event arguments places the pop-up before it is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlertLocation(object args, Point location)
        {
            ((AlertFormEventArgs) args).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object form, Size size)
        {
            ((System.Windows.Forms.Form) form).Size = size;
        }

        /// <summary>
        /// OpacityLevel is a fraction where 1.0 is fully opaque and 0.0 invisible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlertOpacity(object form, double level)
        {
            ((AlertFormCore) form).OpacityLevel = level;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlertInfo(object form)
        {
            return ((AlertFormCore) form).AlertInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlertCaption(object info)
        {
            return ((AlertInfo) info).Caption;
        }

        /// <summary>
        /// DateTime.Now returns local time, so values can jump when the clock or the daylight
        /// saving offset changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return System.DateTime.Now;
        }
    }
}
