/*
 * Turns an export style value into an NPOI cell style with thin borders on all four sides, then
 * lets a CellFormat object picked for that style add its own settings. Styles for single values
 * are cached under the value's text. Values whose text holds a comma are split into names and
 * built anew on every call.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;

namespace App.Excel
{
    class ExcelStyleCache
    {
        /// <summary>
        /// Keyed by the style's ToString text, not by workbook, so a cached style stays tied to
        /// whichever workbook first created it.
        /// </summary>
        Dictionary<string, ICellStyle> _styleCollection = new Dictionary<string, ICellStyle>();

        internal ICellStyle GetOrCreateStyle<T>(T workbook, ExcelExportHelper.ExcelStyle exportStyle) where T : IWorkbook
        {
            if (_styleCollection.ContainsKey(exportStyle.ToString()))
                return _styleCollection[exportStyle.ToString()];

            ICellStyle cs = workbook.CreateCellStyle();

            cs.BorderTop = BorderStyle.Thin;
            cs.BorderRight = BorderStyle.Thin;
            cs.BorderLeft = BorderStyle.Thin;
            cs.BorderBottom = BorderStyle.Thin;
            if (exportStyle.ToString().IndexOf(',') > -1)
            {
                string[] styles = exportStyle.ToString().Replace(ResourceStrings.StringTable.lCt3WjtfUFd(5358), "").Split(',');
                // Every recognised piece is applied onto the same style object, in order.
                foreach (string styleName in styles)
                {
                    // Pieces that are not a defined member name are skipped without error.
                    if (Enum.IsDefined(typeof(ExcelExportHelper.ExcelStyle), styleName))
                    {
                        ExcelExportHelper.ExcelStyle style = (ExcelExportHelper.ExcelStyle)Enum.Parse(typeof(ExcelExportHelper.ExcelStyle), styleName, true);
                        CreateCellStyle(style).ApplyCellStyle(cs);
                    }
                }
                // Combined styles are not stored, so each call creates another style in the
                // workbook.
                return cs;
            }
            else
            {
                CreateCellStyle(exportStyle).ApplyCellStyle(cs);
                _styleCollection.Add(exportStyle.ToString(), cs);
                return cs;
            }
        }
        /// <summary>
        /// 在excel中定义的样式
        /// </summary>
        private CellFormat CreateCellStyle(ExcelExportHelper.ExcelStyle exportStyle)
        {
            switch (exportStyle) {
                case ExcelExportHelper.ExcelStyle.title:
                    return new TitleCellFormat();
                case ExcelExportHelper.ExcelStyle.left:
                    return new LeftAlignCellFormat();
                case ExcelExportHelper.ExcelStyle.right:
                    return new RightAlignCellFormat();
                case ExcelExportHelper.ExcelStyle.title | ExcelExportHelper.ExcelStyle.left:
                    throw new ArgumentException(ResourceStrings.StringTable.lCt3WjtfUFd(320356));
            }
            if (exportStyle == ExcelExportHelper.ExcelStyle.date) { return new DateCellFormat(); }
            if (exportStyle == ExcelExportHelper.ExcelStyle.money) { return new MoneyCellFormat(); }
            // Any value other than title, left, right, date or money ends here with an
            // ArgumentException.
            throw new ArgumentException(ResourceStrings.StringTable.lCt3WjtfUFd(320356));
        }
    }
}
