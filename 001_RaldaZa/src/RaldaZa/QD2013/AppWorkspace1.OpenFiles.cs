using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Units;
using RaldaZa.QD2013.QDBusiness;
using System.Collections.Generic;
using RaldaZa.Framework.Extension;
using System.IO;
using System.Collections;
using System.Net;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.AppActions;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDCommon.枚举;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
        /// <summary>
        /// 操作者
        /// </summary>
        /// <param name="action"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PerformAction(IAppAction action)
        {
            try
            {
                //处理Action前先判断是否需要弹出参数选择框
                if (!this.DoParamSelection(action))
                {
                    return;
                }
                //是否禁用动作处理的自动保存-20200811
                if (ActionUtils.ExistCustomAttribute<DisableAutoSaveAttribute>(action))
                {
                    SuspendAutoSave();
                    try
                    {
                        this.DoPerformAction(action);
                    }
                    finally
                    {
                        ResumeAutoSave();
                    }
                }
                else
                {
                    this.DoPerformAction(action);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "处理程序命令异常!");
                LogHelper.LogError(e);
                if (action != null)
                {
                    LogHelper.LogInfo("抛出异常的Action:{0}", action.GetType());
                    AppUtils.ShowMsg($"抛出异常的Action:{action.GetType()}");
                }
            }
        }
        /// <summary>
        /// 创建空白文档----在一个新的 工作空间 窗口中打开一个空白文档
        /// 用得最多的创建空白文档的就是这个方法
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateBlankDocumentInNewWorkspace()
        {
            Document blankDocument = new Document
            {
                FileName = StringTable.Get(382582)
            };
            using (new WaitCursorChanger(this))
            {
                //如果处于激活状态的文档工作空间不为空，要去激活
                if (this.ActiveDocumentWorkspace != null)
                {
                    // The current workspace is deactivated before the new one is added so two
                    // workspaces are never active at once.
                    this.ActiveDocumentWorkspace.Deactivate();
                }
                DocumentWorkspace newWorkspace = this.AddNewDocumentWorkspace();
                try
                {
                    newWorkspace.SetDocument(blankDocument);
                }
                catch (OutOfMemoryException)
                {
                    RepairTool.RepairManager.TryToRepareWorkSpace(this, "内存内存不足,打开文件失败。请先保存文件，之后重启晨曦智能计价客户端，即可打开该文件。");
                    this.RemoveDocumentWorkspace(newWorkspace);
                    DisposeDocument(blankDocument);
                    return false;
                }
                // Initialisation runs only after SetDocument succeeded; on out of memory the blank
                // document is disposed and the method returns false without activating anything.
                newWorkspace.InitDocument(newWorkspace.Document);
                this.ActiveDocumentWorkspace = newWorkspace;
                //清空文档修改记录信息
                newWorkspace.History.ClearAll();
                newWorkspace.History.PushNewMemento(new NullHistoryMemento("新建一个空白表格"));
                // Clears the modified flag set during initialisation so a fresh blank document
                // does not prompt for saving on close.
                this.ActiveDocumentWorkspace.Document.Modified = false;
                this._curOldDocWs = newWorkspace;
            }
            return true;
        }

        /// <summary>
        /// 在一个新的 工作空间 窗口中打开多个文档，
        /// </summary>
        /// <param name="fileNames"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenFilesInNewWorkspace(string[] fileNames)
        {
            // Calls from a non-UI thread are refused rather than marshalled; the caller just gets
            // false.
            if (this.InvokeRequired)
            {
                return false;
            }
            bool ret = true;
            foreach (string s in fileNames)
            {
                // Results are combined with AND and the loop stops at the first failure, so files
                // after a failed one are not opened. An empty array returns true.
                ret &= this.OpenFileInNewWorkspace(s);
                if (AppSetting.FontSize != null)
                {
                    this.SetFontSize(AppSetting.FontSize);
                }
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 在新的工作空间中打开文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenFileInNewWorkspace(string fileName)
        {
            return this.OpenFileInNewWorkspace(fileName, true);
        }

        /// <summary>
        /// 在新的工作空间中打开预算文档
        /// </summary>
        /// <param name="document"></param>
        /// <param name="addToMruList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenYanGongInNewWorkspace(Document document, bool addToMruList)
        {
            return this.OpenFileInNewWorkspace(document, addToMruList, true);
        }
        /// <summary>
        /// 在新的工作空间窗口中打开单个审核文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenShenHeFileInNewWorkspace(string fileName)
        {
            return this.OpenShenHeFileInNewWorkspace(fileName, true);
        }
        /// <summary>
        /// 在新的工作空间中打开送审文档
        /// </summary>
        /// <param name="songShenDoc"></param>顺序不能此次
        /// <param name="shenDingDoc"></param>审价连接
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenSHFileInNewWorkspace(Document songShenDoc, Document shenDingDoc, bool addToMruList, bool isModelTwo = false)
        {
            bool docsOpened = false;
            LogHelper.LogInfo("OpenFileInNewWorkspace");
            try
            {
                if (shenDingDoc == null)
                {
                    // A null document is treated as a cancelled open: only the cursor is reset and
                    // the method returns false, while the finally block still refreshes the user
                    // info and ribbon.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    using (new WaitCursorChanger(this))
                    {
                        RepareStatus = shenDingDoc.RepareStatus;
                        MarketPriceInclTaxCommand = string.IsNullOrEmpty(shenDingDoc.MarketPriceInclTaxCommand) ? GetDefaultMarketPriceInclTaxCommand() : shenDingDoc.MarketPriceInclTaxCommand;
                        YgGlWithMachinePriceCommand = shenDingDoc.YgGlWithMachinePriceCommand;
                        object projTypeObject = shenDingDoc.ProjectSetting.FileType;
                        shenDingDoc.GetDocTypeZbs();
                        // Only a FileType equal to "建设项目" selects unit-project statistics; any
                        // other value, including null, selects unit-project cost.
                        BillComponent.Config.GcHzfs = object.Equals(projTypeObject, "建设项目") ? 工程汇总方式.单位工程统计 : 工程汇总方式.单位工程造价;
                        // Workspace-wide settings are taken from the approved document before its
                        // workspace exists, so they are already switched even if opening fails
                        // with out of memory below.
                        FileHashComputeCommands = shenDingDoc.ComputeHashCommand();

                        LogHelper.LogInfo("开始创建文档窗口");
                        DocumentWorkspace newWorkspace = this.AddNewDocumentWorkspace();
                        try
                        {
                            LogHelper.LogInfo("开始创建文档");
                            //这里要尽量防止内存溢出，对非常大的模板文档进行压缩处理
                            CompressLargeDocument(shenDingDoc);
                            //文档gcClItems.Count大于10000时，工程量清单材料表中⒔ㄔO工工程g造价被清除【O工工程g造价不能清除】-20210323
                            try
                            {
                                // The threshold is strictly greater than 10000 items, so a
                                // document with exactly 10000 keeps its machine prices. Failure
                                // here is only logged so an oversized document still opens.
                                if (shenDingDoc != null && shenDingDoc.ClItems.Count > 10000)
                                {
                                    shenDingDoc.ClearGgJiXieMat();
                                }
                            }
                            catch (Exception exToo)
                            {
                                LogHelper.LogInfo("文档gcClItems.Count大于10000时，工程量清单材料表中机械的O工工程g造价被清除【O工工程g造价不能清除】");
                                LogHelper.LogError(exToo);
                            }

                            try
                            {
                                // Clearing temporary views is best effort; an exception is logged
                                // and opening continues.
                                shenDingDoc.ClearUserWorkdingTables();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.LogInfo("清除文档里面临时无用的视图出错");
                                LogHelper.LogError(ex);
                            }

                            newWorkspace.ShowExportReport = true;
                            // The paired audit view is opened read-only, while single budget files
                            // set this to false; the flag is form-level, so it reflects the last
                            // opened workspace.
                            OnlyReadDocument = true;
                            newWorkspace.SetDocument(shenDingDoc);
                            // The submitted document is attached as the relation of the approved
                            // one, so the argument order matters: swapping them makes the
                            // submitted file the editable main document.
                            newWorkspace.AddRelationDocument(songShenDoc);
                            newWorkspace.ShenDingGcSinScheDoc = shenDingDoc;
                            //送审和审定文档要保存在一起
                            newWorkspace.Documents.Add(shenDingDoc);
                            newWorkspace.Documents.Add(songShenDoc);
                        }
                        catch (OutOfMemoryException)
                        {
                            RepairTool.RepairManager.TryToRepareWorkSpace(this, "内存内存不足,打开文件失败。请先保存文件，之后重启晨曦智能计价客户端，即可打开该文件。");
                            this.RemoveDocumentWorkspace(newWorkspace);
                            DisposeDocument(songShenDoc);
                            DisposeDocument(shenDingDoc);
                            return false;
                        }
                        // History is reset after activation so the initial load cannot be undone;
                        // a single null memento marks the starting point.
                        this.ActiveDocumentWorkspace = newWorkspace;
                        //清空文档修改记录信息
                        newWorkspace.History.ClearAll();
                        newWorkspace.History.PushNewMemento(new NullHistoryMemento("新建一个表格"));
                        docsOpened = true;
                    }
                    // The recent-file entry is added only after the workspace succeeded and became
                    // active, so a failed open never enters the list.
                    if (addToMruList)
                    {
                        AddToMruList(this.ActiveDocumentWorkspace);
                    }
                }
                // Reads the active workspace and discards the value; the result depends only on
                // whether the document was non-null, so a document that failed to open in the
                // catch block still returns false there, not here.
                _ = this.ActiveDocumentWorkspace;
                return shenDingDoc != null;
            }
            finally
            {
                LogHelper.LogInfo("执行一些最终动作。");
                this.DeactiveCheckUpdate();
                this.UpdateUserInfo();

                // This block runs in finally; the helpers run only when both documents were
                // opened in the active workspace.
                if (docsOpened)
                {
                    if (isModelTwo)
                    {
                        MultiDocumentHelper2 multiDocumentHelper2 = new MultiDocumentHelper2(songShenDoc, shenDingDoc);
                        //旧模式文件打开时，对于GcCatalog和GcCodeMap中缺失的记录进行弥补
                        multiDocumentHelper2.Init(songShenDoc, shenDingDoc);

                        multiDocumentHelper2.ProcessMultiDocuments();
                        multiDocumentHelper2.CalulateMultiDocuments();
                        multiDocumentHelper2.UpdateLianJieInfo();

                        SetSubProjectLinkForSysModelTwo(this.ActiveDocumentWorkspace);
                    }
                    else
                    {
                        // Both documents are cast to GcCatalog, so in this mode each must be a
                        // GcCatalog or the cast throws inside finally, replacing the method's own
                        // return value or exception.
                        new QDBusiness.MultiDocumentHelper(songShenDoc, shenDingDoc, this.ActiveDocumentWorkspace).ProcessMultiDocuments();
                    }
                }
                //将控件设置为可使用的
                SetControlEnabled(ribbon, true);
                this.SetRibbonItemVisiable(this.ActiveDocumentWorkspace?.Document?.DocumentName ?? "");
            }
        }
        /// <summary>
        /// 在新的工作空间中打开单个预算文档---默认是gs模式打开预算文件
        /// </summary>
        /// <param name="document"></param>
        /// <param name="addToMruList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenFileInNewWorkspace(Document document, bool addToMruList, bool isYgModel = false)
        {
            LogHelper.LogInfo("OpenFileInNewWorkspace");
            try
            {
                // Same contract as the paired overload: null means nothing to open and the result
                // is false.
                if (document == null)
                {
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    using (new WaitCursorChanger(this))
                    {
                        RepareStatus = document.RepareStatus;
                        MarketPriceInclTaxCommand = string.IsNullOrEmpty(document.MarketPriceInclTaxCommand) ? GetDefaultMarketPriceInclTaxCommand() : document.MarketPriceInclTaxCommand;
                        YgGlWithMachinePriceCommand = document.YgGlWithMachinePriceCommand;
                        object projTypeObject = document.ProjectSetting.FileType;
                        document.GetDocTypeZbs();

                        BillComponent.Config.GcHzfs = object.Equals(projTypeObject, "建设项目") ? 工程汇总方式.单位工程统计 : 工程汇总方式.单位工程造价;
                        FileHashComputeCommands = document.ComputeHashCommand();

                        //设置文档引用的晨曦智能计价地址（工程一）
                        LianHuanSubProj0 = document.GetGcMulScheDocADDressValue();
                        LianHuanSubProj1 = document.GetGcMulScheDocBDDressValue();

                        LogHelper.LogInfo("开始创建文档窗口");
                        DocumentWorkspace newWorkspace = this.AddNewDocumentWorkspace();
                        try
                        {
                            LogHelper.LogInfo("开始创建文档");
                            //这里要尽量防止内存溢出，对非常大的模板文档进行压缩处理
                            CompressLargeDocument(document);

                            //文档gcClItems.Count大于10000时，工程量清单材料表中机械的O工工程g造价被清除【O工工程g造价不能清除】-20210323
                            try
                            {
                                if (document != null && document.ClItems.Count > 10000)
                                {
                                    //把工程量清单材料表中机械的施工机械台班单价“清除”掉，并且把工程量清单材料表中的材料的采购保管费“清除”掉
                                    document.ClearGgJiXieMat();
                                }
                            }
                            catch (Exception exToo)
                            {
                                LogHelper.LogInfo("文档gcClItems.Count大于10000时，工程量清单材料表中机械的O工工程g造价被清除【O工工程g造价不能清除】");
                                LogHelper.LogError(exToo);
                            }

                            try
                            {
                                document.ClearUserWorkdingTables();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.LogInfo("清除文档里面临时无用的视图出错");
                                LogHelper.LogError(ex);
                            }

                            OnlyReadDocument = false;
                            //gs模式打开预算文档
                            SetIsYgModel(isYgModel);
                            newWorkspace.SetDocument(document);
                        }
                        catch (OutOfMemoryException)
                        {
                            RepairTool.RepairManager.TryToRepareWorkSpace(this, "内存内存不足,打开文件失败。请先保存文件，之后重启晨曦智能计价客户端，即可打开该文件。");
                            this.RemoveDocumentWorkspace(newWorkspace);
                            DisposeDocument(document);
                            return false;
                        }
                        this.ActiveDocumentWorkspace = newWorkspace;
                        //清空文档修改记录信息
                        newWorkspace.History.ClearAll();
                        newWorkspace.History.PushNewMemento(new NullHistoryMemento("新建一个表格"));
                    }
                    if (addToMruList)
                    {
                        AddToMruList(this.ActiveDocumentWorkspace);
                    }
                }
                _ = this.ActiveDocumentWorkspace;
                return document != null;
            }
            finally
            {
                LogHelper.LogInfo("执行一些最终动作。");
                this.DeactiveCheckUpdate();
                this.UpdateUserInfo();
                //将控件设置为可使用的
                SetControlEnabled(ribbon, true);
                this.SetRibbonItemVisiable(this.ActiveDocumentWorkspace?.Document?.DocumentName ?? "");
            }
        }

        /// <summary>
        /// 在一个新的工作空间窗口中打开单个文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="addToMruList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenFileInNewWorkspace(string fileName, bool addToMruList)
        {
            if (fileName == null)
                throw new ArgumentNullException("fileName");
            //打开本地文件
            if (!File.Exists(fileName))
            {
                // A path that does not exist silently opens a blank document instead, and reports
                // that result.
                return this.CreateBlankDocumentInNewWorkspace();
            }
            Document doc = (Document)this.LoadDocument(fileName);
            return this.OpenFileInNewWorkspace(doc, addToMruList, false);

        }
        /// <summary>
        /// 在新的工作空间窗口中打开单个审核文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="addToMruList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenShenHeFileInNewWorkspace(string fileName, bool addToMruList)
        {
            // Unlike the single-file overload, an empty string is also rejected here.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            //打开本地文件
            if (!File.Exists(fileName))
            {
                return this.CreateBlankDocumentInNewWorkspace();
            }
            Document document1 = null;
            Document document2 = null;
            //本地加载晨曦智能计价文件，送审在前，其他在后
            WorkspaceUtils.LoadDocument(this, fileName, out document1, out document2);
            // A differing RwJgItemGuid between the two loaded documents selects the second
            // multi-document mode; this dereferences both documents, so a load that leaves either
            // null throws here before any workspace is created.
            return this.OpenSHFileInNewWorkspace(document1, document2, addToMruList, document1.RwJgItemGuid != document2.RwJgItemGuid);
        }
#if SECOND_COPY
        /// <summary>
        /// 对所有文档工作空间执行计算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateAllWorkspaces(bool calFlag)
        {
            // Iterates from the end so a workspace removed during its own calculation does not
            // shift the indices still to visit.
            for (int i = this._documentWorkspaceList.Count - 1; i >= 0; i--)
            {
                this._documentWorkspaceList[i].Calculate(calFlag);
            }
        }
#endif
#if SECOND_COPY
        /// <summary>
        /// 其他方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWorkspaceShown(object sender, EventArgs e)
        {
            // Unsubscribes first so startup work runs only on the first Shown event.
            this.Shown -= new EventHandler(this.OnWorkspaceShown);
            PrepareStartup();
            this.tenMinuteTimer.Enabled = true;
            this.DeleteDownloadedFile();
            string openPath = StartupFilePath;//系统配置中定义文档打开方式
            if (!string.IsNullOrEmpty(openPath))
            {
                try
                {
                    this.isLoadedEditState = true;
                    PerformAction(new OpenFileAction(openPath));
                }
                finally
                {
                    this.isLoadedEditState = false;
                }
                return;
            }
            //表示已经找到了signString文件
            if (!SignFileFound())
            {
                this.ShowPopMsg(StringTable.Get(382964), StringTable.Get(281428));
            }
            //这个计时器又重新开启了
            this.shortTimer.Enabled = true;
            this.statusLabel5.Text = PluginUtils.GetCheckUpdateInfo();
        }
#endif
#if SECOND_COPY
        /// <summary>
        /// 其他方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteDownloadedFile()
        {
            //删除下载的临时文件
            string fileName = GetDownloadFileName(GetDownloadFilePath(PublicData.DownLoadTempPath));
            if (fileName.Contains(StringTable.Get(62)))
            {
                fileName = fileName.Replace(StringTable.Get(88), StringTable.Get(108));
            }
            // File.Delete does not throw when the file is absent, but an exception from a locked
            // file or bad path is not caught here and escapes the Shown handler.
            File.Delete(fileName);
        }
#endif
#if SECOND_COPY
        /// <summary>
        /// 其他方法--
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetInstallPackageTag()
        {
            // Any failure, an empty download or an unparsable reply all yield an empty string, so
            // callers must treat an empty tag as "no package information".
            string str = "";
            try
            {
                string jsonString = "";
                string witch = "";
                //读取配置文件中的相关设置
                string initializationFile = Path.Combine(Application.StartupPath, StringTable.Get(383092));
                // Without the configuration file the channel suffix stays empty and the bare base
                // URL is requested.
                if (File.Exists(initializationFile))
                {
                    IniFile inifile = new IniFile(initializationFile);
                    witch = inifile.ReadString(StringTable.Get(38150), StringTable.Get(383116), StringTable.Get(383154));
                }
                //通过晨曦智能计价升级文件确定更新程序包详情
                using (var Client = new WebClient())
                {
                    // The download is synchronous and blocks the calling thread until the server
                    // replies or the request fails.
                    jsonString = Client.DownloadString(StringTable.Get(383170) + witch);
                }
                if (jsonString == "")
                {
                    return str;
                }
                //下载下来的 晨曦智能计价升级文件不为空时
                var json = RaldaZa.Framework.Extension.JsonHelper.DataContractJsonDeserialize<RaldaZaInstallPackge>(jsonString);
                if (json != null)
                {
                    //晨曦智能计价升级文件的记录为Tag
                    str = json.Tag;
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError(exception);
            }
            return str;
        }
#endif
    }
}
