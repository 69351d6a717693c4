/*
 * Keeps shared static state for FastReport reports (a database path, an Excel mode flag and a
 * cache of loaded tables) and moves data between the database helper, the report and export files.
 * RegisterData loads tables through ReportDatasetHelper.PrepareData or reuses cached ones, then
 * registers them with the report; ClearTablesDic drops the cache. GetData and GetData2 load tables
 * without caching, and ClearData and ClearData2 empty what they return. DatasourcePath must be set
 * before loading, because it is passed to the loader and forms part of the cache key. ExportToXls
 * and ExportToPdf write an already prepared report to a file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Streaming;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Security.Policy;
using RaldaZa.QD2013.QDCommon.DatabaseSqlite;
using static RaldaZa.QD2013.QDCommon.AppSetting;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public class ReportViewHelper
    {
        /// <summary>
        /// 数据库文件路径
        /// </summary>
        private static string _datasourcePath = null;
        public static string DatasourcePath
        {
            get { return _datasourcePath; }
            set { _datasourcePath = value; }
        }

        /// <summary>
        /// 只导出2007版，否则对于SHEET超过255张报表，导出时报错
        /// </summary>
        private static bool _isExcel2007Mode = true;
        /// <summary>
        /// 是否只导出2007版，否则对于SHEET超过255张报表，导出时报错
        /// </summary>
        public static bool IsExcel2007Mode
        {
            get { return _isExcel2007Mode; }
            set { _isExcel2007Mode = value; }
        }


        /// <summary>
        /// Outer key is the path and views joined by a bar, such as "a.db|v1" for path "a.db" and
        /// views "v1"; the inner key is the table name. Every caller in the process shares this
        /// cache.
        /// </summary>
        private static Dictionary<string, Dictionary<string, DataTable>> _dicTables;
        public static void ClearTablesDic()
        {
            // Only the dictionary is emptied and dropped, not the DataTables in it; the next
            // RegisterData call creates a new cache and reloads.
            Dictionary<string, Dictionary<string, DataTable>> tables = ReportViewHelper._dicTables;
            if (tables == null)
            {
                return;
            }
            tables.Clear();
            ReportViewHelper._dicTables = null;
        }


        /// <summary>
        /// 打开报表之前为FastReport报表设置数据源
        /// </summary>
        /// <param name="report"></param>
        /// <param name="views"></param>
        public static void RegisterData(FastReport.Report report, string views, CancellationToken? token = null)
        {
            if (report == null)
            {
                throw new ArgumentNullException("参数report不能为NULL");
            }

            try
            {
                // The cache is created on first use, including after ClearTablesDic has set it to
                // null.
                if (ReportViewHelper._dicTables == null)
                {
                    ReportViewHelper._dicTables = new Dictionary<string, Dictionary<string, DataTable>>();
                }

                Dictionary<string, DataTable> tables = null;
                // The cache is keyed by DatasourcePath and views together, so a report asking for
                // other views of the same path gets tables loaded for its own views.
                string key = ReportViewHelper.DatasourcePath + "|" + views;
                if (ReportViewHelper._dicTables.ContainsKey(key))
                {
                    tables = ReportViewHelper._dicTables[key];
                }
                else
                {
                    // On a miss, only a non-null result is stored, so a load that returns null is
                    // tried again on the next call with the same key.
                    tables = ReportDatasetHelper.PrepareData(ReportViewHelper.DatasourcePath, views);
                    if (tables != null)
                    {
                        ReportViewHelper._dicTables.Add(key, tables);
                    }
                }

                // When cancellation is requested the loop stops, and the remaining tables are not
                // registered with this report, though the cache still holds all of them.
                foreach (KeyValuePair<string, DataTable> kvp in tables)
                {
                    if (token != null && token.Value.IsCancellationRequested)
                    {
                        break;
                    }

                    // With the IsDebug setting on, every loaded table is registered; otherwise
                    // only tables whose names the report dictionary already has a data component
                    // for.
                    if (ConfigRw.ValueAs<bool>("IsDebug") || report.Dictionary.FindDataComponent(kvp.Key) != null)
                    {
                        if (kvp.Value != null && !string.IsNullOrEmpty(kvp.Key))
                        {
                            // A failure for one table is logged and skipped, so the other tables
                            // are still registered.
                            try
                            {
                                report.RegisterData(kvp.Value, kvp.Key);
                            }
                            catch (Exception excep)
                            {
                                Console.WriteLine(excep);
                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Errors from loading or the cache are logged and then rethrown with their
                // original stack.
                Console.WriteLine(excep);
                throw;
            }
        }

        /// <summary>
        /// 获取报表的数据源
        /// </summary>
        public static Dictionary<string, DataTable> GetData()
        {
            try
            {
                // The empty views string is passed to the loader, and the result is not cached, so
                // the caller owns it and can release it with ClearData.
                return ReportDatasetHelper.PrepareData(ReportViewHelper.DatasourcePath, "");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 获取报表的数据源
        /// </summary>
        public static List<DataTable> GetData2()
        {
            try
            {
                // The list is not cached; pair it with ClearData2 to release it.
                return ReportDatasetHelper.PrepareData2(ReportViewHelper.DatasourcePath);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 清空即将关闭的报表的数据源
        /// </summary>
        public static void ClearData(Dictionary<string, DataTable> tables)
        {
            if (tables == null)
            {
                return;
            }

            // Rows are cleared first, so other references to the same DataTable objects also see
            // empty tables.
            foreach (KeyValuePair<string, DataTable> kvp in tables)
            {
                if (kvp.Value != null)
                {
                    kvp.Value.Clear();
                }
            }
            // Keys are copied to an array because setting entries while enumerating Keys would
            // invalidate the enumerator.
            string[] keys = tables.Keys.ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                tables[keys[i]] = null;
            }
            tables.Clear();
        }

        /// <summary>
        /// Only checks the argument; no parameters are set on the report.
        /// </summary>
        public static void RegisterParameters(FastReport.Report report)
        {
            if (report == null)
            {
                throw new ArgumentNullException("参数report不能为NULL");
            }
        }

        /// <summary>
        /// 导出到Excel2007[*.xls格式]
        /// </summary>
        public static void ExportToXls(string xlsFileName, FastReport.Report report)
        {
            FastReport.Export.OoXML.Excel2007Export excelExport = null;
            MemoryStream memoryXlsStream = null;
            try
            {
                excelExport = new FastReport.Export.OoXML.Excel2007Export();
                excelExport.ShowProgress = true;
                memoryXlsStream = new MemoryStream();
                // The report is exported into memory first so NPOI can change the sheets before
                // anything is written to disk.
                report.Export(excelExport, memoryXlsStream);

                XSSFWorkbook oldWorkbook;
                // The export leaves the stream at its end, so the position is reset for
                // XSSFWorkbook to read from the start.
                memoryXlsStream.Position = 0;
                oldWorkbook = new XSSFWorkbook(memoryXlsStream);

                //先取得并设置ISheet[*.xls].Dipslay为false
                for (int i = 0; i < oldWorkbook.NumberOfSheets; i++)
                {
                    ISheet sheetX = oldWorkbook.GetSheetAt(i);
                    if (sheetX == null)
                    {
                        continue;
                    }
                    sheetX.DisplayGridlines = false;
                    sheetX.SetZoom(110);
                }

                // FileMode.Create replaces any existing file with the same name.
                using (FileStream fileStream = new FileStream(xlsFileName, FileMode.Create, FileAccess.Write))
                {
                    //将.xls文件用2007格式协议写入FileStream
                    oldWorkbook.Write(fileStream);
                }

            }
            finally
            {
                if (memoryXlsStream != null)
                {
                    memoryXlsStream.Dispose();
                    memoryXlsStream = null;
                }
            }


        }
        /// <summary>
        /// 导出到Pdf
        /// </summary>
        public static void ExportToPdf(string pdfFileName, FastReport.Report report)
        {
            FastReport.Export.Pdf.PDFExport exportPdf = new FastReport.Export.Pdf.PDFExport();
            try
            {
                exportPdf.JpegCompression = true;
                // Images are stored as JPEG at quality 95 on a 0 to 100 scale, and fonts are
                // embedded so the file shows the same text on other machines.
                exportPdf.JpegQuality = 95;
                exportPdf.ShowProgress = true;
                exportPdf.Compressed = true;
                exportPdf.AllowPrint = true;

                exportPdf.EmbeddingFonts = true;
                exportPdf.Subject = "pdf";
                // The title is the file name without folder or extension, so "C:\out\Sales.pdf"
                // gives "Sales".
                exportPdf.Title = Path.GetFileNameWithoutExtension(pdfFileName);
                report.Export(exportPdf, pdfFileName);
            }
            finally
            {
                if (exportPdf != null)
                {
                    exportPdf.Dispose();
                    exportPdf = null;
                }
            }
        }


        /// <summary>
        /// 清空即将关闭的报表的数据源
        /// </summary>
        public static void ClearData2(List<DataTable> tables)
        {
            if (tables == null)
            {
                return;
            }

            // Each element must be non-null; it is emptied and disposed, and its slot set to null
            // before the list itself is cleared.
            for (int i = 0; i < tables.Count; i++)
            {
                DataTable tb = tables[i];
                tb.Clear();
                tb.Dispose();
                tables[i] = null;
            }

            tables.Clear();
        }
    }
}
