/*
 * Applies a yyyy-MM-dd number format, creating the format through the workbook that
 * CellStyleHandler currently holds.
 */
using NPOI.SS.UserModel;

namespace DateStyling
{
    class DateStyle : CellStyleHandler
    {
        internal override ICellStyle ApplyStyle(ICellStyle style)
        {
            var df = ((IWorkbook)CellStyleHandler.GetWorkbook()).CreateDataFormat();
            style.DataFormat = df.GetFormat("yyyy-MM-dd");
            return style;
        }
    }
}
