/*
 * Report viewing for a project: it optionally runs the project calculation, refreshes the report
 * data, prepares and shows the FastReport report, and sends it to print, Excel, PDF or the
 * designer. Most output commands call PreView first. PreView either refreshes the report or
 * regenerates data and then refreshes, depending on the shared done flag. Batch exports walk the
 * top-level nodes of bodyTreeView. For each node they select it in the tree and in
 * ITreeSelectService, then start OnPrintThisWord on a task with a new GUID file name and the
 * project name joined to the node text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FastReport.Editor;
using FastReport.Export.Pdf;
using FastReport;
using RaldaZa.Framework.ExceptionHandling;
using RaldaZa.Framework.UIBase;
using RaldaZa.Framework.Resources;
using RaldaZa.Framework.FileManager;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.GenerateData;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm:BaseDocumentExpansionView
    {
        /// <summary>
        /// Runs the project calculation and returns to its caller only after the calculation
        /// has finished.
        /// </summary>
        private void Calc(bool isCalcAll)
        {
            GcCatalog gcc = Workspace.ActiveCatalog;

            bool allowCalc = !gcc.DisableCalc;
            // The calculation runs only when the catalog's DisableCalc flag is false. Otherwise
            // this method does nothing.
            if (allowCalc == true)
            {
                // The calculation is skipped when the document has no Calcer. Every caller in this
                // file passes false for isCalcAll.
                if (Workspace.Document.Calcer != null)
                {
                    Workspace.Calcer.CalcProject(isCalcAll);
                }
            }
        }

        //公共方法载入
        public override void OnGenerateData()
    {
            try
            {
                // The prompt asks whether to calculate the whole project first, because summary
                // reports are wrong otherwise; answering No skips the calculation but still
                // refreshes the data below.
                if (MessageBox.Show("类似“造价分析”、“专业造价汇总”、“材料表汇总”、“人材机汇总”等系统报表，必须先计算整个项目后才能正常显示并打印；如果直接打印可能有不正确的结果。强烈建议您最好先计算整个项目再打印报表。您是否先计算整个项目？", "系统消息", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // Calc returns only after the calculation has finished, so the report data
                    // update below reads the calculated figures.
                    Calc(false);
                }

                // Gczsm of the active catalog is refreshed either way. Exceptions from calculation
                // or update are only logged, so PreView still goes on to RefreshReport.
                var jj = Workspace.ActiveCatalog.Gcms.Gczsm;
                jj.UpdateData();
            
            }
            catch(Exception e)
            {
                LogHelper.LogError(e);
            }
        
        }

    #region 后台执行报表
    /// <summary>
    /// done becomes true only when GenerateData in OnGenerateData1 finishes without throwing;
    /// PreView reads it to decide whether data must be regenerated.
    /// </summary>
    bool done;
    bool cancelled;
    private void OnGenerateData1()
    {
        if (MessageBox.Show("类似“造价分析”、“专业造价汇总”、“材料表汇总”、“人材机汇总”等系统报表，必须先计算整个项目后才能正常显示并打印；如果直接打印可能有不正确的结果。强烈建议您最好先计算整个项目再打印报表。您是否先计算整个项目？", "系统消息", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
        {
            Calc(false);
        }
        // The source's Cancel method is handed to the wait form as its cancel action.
        CancellationTokenSource cts = new CancellationTokenSource();
        WaitDialogChanger waiter = WaitDialogChanger.DefaultChanger;
        waiter.Parent = this;
        waiter.ShowWaitForm("正在初始化报表数据...", WaitDialogChanger.DefaultImageList.Images[20], cts.Cancel);
        // Both flags are reset before generating, so a failed run leaves done false and the next
        // PreView regenerates.
        done = false;
        cancelled = false;
        
        try
        {
            // dbpath is built by plain concatenation, so the province path must already end with a
            // directory separator.
            ReportViewHelper.DatasourcePath = UserInfo.CurrentProject.工程ID.ToString();
            string dbpath = QdPath.GetCurrentProvincePath() + @"data.db";
            _GenerateDataHelper.InitDb(dbpath);
            // The database is initialised first, then the helper is flagged and given the active
            // catalog, and only then asked to generate with the wait form for progress.
            _GenerateDataHelper.IsGenerateData = true;

            _GenerateDataHelper.FocusedCatalog = Workspace.ActiveCatalog;
            _GenerateDataHelper.GenerateData(waiter, FocusContentPath, Workspace.Document.Path);
            done = true;
        }
        catch (Exception e)
        {
            // Errors are shown and logged, and done stays false.
            MessageBox.Show(e.Message);
            LogHelper.LogError(e);
        }
    }

    /// <summary>
    /// Disposes the generator task if one is set and aborts the report. It then waits at most 1000
    /// ms for an unfinished FastReportTask and returns even if that task is still running.
    /// </summary>
    private void ClearGenerater()
    {
        if (TaskGenerater != null)
        {
            TaskGenerater.Dispose();
        }
        Report.Abort();
        if (FastReportTask != null && !FastReportTask.IsCompleted)
        {
            FastReportTask.Wait(1000);
        }
    }

    private void OnRefreshEvent()
    {
        //刷新数据
        RefreshReport();
        //刷新右键属性树
        if (bodyTreeView.SelectedNode != null)
        {
            // The selected node's Tag is reapplied so the property tree matches the refreshed
            // report.
            OnSelectedItem(bodyTreeView.SelectedNode.Tag);
        }
        SelectStateChanged(0);
    }

    private void RefreshReport()
    {
        // Prepare builds the pages from the current data; Show displays those prepared pages, so
        // the order matters.
        Report.Prepare();
        Report.Show();
    }
    #endregion

    public override void ShowOptionsForm()
    {
        GlobalOptionService.Instance.ShowGlobalOptions("/FastReport/Interface");
    }
    #region 打印预览和打印
    /// <summary>
    /// 打印预览
    /// </summary>
    public override void PreView()
    {
        // When data was already generated only the report is rebuilt. Otherwise OnGenerateData
        // runs first; it does not set done, so each such preview repeats the calculation prompt.
        if (done)
        {
            RefreshReport();
        }
        else
        {
            OnGenerateData();
            RefreshReport();
        }
    }

    private Task TaskGenerater;
    /// <summary>
    /// 打印
    /// </summary>
    public override void OnPrint()
    {
        // Previewing first ensures the report is prepared before Print sends it.
        PreView();
        if (Report != null)
        {
            Report.Print();
        }
    }
    #endregion

    public void OnPrintByServer()
    {
        PreView();
    }
    #region 输出到Excel文件
    /// <summary>
    /// 输出到Excel2007
    /// </summary>
    public override void ExportToExcel()
    {
        try
        {
            PreView();
            if (Report != null)
            {
                // The mode flag decides the format ExcelBinder writes. The suggested name is the
                // focused element's Name, or a fixed default when nothing is focused.
                bool is2007 = ReportViewHelper.IsExcel2007Mode;
                if (FocusedBodyItemTreeNode != null)
                {
                    saveFileDialog1.FileName = ((Model.Element)FocusedBodyItemTreeNode.Tag).Name;
                }
                else
                {
                    saveFileDialog1.FileName = "工程表格";
                }
                saveFileDialog1.DefaultExt = "xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = saveFileDialog1.FileName;
                    // The binder receives the prepared pages; any exception here, including from
                    // PreView or the dialog, is swallowed without a message.
                    var binder = new ExcelBinder(Report.Pages, filename, is2007, true);
                    bool result = binder.Save(filename);
                }
            }
        }
        catch (Exception)
        {

        }
       
    }

    /// <summary>
    /// 输出到Excel2003
    /// </summary>
    public override void ExportToXls()
    {
        try
        {
            PreView();
            if (Report != null)
            {
                if (FocusedBodyItemTreeNode != null)
                {
                    saveFileDialog1.FileName = ((Model.Element)FocusedBodyItemTreeNode.Tag).Name;
                }
                else
                {
                    saveFileDialog1.FileName = "工程表格";
                }
                saveFileDialog1.DefaultExt = "xls";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = saveFileDialog1.FileName;
                    // False is passed for the format flag whatever IsExcel2007Mode is, so this
                    // path always writes the 2003 format.
                    var binder = new ExcelBinder(Report.Pages, filename, false, true);
                    bool result = binder.Save(filename);
                }
            }
        }
        catch (Exception)
        {

        }
    }
    #endregion

    /// <summary>
    /// 报表设计
    /// </summary>
    public override void ReportDesign()
    {
        if (!Workspace.ActiveCatalog.IsReadOnly)
        {
            // The confirmation is asked only when the active catalog is not read-only.
            bool result = SysUtils.CxMsgOK("检测到属性、报表相关设计修改，是否同步更新到工程内部存储?\n需要明确说明的是，同步更新将会覆盖设计师内的所有报表（如果有）设计。\n因此，如果您刚刚在设计师内编辑过报表，请不要进行同步更新，否则将会丢失设计信息。", "操作提示");
        }
        if (ReportViewHelper.IsExcel2007Mode)
        {
            // In Excel 2007 mode the export effect is cleared before the designer opens.
            ReportViewHelper.ExportEffect = null;
        }
        // IsDesigningAtRunTime is a static property, so it applies to every report, not only this
        // one.
        FastReport.Report.IsDesigningAtRunTime = true;
        Report.Design();
    }

    
    /// <summary>
    /// 接收要打印的ID
    /// </summary>
    /// <param name="exportIDs"></param>
    public override void RecieveMsg(string exportIDs, FastReport.Report report, string rpmc)
    {

    }

  

    /// <summary>
    /// 打印PDF
    /// </summary>
    public override void PrintToPdf()
    {
    }

    /// <summary>
    /// 打印当前Word为PDF
    /// </summary>
    public override void PrintWordToPdf()
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        // FocusedBodyItemTreeNode must be set here; its element Name becomes the suggested file
        // name.
        saveFileDialog.FileName = ((Model.Element)FocusedBodyItemTreeNode.Tag).Name;
        saveFileDialog.DefaultExt = "pdf";
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            // OnHomepage runs on a background task that is not awaited, so it proceeds alongside
            // the export below.
            Task.Factory.StartNew(() => OnHomepage());
            
            System.GC.Collect();
            PDFExport export = new PDFExport();

            // No progress window, no opening of the result, and fonts are embedded; the completion
            // message appears only after Export returns.
            export.ShowProgress = false;
            export.Open = false;
            export.EmbeddingFonts = true;
            Report.Export(export, saveFileDialog.FileName);
            MessageBox.Show("转换完成！");

        }
    }

    /// <summary>
    /// 打印所有报表为PDF
    /// </summary>
    public override void PrintAllWordToPdf()
    {
        FolderBrowserDialog fol = new FolderBrowserDialog();
        // The dialog starts in the last export folder, and the chosen folder is saved back for
        // next time.
        fol.SelectedPath = PrintAppSetting.ExportFilePath;
        if (fol.ShowDialog() == DialogResult.OK)
        {
            PrintAppSetting.ExportFilePath = fol.SelectedPath;
            foreach (TreeNode item in bodyTreeView.Nodes)
            {
                // The node whose text equals the active catalog's Text is skipped.
                if (item.Text != Workspace.ActiveCatalog.Text)
                {
                    bodyTreeView.SelectedNode = item;
                    string fileName = Guid.NewGuid().ToString();
                    GlobalServiceProvider.GetService<ITreeSelectService>().SelectedNode = item;
                    item.BackColor = Color.White;
                    item.ForeColor = Color.Black;
                    // Tasks are not awaited, so the loop selects the next node while earlier
                    // exports may still run; each iteration captures its own item and GUID.
                    Task.Factory.StartNew(() => OnPrintThisWord(fileName, UserInfo.CurrentProject.工程名称 + "_" + item.Text));
                }

            }
        }
    }

    /// <summary>
    /// 打印所有报表为Excel 2003
    /// </summary>
    public override void PrintAllWordToExcel2003()
    {
        try
        {
            // Data is generated only when no report exists yet, and Report is checked again
            // afterwards.
            if (Report == null)
            {
                OnGenerateData();
            }

            if (Report != null)
            {
                FolderBrowserDialog fol = new FolderBrowserDialog();
                fol.SelectedPath = PrintAppSetting.ExportFilePath;
                if (fol.ShowDialog() == DialogResult.OK)
                {
                    PrintAppSetting.ExportFilePath = fol.SelectedPath;


                    // Unlike the PDF batch, every top-level node is exported, including one
                    // matching the catalog text.
                    foreach (TreeNode item in bodyTreeView.Nodes)
                    {

                        bodyTreeView.SelectedNode = item;
                        GlobalServiceProvider.GetService<ITreeSelectService>().SelectedNode = item;
                        item.BackColor = Color.White;
                        item.ForeColor = Color.Black;
                        string fileName = Guid.NewGuid().ToString();
                        Task.Factory.StartNew(() => OnPrintThisWord(fileName, UserInfo.CurrentProject.工程名称 + "_" + item.Text));
                    }
                }
            }
        }
        catch (Exception)
        {


        }
        
    }

    /// <summary>
    /// 打印所有报表为Excel 2007
    /// </summary>
    public override void PrintAllWordToExcel2007()
    {
        try
        {
            if (Report == null)
            {
                OnGenerateData();
            }

            if (Report != null)
            {
                FolderBrowserDialog fol = new FolderBrowserDialog();
                fol.SelectedPath = PrintAppSetting.ExportFilePath;
                if (fol.ShowDialog() == DialogResult.OK)
                {
                    PrintAppSetting.ExportFilePath = fol.SelectedPath;


                    // The loop body matches the Excel 2003 batch; no format value is passed to
                    // OnPrintThisWord here.
                    foreach (TreeNode item in bodyTreeView.Nodes)
                    {
                        bodyTreeView.SelectedNode = item;
                        string fileName = Guid.NewGuid().ToString();
                        GlobalServiceProvider.GetService<ITreeSelectService>().SelectedNode = item;
                        item.BackColor = Color.White;
                        item.ForeColor = Color.Black;
                        Task.Factory.StartNew(() => OnPrintThisWord(fileName, UserInfo.CurrentProject.工程名称 + "_" + item.Text));
                    }
                }
            }
        }
        catch (Exception)
        {


        }
    }


    /// <summary>
    /// 修改打印模板名称
    /// </summary>
    public override void ChangePrintTemplateName()
    {
        // The dialog is built from the print setup's XmFgf value.
        PrintSet pset = new PrintSet(_GenerateDataHelper.PrintSetup.XmFgf);
        if (pset.ShowDialog() == DialogResult.OK)
        {
            // Nothing changes unless the current print-set file exists. The setting is emptied,
            // the file deleted, the new template name stored from the dialog, and the print
            // settings unloaded, in that order.
            if (File.Exists(RaldaZa.QD2013.QDCommon.AppSetting.PrintSetFileName))
            {
                string name = RaldaZa.QD2013.QDCommon.AppSetting.PrintSetFileName;
                RaldaZa.QD2013.QDCommon.AppSetting.PrintSetFileName = "";

                File.Delete(name);
                RaldaZa.QD2013.QDCommon.AppSetting.PrintSetFileName = pset.GetPrintTemplate();
                RaldaZa.QD2013.QDCommon.PrintAppSetting.UnLoadSetting();
                

            }
        }
    }
}
}
