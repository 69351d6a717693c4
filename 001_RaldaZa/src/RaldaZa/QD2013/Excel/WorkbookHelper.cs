using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.Excel.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Excel
{
    /// <summary>打开的 Excel 工作簿（xls 或 xlsx）</summary>
    public class WorkbookHelper
    {
        private IWorkbook workbook;

        public void Open(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                workbook = WorkbookFactory.Create(stream);
        }

        public List<string> GetSheetNames()
        {
            var names = new List<string>();
            if (workbook != null)
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                    names.Add(workbook.GetSheetName(i));
            return names;
        }

        /// <summary>按名取表，量出各列宽度，交给按方案识别行与列的 SheetHelper</summary>
        public object AnalyzeExcelColumnWidth(string sheetName, ExcelFaConfigHelper config, XmListType listType)
        {
            ISheet sheet = workbook?.GetSheet(sheetName);
            return sheet == null ? null : new SheetHelper(sheet, config);
        }
    }
}
