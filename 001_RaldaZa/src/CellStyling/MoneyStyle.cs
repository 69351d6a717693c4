/*
 * Sets a cell style's number format to two fixed decimals and returns that same style object.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CellStyling
{
    class MoneyStyle : CellStyleHandler
    {
        /// <summary>
        /// Changes the passed style in place, so every cell sharing it changes.
        /// </summary>
        internal override ICellStyle ApplyStyle(ICellStyle style)
        {
            var df = ((IWorkbook)CellStyleHandler.GetWorkbook()).CreateDataFormat();
            // Uses the built-in "0.00" format index, so 1234.5 displays as 1234.50.
            style.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");
            return style;
        }
    }
}
