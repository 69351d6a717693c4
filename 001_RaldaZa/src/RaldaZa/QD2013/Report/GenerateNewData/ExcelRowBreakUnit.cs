using System.Collections.Generic;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraPrinting.Native;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    /// <summary>导出 Excel 时按表（书签）记下的分页行号</summary>
    public static class ExcelRowBreakUnit
    {
        private static readonly Dictionary<string, List<int>> rowBreaks = new Dictionary<string, List<int>>();

        public static XlExportContext XlsExportContext { get; set; }

        public static int CalcRowNum(LayoutControlCollection list)
        {
            return new MegaTable(list, true, true).RowCount;
        }

        public static void AddRowBreak(string bookmark, List<int> lineNums)
        {
            rowBreaks[bookmark] = lineNums;
        }

        public static List<int> GetRowBreak(string sheetName)
        {
            List<int> list;
            return rowBreaks.TryGetValue(sheetName, out list) ? list : new List<int>();
        }

        public static void Clear()
        {
            rowBreaks.Clear();
        }
    }
}
