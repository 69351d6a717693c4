/*
 * Builds NPOI cell styles for an export: every style gets thin borders on all four sides, then one
 * handler per requested ExcelStyle value adds its own formatting. Single values are cached by
 * their enum text so repeated requests share one workbook style, while combined flag values are
 * split into their names and rebuilt on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using DateStyling;

namespace CellStyling
{
    class CellStyleFactory
    {
        /// <summary>
        /// Keyed by excelStyle.ToString(); only single-value styles are ever added here.
        /// </summary>
        private Dictionary<String, ICellStyle> DictCellstyle { get; set; }
        public CellStyleFactory()
        {
            this.DictCellstyle = new Dictionary<string, ICellStyle>();
        }

        internal ICellStyle GetOrCreateStyle<TWorkbook>(TWorkbook workbook, ExcelExportHelper.ExcelStyle excelStyle) where TWorkbook : IWorkbook
        {
            if (this.DictCellstyle.ContainsKey(excelStyle.ToString()))
            {
                return this.DictCellstyle[excelStyle.ToString()];
            }
            
            // The handler base holds the workbook so handlers such as the date style can create
            // data formats, so it has to be set before any ApplyStyle call below.
            CellStyleHandler.SetWorkbook(workbook);
            ICellStyle style = workbook.CreateCellStyle();

            style.BorderTop = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderBottom = BorderStyle.Thin;

            // A comma in the enum text means several values are combined, e.g. text like "date,
            // right" is split into date and right, each applied to the same style in turn.
            if (excelStyle.ToString().IndexOf(',') > -1)
            {
                foreach (var styletype in excelStyle.ToString().Replace("ExcelStyle.", "").Split(',').Select(s => s.Trim()))
                {
                    // Names not defined in the enum are skipped rather than passed to
                    // GetStyleHandler, which would throw.
                    if (Enum.IsDefined(typeof(ExcelExportHelper.ExcelStyle), styletype))
                    {
                        var stylevalue = (ExcelExportHelper.ExcelStyle)Enum.Parse(typeof(ExcelExportHelper.ExcelStyle), styletype, true);
                        this.GetStyleHandler(stylevalue).ApplyStyle(style);
                    }
                }

                return style;
            }
            else
            {
                this.GetStyleHandler(excelStyle).ApplyStyle(style);
                this.DictCellstyle.Add(excelStyle.ToString(), style);
            }

            return style;
        }

        private CellStyleHandler GetStyleHandler(ExcelExportHelper.ExcelStyle excelStyle)
        {
            if (excelStyle == ExcelExportHelper.ExcelStyle.date)
            {
                return new DateStyle();
            }
            else if (excelStyle == ExcelExportHelper.ExcelStyle.money)
            {
                return new MoneyStyle();
            }
            else if (excelStyle == ExcelExportHelper.ExcelStyle.title)
            {
                return new TitleStyle();
            }
            else if (excelStyle == ExcelExportHelper.ExcelStyle.left)
            {
                return new LeftStyle();
            }
            else if (excelStyle == ExcelExportHelper.ExcelStyle.right)
            {
                return new RightStyle();
            }

            // Any other value, such as an undefined number whose text has no comma, ends here.
            throw new ArgumentException("样式设置错误,无此样式类型.");
        }
    }
}
