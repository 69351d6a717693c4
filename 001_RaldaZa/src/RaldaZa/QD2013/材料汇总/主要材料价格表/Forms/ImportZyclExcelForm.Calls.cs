using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Excel;
using RaldaZa.QD2013.Excel.Core;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    // The scrambled names of the ImportZyclExcelForm pieces, named by what their call sites and
    // the plain members beside them show, and the plainly named members that no file declares.
    partial class ImportZyclExcelForm
    {
        /// <summary>表中尚无行标记的一行：其文字与行号</summary>
        public class LocateItem
        {
            public string Display { get; set; }

            /// <summary>行号</summary>
            public int State { get; set; }

            public string Name => Display;

            public int GetRowIndex() => State;

            public override string ToString() => Display;
        }

        static int GetRowIndexOf(LocateItem item) => item.GetRowIndex();
        // Loading and resetting the widths both rebuild the grid from the chosen sheet (picked: GetDgvColumns).
        void RebuildColumnsOnLoad() => GetDgvColumns();
        void RebuildColumnsOnReset() => GetDgvColumns();
        // The grid's layout waits while the window is resized (picked: Suspend/ResumeLayout).
        void SuspendGridLayout(bool suspend)
        {
            if (suspend)
                dataGridView1.SuspendLayout();
        }
        void ResumeGridLayout() => dataGridView1.ResumeLayout();

        // The row of the current cell (IsCurrentRow of ImportZyclExcelForm.IsCurrentRow.cs).
        bool MatchesCurrentCell(LocateItem item) => IsCurrentRow(item);
        // The list of unmarked rows is the one ReLoad fills.
        void RefreshColumnList() => ReLoad();

        /// <summary>状态栏：选中的数据行数</summary>
        new void UpdateStatus()
        {
            toolStripStatusLabel1.Text = sheetHelper == null ? "" : "已选 " + sheetHelper.GetDataRows().Count() + " 行";
        }

        // Sheet order in the sheet box: the workbook's own.
        static int GetSheetOrder(string sheetName) => 0;
    }

    /// <summary>导入窗体的文字（缺失的常量类；Excel 2003 的文件类型取首次提交中同类导出所写的）</summary>
    internal static class CachesName
    {
        public const string ImportZyclExcelformCb = "ImportZyclExcelformCb";
        public const string ExcelTemF2003 = "Excel文件(*.xls)|*.xls";
    }
}
