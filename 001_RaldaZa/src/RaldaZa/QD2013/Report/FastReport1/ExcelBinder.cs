/*
 * Builds Excel output from FastReport reports in two ways. The first FillReport overload exports
 * one report either straight to a file path or into the shared exportStream, and Save later writes
 * that stream to disk. The second overload exports a report into a temporary stream in the current
 * 2003/2007 mode. It then reopens that stream with NPOI and copies its sheets into the shared
 * workbook, under a sheet name that BuildSheetName keeps unique among the sheets already there.
 * The workbook's format is fixed by the constructor, and it collects sheets across successive
 * calls.
 */
using System;
using System.IO;
using System.Collections.Generic
    ;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Utils;
using NPOI.HSSF.UserModel;
using FastReport;
using FastReport.Engine;
namespace RaldaZa.QD2013.Report.FastReport1
{
    /// 采用NPOI对Excel进行绑定
    public partial class ExcelBinder
    {
        /// <summary>
        /// Target NPOI workbook that receives copied sheets; XSSF or HSSF depending on the
        /// constructor argument.
        /// </summary>
        NPOI.SS.UserModel.IWorkbook workbook;
        /// <summary>
        /// Holds the export from the path-less FillReport call until Save copies it out, closes it
        /// and sets it back to null.
        /// </summary>
        System.IO.Stream exportStream;
        #region 构造函数 & 析构函数
        public ExcelBinder(bool isUse2007 = false)
        {
            DJHlvjnkf8oydYdJatwM(this);
            if (isUse2007)
            {
                workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            }
            else
            {
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            }
        }
        public void Close()
        {

        }

        // 构造函数开头对基类 object() 构造的调用，无事可做
        static void DJHlvjnkf8oydYdJatwM(object o)
        {
        }

		#endregion

		#region 报表绑定功能

		/// <summary>
		/// Both factory methods turn off the export's progress display so exporting runs without
		/// it.
		/// </summary>
		FastReport.Export.BIFF8.Excel2003Document CreateExcel2003Export()
        {
            FastReport.Export.BIFF8.Excel2003Document excelExport = new FastReport.Export.BIFF8.Excel2003Document();
            excelExport.ShowProgress = false;
            return excelExport;
        }
        FastReport.Export.OoXML.Excel2007Export CreateExcel2007Export()
        {
            FastReport.Export.OoXML.Excel2007Export excelExport = new FastReport.Export.OoXML.Excel2007Export();
            excelExport.ShowProgress = false;
            // Scales the printout so every column fits one page wide; rows may still span several
            // pages.
            excelExport.PrintFit = FastReport.Export.OoXML.Excel2007Export.PrintFitMode.FitAllColumsOnOnePage;//所有列缩放到一页宽
            return excelExport;
        }

        /// <summary>
        /// Copies every sheet of an exported report into the shared workbook, e.g. sheetName
        /// "SalesEast" yields "SalesEast", "SalesEast1", "SalesEast2" for a three-sheet export.
        /// </summary>
        void AppendSheets(Stream sourceStream, string sheetName, bool landscape, bool isXlsx = false)
        {
            NPOI.SS.UserModel.IWorkbook sourceWorkbook = null;

            // The export leaves the stream positioned at its end, so it is rewound before NPOI
            // reads the workbook from it.
            if (sourceStream.Position > 0)
            {
                sourceStream.Position = 0;
            }

            // isXlsx must match the format the stream was exported in, or NPOI cannot parse it.
            if (isXlsx)
            {
                // Parsing happens outside the try below, so a parse failure propagates to the
                // caller's catch instead of being logged here.
                sourceWorkbook = new NPOI.XSSF.UserModel.XSSFWorkbook(sourceStream);
            }
            else
            {
                sourceWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(sourceStream);
            }

            try
            {
                for (int i = 0; i < sourceWorkbook.NumberOfSheets;i++ )
                {
                    NPOI.SS.UserModel.ISheet sh1 = sourceWorkbook.GetSheetAt(i) as NPOI.SS.UserModel.ISheet;
                    if (sh1 != null)
                    {
                        // Orientation is only forced to landscape; otherwise the sheet keeps
                        // whatever orientation the export gave it.
                        if(landscape ==true)
                        {
                            sh1.PrintSetup.Landscape = true;
                        }

                        sh1.DisplayGridlines = false;
                        sh1.CopyTo(workbook, i == 0 ? sheetName : sheetName + i, true, true);
                    }


                }
            }
            catch (Exception e)
            {
                // An error on one sheet stops copying the remaining sheets, but the caller still
                // reports success.
                LogHelper.LogError(e);
            }
        }

        /// <summary>
        /// FastReport绑定（重载: exportFilepath）
        /// </summary>
        /// <param name="report">注册了数据源后的Fastreport.Report对象</param>
        /// <param name="localFilePath">本地文件路径</param>
        /// <param name="isUse2007">是否导出为2007格式</param>
        /// <returns>是否绑定成功</returns>
        public bool FillReport(FastReport.Report report, string localFilePath, bool isUse2007 = false)
        {
            try
            {
                if (report == null)
                {
                    return false;
                }

                // A fresh stream replaces any earlier one on every call, discarding an export that
                // was never saved.
                exportStream = new MemoryTributary();

                FastReport.Export.BIFF8.Excel2003Document excelExport;
                FastReport.Export.OoXML.Excel2007Export excelExportX;

                // A null path keeps the result in memory for Save; a non-null path writes the file
                // directly and leaves exportStream empty.
                if (localFilePath == null)
                {
                    // isUse2007 chooses the export format here independently of the format the
                    // constructor chose for workbook.
                    if (isUse2007)
                    {
                        excelExportX = CreateExcel2007Export();
                        report.Export(excelExportX, exportStream);//第一种：强大而无状态的方式
                    }
                    else
                    {
                        excelExport = CreateExcel2003Export();
                        report.Export(excelExport, exportStream);//第一种：强大而无状态的方式
                    }
                }
                else
                {
                    if (isUse2007)
                    {
                        excelExportX = CreateExcel2007Export();
                        report.Export(excelExportX, localFilePath);//第二种 通过文件名
                    }
                    else
                    {
                        excelExport = CreateExcel2003Export();
                        report.Export(excelExport, localFilePath);
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                // Any export error is logged and turned into a false return.
                LogHelper.LogError(e);
            }
            return false;
        }

        /// <summary>
        /// FastReport绑定（重载：catalogName）
        /// </summary>
        /// <param name="report"></param>
        /// <param name="catalogName"></param>
        /// <returns></returns>
        public bool FillReport(FastReport.Report report, string catalogName)
        {
            try
            {
                if (report == null)
                {
                    return false;
                }

                // The sheet name is derived from the report file's base name plus catalogName and
                // checked against sheets already in workbook.
                var mbFilePath = BuildSheetName(Path.GetFileNameWithoutExtension(report.FileName), catalogName);
                

                MemoryTributary memoryStream = new MemoryTributary();
                try
                {
                    // The same mode flag selects the export format and, below, the parser, so the
                    // bytes written and the reader always agree.
                    if (ReportViewHelper.IsExcel2007Mode)
                    {//2007兼容
                        FastReport.Export.OoXML.Excel2007Export excelExportX = CreateExcel2007Export();
                        report.Export(excelExportX, memoryStream);
                    }
                    else
                    {
                        FastReport.Export.BIFF8.Excel2003Document excelExport = CreateExcel2003Export();
                        report.Export(excelExport, memoryStream);
                    }
                    // Landscape is chosen when the engine page is wider than tall, e.g. 297 by
                    // 210.
                    AppendSheets(memoryStream, mbFilePath, (report.Engine.PageWidth > report.Engine.PageHeight), ReportViewHelper.IsExcel2007Mode);

                    return true;
                }
                finally { if (memoryStream != null) memoryStream.Dispose(); }
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
            }
            return false;
        }

        /// <summary>生成不重复的sheet表名称</summary>
        string BuildSheetName(string fileName, string catalogName)
        {
            // Returns an empty string if an exception occurs before a free name is found.
            string mbFilePath = string.Empty, realFilePath;
            if (string.IsNullOrEmpty(catalogName))
            {
                realFilePath = "";
            }
            else
            {
                // Joins the base name and catalog name, e.g. "Sales" and "East" give "SalesEast";
                // an empty catalogName gives an empty base instead.
                realFilePath = fileName + "" + catalogName + "";
            }
            // Excel limits sheet names to 31 characters, so an over-long combination falls back to
            // the file name alone.
            if (realFilePath.Length > 31)
            {
                realFilePath = fileName;
            }
            try
            {
                for (int i = 0; i < int.MaxValue; i++)
                {
                    string curFileName = string.Empty;
                    if (i == 0)
                    {
                        curFileName = realFilePath;
                    }
                    else
                    {
                        // Appends an increasing counter until the name is free, e.g. "SalesEast"
                        // taken gives "SalesEast1".
                        curFileName = realFilePath + i;
                        // A 30-character base with i = 12 would be 32 characters, so it is cut to
                        // 29 characters plus "12", which is 31.
                        if (curFileName.Length > 31)
                        {//sheetName长度
                            if (i >= 100)
                            {//id号大于100时，截取长度
                                curFileName = realFilePath.Substring(0, 28) + i;
                            }
                            else if (i >= 10)
                            {//id号大于10时，截取长度
                                curFileName = realFilePath.Substring(0, 29) + i;
                            }
                            else
                            {
                                curFileName = realFilePath.Substring(0, 30) + i;
                            }
                        }
                    }

                    int existCount = 0;
                    int loopIndex = 0;
                    // Scans every existing sheet; any exact match rejects this candidate and moves
                    // on to the next counter.
                    while (loopIndex < workbook.NumberOfSheets)
                    {
                        NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(loopIndex);

                        if (sheet != null)
                        {
                            if (sheet.SheetName == curFileName)
                            {
                                existCount++;//已存在则换下一个编号
                            }
                        }
                        loopIndex++;
                    }
                    if (existCount == 0)
                    {
                        mbFilePath = curFileName;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
            }
            return mbFilePath;
        }

        /// <summary>Excel报表保存</summary>
        /// <param name="filename">保存文件名</param>
        public bool Save(string filename)
        {
            System.IO.FileStream file = null;
            try
            {
                // Without a pending in-memory export this returns false, so Save only succeeds
                // after the path-less FillReport and only once per export.
                if (exportStream != null)
                {
                    file = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // The stream sits at its end after exporting, so it is rewound before copying
                    // to the file.
                    exportStream.Seek(0, System.IO.SeekOrigin.Begin);

                    exportStream.CopyTo(file);
                    exportStream.Close();
                    exportStream = null;
                    file.Close();
                    return true;
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
            }

            return false;
        }
		#endregion
    }
}
