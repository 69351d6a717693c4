/*
 * Lets the user tick report items in a tree and exports each checked group to one merged .xls
 * workbook in a chosen folder. The constructor builds the tree in code and fills it. The project
 * document becomes a root holding a filtered set of report items, then each Dwgc catalog becomes a
 * root holding every report item. The button clears the cache folder, asks for a target folder and
 * starts two tasks: one shows a modal wait form on the UI thread, the other calls ReportSetModel
 * for each checked root. ReportSetModel chains report pages into one printing system, exports them
 * to a cache file, then adjusts the sheets through NPOI.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report.GenerateNewData;
using DevExpress.XtraReports.UI;
using RaldaZa.UIControl;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Threading;
using System.Drawing;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Utils;
using RaldaZa.QD2013.Report.GenerateData;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.Report.Xb_Report.Forms
{
    public class BulkFrm : Form
    {
        #region 变量

        /// <summary>
        /// Supplies the project document. Its Document is cast to GcCatalog and becomes the first
        /// root of the tree.
        /// </summary>
        private IDocumentWorkspace _workspace;

        /// <summary>
        /// Its ChangeCurGcCatalog is called with each checked root's catalog just before that
        /// root's reports are built.
        /// </summary>
        private readonly GenerateReportDataHelper _generateReportDataHelper;

        /// <summary>
        /// Report items on offer. The project root lists only those whose names GetCheckeds
        /// returns, while every unit project root lists all of them. Null leaves every root without
        /// children.
        /// </summary>
        private readonly List<ReportItem> _reportItems;

        /// <summary>
        /// Shared print options. OneHead selects layout-view documents, one sheet per report and
        /// freeze panes. Otherwise reports are built as paged documents with row breaks, one sheet
        /// per page. BeginPageNum, IsBeginPage and SubScript control page numbering and the footer.
        /// </summary>
        private readonly PrintSetup _printSetup;

        /// <summary>
        /// Folder the report layout files are read from; each item's Path is combined with it.
        /// </summary>
        private readonly string _curReportGroupPath;

        /// <summary>
        /// Wraps the ReportData passed to the constructor and is bound to every loaded report,
        /// including the 合计 report.
        /// </summary>
        private BindingSource _bindingSource;

        /// <summary>
        /// Created anew on each button press. Its SelectedPath is read later from the background
        /// tasks to place the output and to open the folder.
        /// </summary>
        private FolderBrowserDialog fbdMain;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Roots are catalogs and children are ReportItem objects. Cell text comes from the
        /// OnGetNodeValue callback rather than from bound fields.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlMain;

        /// <summary>
        /// Check-box column with the field name Checked, which the value callbacks map to the
        /// node's own check state.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcColumn2;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;

        /// <summary>
        /// Text column with the field name Name, filled by tlMain_OnGetNodeValue.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcColumn1;

        private System.Windows.Forms.Button btnOk;

        #endregion

        #region 构造函数

        /// <summary>
        /// reportData is not kept in a field of its own; it only becomes the binding source's data
        /// source.
        /// </summary>
        public BulkFrm(
            IDocumentWorkspace workspace,
            GenerateReportDataHelper generateReportDataHelper,
            List<ReportItem> reportItems,
            PrintSetup printSetup, string curReportGroupPath, ReportData reportData)
        {
            this._workspace = workspace;
            this._generateReportDataHelper = generateReportDataHelper;
            this._reportItems = reportItems;
            this._printSetup = printSetup;
            this._curReportGroupPath = curReportGroupPath;
            this._bindingSource = new BindingSource();
            this._bindingSource.DataSource = reportData;

            #region 初始化树形列属性

            // Must run before the callback assignments below, because it creates tlMain and sets
            // both callbacks to null.
            this.InitMainTreeList();
            #endregion

            #region 绑定事件
            this.tlMain.OnGetNodeValue = this.tlMain_OnGetNodeValue;
            this.tlMain.OnSetNodeValue = this.tlMain_OnSetNodeValue;

            #endregion

            // Fills the tree last, once the control and its callbacks exist.
            this.ReadGcCataLog();
        }

        #endregion

        #region 方法

        #region 读取工程目录

        /// <summary>
        /// 读取工程目录
        /// </summary>
        private void ReadGcCataLog()
        {
            //添加主node
            TreeListNode node = (TreeListNode)tlMain.AppendObject(null, _workspace.Document);

            // The project root gets only report items whose Name is in the fixed list from
            // GetCheckeds; all other items are skipped for this root.
            if (_reportItems != null)
            {
                _reportItems.ForEach(r =>
                {
                    // The Count check means an empty name list would hide every item rather than
                    // show them all.
                    if (this.GetCheckeds().Count <= 0 || !this.GetCheckeds().Contains(r.Name))
                    {
                        return;
                    }
                    tlMain.AppendObject(node, r);
                });
            }

            // The cast expects the workspace document to be a GcCatalog; a document of another
            // type throws InvalidCastException here.
            GcCatalog gcCatalog = (GcCatalog)_workspace.Document;
            //单位工程
            gcCatalog.ForEachCatalogs<Dwgc>(dwgc =>
               {
                   // Each unit project becomes a separate root, not a child of the project node,
                   // and gets every report item without the name filter.
                   TreeListNode dwgcNode = (TreeListNode)tlMain.AppendObject(null, dwgc);
                   if (_reportItems != null)
                   {
                       _reportItems.ForEach(r =>
                       {
                           tlMain.AppendObject(dwgcNode, r);
                       });
                   }
               }, true, true);

            this.tlMain.ExpandAll();
        }
        #endregion

        #region 设置treelist单元格自定义显示

        /// <summary>
        /// 设置treelist单元格自定义显示
        /// </summary>
        private void tlMain_OnGetNodeValue(object a, GetNodeValueEventArgs b)
        {
            // Nodes without a tag, and calls without a column, are left untouched.
            if (b.Node == null || b.Node.Tag == null || b.Column == null)
            {
                return;
            }
            TreeListColumn column = b.Column as TreeListColumn;
            // Element is tested first, so a tag that is both an Element and a ReportItem takes the
            // Element branch.
            Element element = b.NodeTagAs<Element>();
            ReportItem reportItem = b.NodeTagAs<ReportItem>();
            if (element != null)
            {
                // For Element tags the name is filled only when the tag is also a GcCatalog; other
                // elements leave Val as it was.
                if (column.FieldName == "Name")
                {
                    GcCatalog document = b.NodeTagAs<GcCatalog>();
                    if (document != null)
                    {
                        b.Val = document.Name;
                    }
                }
            }
            else if (reportItem != null)
            {
                if (column.FieldName == "Name")
                {
                    b.Val = reportItem.Name;
                }
            }
            else if (column.FieldName == "Checked")
            {
                // This Checked branch is reached only when the tag is neither an Element nor a
                // ReportItem.
                b.Val = b.Node.Checked;
            }
        }
        #endregion

        #region 适配CHECK状态

        /// <summary>
        /// 适配CHECK的状态
        /// </summary>
        private void tlMain_OnSetNodeValue(object a, SetNodeValueEventArgs b)
        {
            // Writes from the check-box editor go straight to the node's Checked state; writes to
            // any other column are ignored.
            if (b.Node == null || b.Column == null) return;
            var name = b.Column.FieldName;
            if (name == "Checked")
            {
                // Unboxing expects Val to be a bool; a null Val would throw here.
                b.Node.Checked = (bool)b.Val;
            }
        }

        #endregion

        #region 设置CHECK状态按钮事件

        /// <summary>
        /// nodecheck状态改变时进行父子联动处理
        /// </summary>
        private void tlMain_AfterCheckNode(object a, DevExpress.XtraTreeList.NodeEventArgs b)
        {
            // A node with children pushes its own state down to its direct children only. A leaf
            // instead recomputes its parent from all of its siblings.
            var node = b.Node;
            // state records that some sibling is unchecked, and state2 records that some sibling
            // is checked.
            bool state = false;
            bool state2 = false;
            if (node.HasChildren)
            {
                foreach (cxTreeListNode cn in node.Nodes)
                {
                    cn.Checked = node.Checked;
                }
            }
            else if (node.ParentNode != null)
            {
                foreach (cxTreeListNode cn in node.ParentNode.Nodes)
                {
                    if (cn.Checked)
                    {
                        state2 = true;
                    }
                    else
                    {
                        state = true;
                    }
                }
                // The parent is checked only when no sibling is unchecked. Example: with three
                // siblings and two of them checked, state and state2 are both true, so the parent
                // is first unchecked and then set to Indeterminate below.
                node.ParentNode.Checked = !state;
                if (state && state2)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                }
            }
        }

        #endregion

        #region 生成报表

        /// <summary>
        /// 生成报表
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Counter for cache file names: the first exported root uses 0x, the next 1x. It
            // changes only inside the export task.
            int index = 0;
            this.DialogResult = DialogResult.OK;
            this.fbdMain = new FolderBrowserDialog();
            this.fbdMain.Description = "请选择报表保存的文件夹";
            // The cache folder is emptied and recreated on every press, before the folder dialog,
            // so it is cleared even if the user cancels.
            if (Directory.Exists(ReportConfigHelper.GetCurrentXlsReportCachePath()))
            {
                Directory.Delete(ReportConfigHelper.GetCurrentXlsReportCachePath(), true);
            }
            Directory.CreateDirectory(ReportConfigHelper.GetCurrentXlsReportCachePath());

            if (this.fbdMain.ShowDialog() == DialogResult.OK)
            {
                // Created on the calling thread, but shown and closed only through Invoke on the
                // form's thread.
                XbWaitPlusForm waitFrm = new XbWaitPlusForm("正在生成报表...", "", (Control)null);
                waitFrm.PromptInfo = "请不要进行其他操作";
                // Set by the Shown event. The export task waits on it so that Close cannot run
                // before ShowDialog; otherwise the dialog would open afterwards with nothing left
                // to close it.
                ManualResetEvent shownEvent = new ManualResetEvent(false);
                waitFrm.Shown += (s, ev) => shownEvent.Set();

                // Invoke blocks this task until the modal wait form closes. The same delegate then
                // asks whether to open the output folder.
                Task.Factory.StartNew(() =>
                {
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        waitFrm.ShowDialog();
                        // This question is asked once the progress window has closed after the export.
                        if (SysUtils.CxMsgYes("是否打开报表保存的文件夹？", "alnelor", MessageBoxDefaultButton.Button1))
                        {
                            Process.Start(this.fbdMain.SelectedPath);
                        }
                    }));
                });
                // Roots are exported one after another in tree order. A root whose CheckState is
                // Indeterminate still counts as checked.
                Task.Factory.StartNew(() =>
                {
                    foreach (cxTreeListNode nn in tlMain.Nodes)
                    {
                        if (nn.CheckState == CheckState.Unchecked)
                        {
                            continue;
                        }
                        // The root's data, read as a GcCatalog, goes both to the helper and to
                        // ReportSetModel, which names the output folder and file after it.
                        GcCatalog gcCatalog = nn.DataAs<GcCatalog>();
                        var rList = this.GetListReportItem(nn);
                        _generateReportDataHelper.ChangeCurGcCatalog(gcCatalog, true);
                        string add = index + "x";

                        // Cache file path, for example the cache folder plus 0x for the first
                        // root. ReportSetModel exports there before writing the final copy.
                        string reportPath = Path.Combine(ReportConfigHelper.GetCurrentXlsReportCachePath(), add);
                        this.ReportSetModel(rList, gcCatalog, reportPath, waitFrm);
                        index = index + 1;
                    }
                    shownEvent.WaitOne();
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        waitFrm.Close();
                    }));
                });
            }
        }

        /// <summary>
        /// 按checkbox状态获取子项
        /// </summary>
        /// <param name="cxTreeListNode"></param>
        /// <returns></returns>
        private List<ReportItem> GetListReportItem(cxTreeListNode cxTreeListNode)
        {
            // A null node yields an empty list. Otherwise the list holds the checked direct
            // children that carry a ReportItem, in tree order.
            List<ReportItem> list = new List<ReportItem>();
            if (cxTreeListNode == null) return list;
            foreach (cxTreeListNode c in cxTreeListNode.Nodes)
            {
                if (c.Checked && c.DataAs<ReportItem>() != null)
                {
                    list.Add(c.DataAs<ReportItem>());
                }
            }
            return list;
        }

        /// <summary>
        /// Builds one workbook for a single catalog. Every item whose layout file exists is loaded
        /// and given footers. The 合计 item is held back and appended last, and the rest are chained
        /// into the first loaded report's printing system. That combined system is exported to
        /// xlsReportPath, reopened with NPOI to set sheet names, margins, row breaks, page numbers
        /// and freeze panes, then written as the catalog's 汇总表 file. Any exception is logged and
        /// shown, so a failing catalog does not stop the caller's loop.
        /// </summary>
        private void ReportSetModel(List<ReportItem> ritem, GcCatalog selectedGcCatalog, string xlsReportPath, XbWaitPlusForm waitFrm)
        {
            try
            {
                // ExcelRowBreakUnit is read per sheet name further down, so its entries are
                // cleared before this catalog's reports are built.
                ExcelRowBreakUnit.Clear();
                // sheets collects one name per report in OneHead mode, and sheets2 collects one
                // name per page otherwise. Only one of the two is filled in a given run.
                List<string> sheets = new List<string>();
                List<string> sheets2 = new List<string>();
                List<XtraReport> xtraReports = new List<XtraReport>();
                // Maps item names to items for the freeze-pane lookup by sheet name. Add throws on
                // a duplicate name, which ends in the catch below.
                Dictionary<string, ReportItem> dic = new Dictionary<string, ReportItem>();
                XtraReport xtraReport = null;
                XtraReport sumxtrareport = null;
                // Running page number. Each report's Index is set to it, then it advances by that
                // report's page count.
                int startpageindex = _printSetup.BeginPageNum.ToInt();
                string xlsReportPath2 = _curReportGroupPath;

                var printSetup = _printSetup;
                var aa = new List<ReportItem>();
                foreach (var item in ritem)
                {
                    aa.Add(item);
                }
                foreach (var k in aa)
                {
                    // Pause blocks this task on a new event handed to the wait form through Manu;
                    // the loop resumes only once that event is set.
                    if (waitFrm.Pause)
                    {
                        ManualResetEvent manu = new ManualResetEvent(false);
                        waitFrm.Manu = manu;
                        manu.WaitOne();
                    }
                    // Stop ends the loop. The export block below also checks Stop, so reports
                    // built so far are not exported.
                    if (waitFrm.Stop) break;
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        waitFrm.SetDescription("正在下载" + k.Name);
                    }));
                    // Items whose layout file is missing are skipped without any message.
                    string reportPath = System.IO.Path.Combine(xlsReportPath2, k.Path);

                    if (System.IO.File.Exists(reportPath))
                    {
                        XtraReport xReport;
                        xReport = XtraReportExtend.FromFile(reportPath, true);

                        xReport.Padding = new PaddingInfo(3, 3, 0, 0);
                        // isBulk is true here, so CreateSubScript adds no page-number control;
                        // only the SubScript footer can be added.
                        this.CreateSubScript(xReport, true, printSetup);
                        dic.Add(k.Name, k);

                        // The 合计 report is set aside so it always lands after all other reports,
                        // whatever its position in the list.
                        if (k.Name == "合计")
                        {
                            sumxtrareport = xReport;
                            continue;
                        }

                        xtraReports.Add(xReport);
                        XtraReportExtend.ReportBindingSource(xReport, _bindingSource);

                        #region 设置打印参数

                        if (printSetup.OneHead)
                        {
                            // OneHead zeroes the top and bottom margins and turns off default
                            // margins, leaving only the report's own left and right margins.
                            xReport.Margins = new Margins(xReport.Margins.Left, xReport.Margins.Right, 0, 0);
                        }
                        xReport.DefaultPrinterSettingsUsing.UseMargins = !printSetup.OneHead;
                        xReport.DefaultPrinterSettingsUsing.UsePaperKind = true;

                        if (printSetup.OneHead)
                        {
                            xReport.CreateLayoutViewDocument();
                            sheets.Add(k.Name);
                        }
                        else
                        {
                            // Paged mode creates the full document to learn its page count.
                            // Example: a start of 1 and a 3-page report A give A.Index 1 and sheet
                            // names A1, A2, A3, and the next report starts at 4. A 1-page report
                            // keeps its plain name.
                            xReport.CreateDocument();
                            k.Index = startpageindex;
                            startpageindex += xReport.Pages.Count;
                            for (int i = 0; i < xReport.Pages.Count; i++)
                            {
                                sheets2.Add((i == 0 && xReport.Pages.Count == 1) ? k.Name : k.Name + (i + 1));
                            }
                        }
                        xReport.PrintingSystem.ExportOptions.Xlsx.SheetName = k.Name;
                        #endregion

                        // The first loaded report other than 合计 becomes the master, and later
                        // reports add their documents and pages to it. The 合计 report never reaches
                        // this point because of the continue above.
                        if (xtraReport != null && k.Name != "合计")
                        {
                            (xtraReport.PrintingSystem as XbPrintingSystem).Documents.Add(xReport.PrintingSystem.Document);
                            xtraReport.Pages.AddRange(xReport.Pages);
                        }
                        else
                        {
                            xtraReport = xReport;
                        }
                    }
                }

                // Nothing is exported when no layout file was found or when the user stopped the
                // run.
                if (xtraReport != null && !waitFrm.Stop)
                {
                    if (sumxtrareport != null)
                    {
                        xtraReports.Add(sumxtrareport);
                        XtraReportExtend.ReportBindingSource(sumxtrareport, this._bindingSource);

                        #region 设置打印参数

                        if (printSetup.OneHead)
                        {
                            sumxtrareport.Margins = new Margins(sumxtrareport.Margins.Left, sumxtrareport.Margins.Right, 0, 0);
                        }
                        sumxtrareport.DefaultPrinterSettingsUsing.UseMargins = !printSetup.OneHead;
                        sumxtrareport.DefaultPrinterSettingsUsing.UsePaperKind = true;

                        if (printSetup.OneHead)
                        {
                            sumxtrareport.CreateLayoutViewDocument();
                            sheets.Add("合计");
                        }
                        else
                        {
                            sumxtrareport.CreateDocument();
                            // Unlike the other reports, the 合计 report adds exactly one name here,
                            // whatever its page count.
                            sheets2.Add("合计(0)");
                        }
                        sumxtrareport.PrintingSystem.ExportOptions.Xlsx.SheetName = "合计";

                        #endregion

                        (xtraReport.PrintingSystem as XbPrintingSystem).Documents.Add(sumxtrareport.PrintingSystem.Document);
                        xtraReport.Pages.AddRange(sumxtrareport.Pages);
                    }
                    (xtraReport.PrintingSystem as XbPrintingSystem).IsUseOnePageOneHeaderModel = !printSetup.OneHead;
                    xtraReport.PrintingSystem.ExportOptions.Xlsx.TextExportMode = TextExportMode.Text;
                    xtraReport.PrintingSystem.ExportOptions.Xlsx.ShowGridLines = true;
                    xtraReport.PrintingSystem.ExportOptions.Xlsx.FitToPrintedPageWidth = true;
                    // Page-by-page export into a single file puts each page on its own sheet,
                    // which matches the one-name-per-page list in paged mode.
                    xtraReport.PrintingSystem.ExportOptions.Xls.ExportMode = XlsExportMode.SingleFilePageByPage;
                    xtraReport.PrintingSystem.ExportToXls(xlsReportPath, xtraReport.PrintingSystem.ExportOptions.Xls);
                    IWorkbook wk = WorkbookFactory.Create(xlsReportPath);  //得到excel xls版的工作簿对象
                    // k sums the row breaks of the earlier sheets other than 合计, and offsets each
                    // sheet's starting page number.
                    int k = 0;
                    for (int i = 0; i < wk.NumberOfSheets; i++)
                    {
                        // Sheets beyond the collected names keep the names the export gave them.
                        if (i < sheets.Count)
                        {
                            //设置第i张表名为sheets[i]这个名字
                            wk.SetSheetName(i, sheets[i]);
                        }
                        if (i < sheets2.Count)
                        {
                            wk.SetSheetName(i, sheets2[i]);
                        }
                        ISheet sheet = wk.GetSheetAt(i);
                        if (!printSetup.OneHead)
                        {
                            sheet.SetMargin(MarginType.BottomMargin, 0);//打印页边距下边距
                            sheet.SetMargin(MarginType.RightMargin, 0);//打印页边距右边距

                            // Stored row numbers are passed minus one; for example, a stored 30 is
                            // passed to SetRowBreak as 29.
                            var rowbreak = ExcelRowBreakUnit.GetRowBreak(sheet.SheetName);
                            foreach (var item in rowbreak)
                            {
                                sheet.SetRowBreak(item - 1);
                            }
                            if (printSetup.IsBeginPage)
                            {
                                sheet.PrintSetup.UsePage = true;//使用页码
                                // Example: BeginPageNum 1 and a first sheet with 2 row breaks make
                                // the second sheet start at page 3. Convert.ToInt16 throws for
                                // values above 32767, which ends in the catch.
                                sheet.PrintSetup.PageStart = Convert.ToInt16(printSetup.BeginPageNum.ToInt() + k);
                                // The footer embeds the page field, so the printed number runs
                                // inside the text.
                                sheet.Footer.Center = string.Format("第{0}页", NPOI.HSSF.UserModel.HeaderFooter.Page);
                            }
                            if (sheet.SheetName != "合计")
                            {
                                k += rowbreak.Count;
                            }
                        }
                        else
                        {
                            sheet.SetMargin(MarginType.TopMargin, 1);//打印页边距上边距
                            sheet.SetMargin(MarginType.BottomMargin, 1);//打印页边距下边距
                            // Freeze settings come from the ReportItem whose name equals the sheet
                            // name. This branch runs only in OneHead mode, where the sheets carry
                            // plain item names.
                            if (dic.ContainsKey(sheet.SheetName) && dic[sheet.SheetName].HaveFreeze)
                            {
                                int lList = dic[sheet.SheetName].FreezeColNum;
                                int uList = dic[sheet.SheetName].FreezeRowNum;
                                // Example: FreezeColNum 2 and FreezeRowNum 3 freeze two columns
                                // and three rows, and RepeatingRows gets rows 0 to 2 and columns 0
                                // to 1. A count of zero still yields index 0.
                                sheet.CreateFreezePane(lList, uList, 1, 1);
                                sheet.RepeatingRows = new CellRangeAddress(0, uList > 0 ? uList - 1 : 0, 0, lList > 0 ? lList - 1 : 0);
                            }
                        }

                        // Cell styles belong to the workbook, so this resets the format index of
                        // every style to 0 for all sheets, not only this one.
                        if (sheet.SheetName == "住宅投资（含户均投资）")
                        {
                            short i2 = 0;
                            for (short index = 0; index < wk.NumCellStyles; index++)
                            {
                                wk.GetCellStyleAt(index).DataFormat = i2;
                            }
                        }
                    }
                    //将excel文档写入文件中
                    string xlsreportpath2 = this.fbdMain.SelectedPath + @"\" + selectedGcCatalog.Name;
                    // Output goes to a subfolder named after the catalog, created on demand.
                    // FileMode.Create overwrites an existing file of the same name.
                    if (!Directory.Exists(xlsreportpath2))
                    {
                        Directory.CreateDirectory(xlsreportpath2);
                    }
                    using (FileStream file = new FileStream(xlsreportpath2 + @"\" + selectedGcCatalog.Name + "(汇总表).xls", FileMode.Create, FileAccess.Write))
                    {
                        wk.Write(file);
                    }
                    // In paged mode the written file is passed to MergeExcels as both the only
                    // source and the target.
                    if (!printSetup.OneHead)
                    {
                        NpoiDateUtil.MergeExcels(new[] { xlsreportpath2 + @"\" + selectedGcCatalog.Name + "(汇总表).xls" },
                            xlsreportpath2 + @"\" + selectedGcCatalog.Name + "(汇总表).xls");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged before the error box is shown.
                LogHelper.LogError("合并单位工程报表方法Err:" + ex.Message);
                SysUtils.ShowCxMsg($"生成报表出现错误！", "alnelor");
            }
        }

        /// <summary>
        /// Adds print decorations to a loaded report. It puts a page-number control in the bottom
        /// margin unless isBulk is set, and adds a rich-text footer loaded from the subscript file
        /// when SubScript is on. A null printSetup adds nothing.
        /// </summary>
        private void CreateSubScript(
            XtraReport xReport, bool isBulk = false, PrintSetup printSetup = null)
        {
            if (printSetup == null)
            {
                return;
            }

            Band bottom = (from x in xReport.Bands where x is BottomMarginBand select x).FirstOrDefault();
            if (bottom != null)
            {
                BottomMarginBand bottomMargin = bottom as BottomMarginBand;
                Point location = new Point(0, 0);
                // The page number starts at BeginPageNum and is centred across the full width of
                // the bottom margin.
                if (printSetup.IsBeginPage && !isBulk)
                {
                    XRPageInfo pi = new XRPageInfo();
                    pi.Location = location;
                    pi.Width = bottomMargin.Bounds.Width;
                    pi.TextAlignment = TextAlignment.MiddleCenter;
                    pi.StartPageNumber = printSetup.BeginPageNum.ToInt(1);
                    pi.Format = "第{0}页";
                    bottomMargin.Controls.Add(pi);
                }
            }

            if (printSetup.SubScript)
            {
                Band pagefooter = (from x in xReport.Bands where x is PageFooterBand select x).FirstOrDefault();
                if (pagefooter == null)
                {
                    // Reports without a page footer get a new one, so the subscript always has a
                    // band to sit in.
                    pagefooter = new PageFooterBand();
                    xReport.Bands.Add(pagefooter);
                }
                XRRichText backSub = new XRRichText();
                backSub.Location = new Point(0, 0);
                backSub.Width = pagefooter.Bounds.Width;
                backSub.Height = 50;
                backSub.TextAlignment = TextAlignment.MiddleRight;
                // Without the subscript file the rich text stays empty, but it is still added to
                // the footer.
                if (File.Exists(RaldaZa.QD2013.QDCommon.QdPath.GetReportSubScriptFile()))
                {
                    backSub.LoadFile(RaldaZa.QD2013.QDCommon.QdPath.GetReportSubScriptFile());
                }
                // The RTF is edited through a temporary RichEditControl, disposed after use. Each
                // case-sensitive @PageIndex is replaced with today's date in yyyy-MM-dd form.
                using (RichEditControl richEdit = new RichEditControl())
                {
                    richEdit.RtfText = backSub.Rtf;
                    var searchResults = richEdit.Document.FindAll("@PageIndex", SearchOptions.CaseSensitive);
                    for (int i = 0; i < searchResults.Length; ++i)
                    {
                        DocumentRange replacedResultRange = searchResults[i];
                        // Each hit is checked again for the exact text before it is deleted and
                        // the date is inserted at its start.
                        if (richEdit.Document.GetText(replacedResultRange) == "@PageIndex")
                        {
                            richEdit.Document.Delete(replacedResultRange);
                            richEdit.Document.InsertText(replacedResultRange.Start, DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                    }
                    backSub.Rtf = richEdit.RtfText;
                }
                pagefooter.Controls.Add(backSub);
            }
        }

        #endregion

        #region 初始化代码
        private void InitMainTreeList()
        {
            // Creates every control here, then wraps the property setup in BeginInit/EndInit and
            // SuspendLayout/ResumeLayout so the controls apply it in one pass.
            this.tlMain = new RaldaZa.UIControl.cxTreeList();
            this.tlcColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // tlMain
            // 
            this.tlMain.AllowAutoBestFitRows = false;
            this.tlMain.AllowCustomDrawColumnHeader = false;
            this.tlMain.AllowCustomDrawIndicatorImage = false;
            this.tlMain.AllowCustomDrawIndicatorText = true;
            this.tlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlMain.Appearance.FocusedRow.BackColor = Color.FromArgb(128, 255, 255);
            this.tlMain.Appearance.FocusedRow.ForeColor = SystemColors.WindowText;
            this.tlMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlMain.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlMain.Appearance.HorzLine.BackColor = Color.Silver;
            this.tlMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMain.Appearance.VertLine.BackColor = Color.Silver;
            this.tlMain.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMain.BandPanelRowHeight = 18;
            this.tlMain.CellState = TreeCellState.tcsBrowse;
            this.tlMain.ChangeEditStateOnColHeaderClick = false;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.tlcColumn2, this.tlcColumn1 });
            this.tlMain.Cursor = Cursors.Default;
            this.tlMain.CustomColorDictionary = null;
            this.tlMain.CustomCursorOfColumnButton = false;
            this.tlMain.CustomCursorOfRowIndicator = false;
            this.tlMain.CustomDrawTreeLine = true;
            this.tlMain.CustomNodeIndicator = true;
            this.tlMain.DataSourcePlus = null;
            this.tlMain.DecimalsColumns = null;
            this.tlMain.FixedColCaption = "";
            this.tlMain.FixedLineWidth = 12;
            this.tlMain.FixedNodeCellLine = true;
            this.tlMain.HideButtonWhenEmptyItems = false;
            this.tlMain.IndicatorWidth = 40;
            this.tlMain.KeepAutoControlColumnVisible = false;
            this.tlMain.LayoutName = null;
            this.tlMain.Location = new Point(11, 12);
            this.tlMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.OnCustomDoubleClick = null;
            // Both callbacks start as null; the constructor assigns them after this method
            // returns.
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsCustomization.AllowBandMoving = false;
            this.tlMain.OptionsCustomization.AllowColumnMoving = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.KeepSelectedOnClick = false;
            this.tlMain.OptionsSelection.UseIndicatorForSelection = true;
            this.tlMain.OptionsView.AutoWidth = false;
            // Shows the per-node check box whose state AfterCheckNode, GetListReportItem and the
            // export loop read.
            this.tlMain.OptionsView.ShowCheckBoxes = true;
            this.tlMain.OptionsView.ShowFirstLines = false;
            this.tlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit });
            this.tlMain.RowHeight = 18;
            this.tlMain.Size = new Size(502, 610);
            this.tlMain.TabIndex = 6;
            this.tlMain.TreeLevelWidth = 12;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // Wires the parent/child check syncing.
            this.tlMain.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlMain_AfterCheckNode);
            // 
            // tlcColumn2
            // 
            this.tlcColumn2.Caption = "选择";
            this.tlcColumn2.ColumnEdit = this.repositoryItemCheckEdit;
            this.tlcColumn2.FieldName = "Checked";
            this.tlcColumn2.MinWidth = 40;
            this.tlcColumn2.Name = "tlcColumn2";
            this.tlcColumn2.OptionsColumn.AllowSort = false;
            this.tlcColumn2.Width = 54;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // A null value in the check editor is displayed as unchecked.
            this.repositoryItemCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // tlcColumn1
            // 
            this.tlcColumn1.Caption = "工程/功能列表";
            this.tlcColumn1.FieldName = "Name";
            this.tlcColumn1.Name = "tlcColumn1";
            this.tlcColumn1.Visible = true;
            this.tlcColumn1.VisibleIndex = 0;
            this.tlcColumn1.Width = 455;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(419, 642);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 26);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "生成(&o)";
            this.btnOk.UseVisualStyleBackColor = true;
            // The only trigger for report generation.
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BulkFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 685);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "批量生成报表";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量生成报表";
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 获取需要列出的报表名称
        /// </summary>
        private List<string> GetCheckeds()
        {
            // A fixed set of names; only report items with these names appear under the project
            // root.
            return new List<string>() { "9-2-1", "9-2-2", "9-2-3", "9-2-4", "9-2-5", "9-2-6", "9-2-7" };
        }
        #endregion

        #region 资源管理

        /// <summary>
        /// Disposes the components container when present, then lets the base form dispose its
        /// controls, including tlMain and btnOk added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
