using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace RaldaZa.QD2013.Excel.Core
{
    /// <summary>
    /// 一张 Excel 表的导入识别：每行一个选中标记与行标记（显示名），每列可指定一个字段。
    /// 取值、写值按导入窗体表格的列：第 0 列为选中，第 1 列为行标记，其后为表中的 A、B、C… 列。
    /// </summary>
    public class SheetHelper
    {
        public const int MaxColumns = 26;

        /// <summary>一行的识别状态</summary>
        public class RowExState
        {
            public bool Selected { get; set; }

            /// <summary>行标记的显示名</summary>
            public string Ident { get; set; }
        }

        private readonly ISheet sheet;
        private readonly ExcelFaConfigHelper config;
        private readonly Dictionary<int, RowExState> states = new Dictionary<int, RowExState>();
        private readonly Dictionary<int, FieldItem> columnFields = new Dictionary<int, FieldItem>();
        // The header row AutoAnalysis found; the rows above it (titles) are no data.
        private int headerRow = -1;

        public SheetHelper(ISheet sheet, ExcelFaConfigHelper config)
        {
            this.sheet = sheet;
            this.config = config;
        }

        public object Sheet => sheet;

        public int RowCount => sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1;

        public Dictionary<int, RowExState> GetStates() => states;

        private RowExState State(int row)
        {
            if (!states.TryGetValue(row, out RowExState state))
                states[row] = state = new RowExState();
            return state;
        }

        /// <summary>各列宽（像素）</summary>
        public List<int> GetWidths()
        {
            int count = Enumerable.Range(0, RowCount).Select(r => sheet.GetRow(r)).Where(r => r != null).Select(r => (int)r.LastCellNum).DefaultIfEmpty(0).Max();
            return Enumerable.Range(0, Math.Min(count, MaxColumns)).Select(c => Math.Max(20, (int)(sheet.GetColumnWidth(c) * 7 / 256))).ToList();
        }

        /// <summary>表中一格的文字（数值按不变区域写出）</summary>
        public string GetText(int row, int column)
        {
            ICell cell = sheet.GetRow(row)?.GetCell(column);
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
                case CellType.Boolean: return cell.BooleanCellValue.ToString();
                case CellType.String: return cell.StringCellValue;
                default: return null;
            }
        }

        public object GetValue(int row, int column)
        {
            if (column == 0)
                return states.TryGetValue(row, out RowExState s) && s.Selected;
            if (column == 1)
                return states.TryGetValue(row, out RowExState s) ? s.Ident : null;
            return GetText(row, column - 2);
        }

        public object GetDisplayValue(int row, int column) => GetValue(row, column);

        public void SetValue(int row, int column, object value)
        {
            if (column == 0)
                State(row).Selected = Convert.ToBoolean(value);
            else if (column == 1)
                State(row).Ident = Convert.ToString(value);
        }

        public void UpdateValue(int row, int column, object value) => SetValue(row, column, value);

        /// <summary>把字段指定给表中的一列；replace 时该字段原来所在的列不再是它</summary>
        public void UpdateValue(FieldItem field, int column, int row, bool replace)
        {
            if (replace)
                foreach (int c in columnFields.Where(p => p.Value.Name == field.Name).Select(p => p.Key).ToList())
                    columnFields.Remove(c);
            columnFields[column] = field;
        }

        /// <summary>表中一列所指定的字段名</summary>
        public object GetStandardValue(int column) => columnFields.TryGetValue(column, out FieldItem f) ? f.Name : null;

        /// <summary>格所在的合并区域：其首格与行数、列数；不在合并区域中时为 false</summary>
        public bool GetMergeFirstCell(int row, int column, out int top, out int left, out int rows, out int columns)
        {
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                CellRangeAddress r = sheet.GetMergedRegion(i);
                if (r.IsInRange(row, column))
                {
                    top = r.FirstRow;
                    left = r.FirstColumn;
                    rows = r.LastRow - r.FirstRow + 1;
                    columns = r.LastColumn - r.FirstColumn + 1;
                    return true;
                }
            }
            top = left = rows = columns = 0;
            return false;
        }

        /// <summary>表格第 column 列（含前两列）所对应的格的样式</summary>
        public object GetCellStyle(int row, int column) => sheet.GetRow(row)?.GetCell(column - 2)?.CellStyle;

        public void CheckSelectAll(bool selected)
        {
            for (int r = 0; r < RowCount; r++)
                State(r).Selected = selected;
        }

        private string IdentName(string value) => config.Idents.FirstOrDefault(p => p.Value == value).Key ?? value;

        /// <summary>
        /// 按已指定的列识别行：没有行标记而指定列中有文字的行为数据行并选中，
        /// 其文字即各字段名的行（表头）及表头以上的行为跳过行
        /// </summary>
        public void Analysis(FaItem fa, bool markData, bool keepIdents)
        {
            for (int r = 0; r < RowCount; r++)
            {
                RowExState state = State(r);
                if (keepIdents && !string.IsNullOrEmpty(state.Ident))
                    continue;
                if (r < headerRow)
                {
                    state.Ident = IdentName("SkipTag");
                    state.Selected = false;
                    continue;
                }
                var texts = columnFields.Select(p => new { p.Value, Text = GetText(r, p.Key) }).Where(t => !string.IsNullOrWhiteSpace(t.Text)).ToList();
                if (texts.Count == 0)
                {
                    state.Ident = null;
                    state.Selected = false;
                }
                else if (texts.All(t => t.Value.Matches(t.Text)))
                {
                    state.Ident = IdentName("SkipTag");
                    state.Selected = false;
                }
                else if (markData)
                {
                    state.Ident = IdentName("DataTag");
                    state.Selected = true;
                }
            }
        }

        /// <summary>找出表头行（至少两格为方案的字段），据其指定各列的字段，再识别各行</summary>
        public void AutoAnalysis(FaItem fa, bool markData, bool keepIdents)
        {
            if (fa == null)
                return;
            for (int r = 0; r < RowCount; r++)
            {
                var found = new Dictionary<int, FieldItem>();
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                for (int c = 0; c < Math.Min((int)row.LastCellNum, MaxColumns); c++)
                {
                    FieldItem field = fa.Fields.FirstOrDefault(f => f.Matches(GetText(r, c)));
                    if (field != null && !found.Values.Contains(field))
                        found[c] = field;
                }
                if (found.Count >= 2)
                {
                    columnFields.Clear();
                    foreach (var p in found)
                        columnFields[p.Key] = p.Value;
                    headerRow = r;
                    break;
                }
            }
            Analysis(fa, markData, keepIdents);
        }

        /// <summary>选中且有行标记的行，按行标记的值与各指定列的文字</summary>
        public IEnumerable<CDataRow> GetDataRows()
        {
            for (int r = 0; r < RowCount; r++)
            {
                if (!states.TryGetValue(r, out RowExState state) || !state.Selected || string.IsNullOrEmpty(state.Ident))
                    continue;
                var dataRow = new CDataRow(r, config.Idents.TryGetValue(state.Ident, out string ident) ? ident : state.Ident);
                foreach (var p in columnFields)
                    dataRow.Values[p.Value.Name] = GetText(r, p.Key);
                yield return dataRow;
            }
        }
    }
}
