/*
 * Wraps the library's Excel export provider for multi-document export, keeping the document list
 * and export context it is built with. The constructor also hands that context to
 * ExcelRowBreakUnit so row-break code outside this class can reach it. GetRowNum counts rows by
 * laying out a set of controls as a table.
 */
using DevExpress.Export.Xl;
using DevExpress.Office;
using DevExpress.Office.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraPrinting.Export.Pdf;
using DevExpress.XtraPrinting.Export.Xl;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSpreadsheet.Export;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Printing;
using DevExpress.XtraSpreadsheet.Utils;
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.Report
{
    /// <summary>
    /// Passes the stream, context and progress object to NewExcelExportProvider and adds only the
    /// document list and row counting.
    /// </summary>
    public class XbXlsxPageExportProvider : NewExcelExportProvider
    {
        /// <summary>
        /// 文档集合
        /// </summary>
        private List<DevExpress.XtraPrinting.Document> documents;
        /// <summary>
        /// Xls导出上下文
        /// </summary>
        private DevExpress.XtraPrinting.Native.XlExportContext xlsExportContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="otherDocument">文档集合</param>
        /// <param name="stream">流环境</param>
        /// <param name="exportContext">导出上下文</param>
        /// <param name="progressMaster">进度条设置</param>
        public XbXlsxPageExportProvider(List<DevExpress.XtraPrinting.Document> otherDocument,Stream stream,
                DevExpress.XtraPrinting.Native.XlExportContext exportContext,ProgressMaster progressMaster) : base(stream, exportContext,progressMaster)
            {
                // The caller's list reference is stored, not copied, so documents the caller adds
                // or removes later are seen here.
                this.documents = otherDocument;
                // The same context object given to the base constructor is kept here as well.
                this.xlsExportContext = exportContext;
                //为了IRowBreakUnit创建后能在GenerateDocument中使用
                GenerateNewData.ExcelRowBreakUnit.XlsExportContext = exportContext;
            }

        /// <summary>
        /// 获取行数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int GetRowNum(LayoutControlCollection list)
        {
            // Builds a table layout from the controls with both flags set to true, and returns its
            // RowCount as the row count.
            MegaTable Result = new MegaTable(list, true, true);
            
            if (Result != null)
            {
                return Result.RowCount;
            }
            return 0;
        }

        public void CreateDocument(DevExpress.XtraPrinting.Document document)
        {
            
        }
        
       
    }
}
