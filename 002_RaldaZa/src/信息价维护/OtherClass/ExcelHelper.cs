/*
 * Loads material rows from Excel workbooks with NPOI, using the XSSF reader for .xlsx paths and
 * the HSSF reader for .xls paths. Openwbook lets the user pick a file. SFPipeiGs checks that the
 * first sheet's first row carries the 材料编码 header. ObtainRateinfoFromExcel then reads the named
 * sheet into CLB records. The two private readers share the same open-and-dispatch logic and
 * differ only in which sheet they return. An unsupported extension gives no sheet, which callers
 * turn into false or an empty list.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.Data.Core.Material.Model;

namespace 信息价维护.OtherClass
{
    public class ExcelHelper
    {
        /// <summary>
        /// 读取xls和xlsx工作表
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <returns>工作表</returns>
        private ISheet ReadSheetByTitle(string filepath, string title)
        {
            IWorkbook wk;
            using (FileStream fs = File.OpenRead(filepath))
            {
                try
                {
                    // The extension match is exact and case-sensitive, so a path ending in .XLSX
                    // or .Xls goes to the null branch.
                    if (Path.GetExtension(filepath) == ".xlsx")
                    {
                        wk = new XSSFWorkbook(fs);
                    }
                    else if (Path.GetExtension(filepath) == ".xls")
                    {
                        wk = new HSSFWorkbook(fs);
                    }
                    else
                    {
                        wk = null;
                    }

                    if (wk != null)
                    {
                        // GetSheet looks the sheet up by name; when no sheet has that name,
                        // ObtainRateinfoFromExcel receives null and returns an empty list.
                        return wk.GetSheet(title);
                    }

                    return null;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 读取xls和xlsx工作表--不带标题
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <returns>工作表</returns>
        private ISheet ReadFirstSheet(string filepath)
        {
            IWorkbook wk;
            using (FileStream fs = File.OpenRead(filepath))
            {
                try
                {
                    if (Path.GetExtension(filepath) == ".xlsx")
                    {
                        wk = new XSSFWorkbook(fs);
                    }
                    else if (Path.GetExtension(filepath) == ".xls")
                    {
                        wk = new HSSFWorkbook(fs);
                    }
                    else
                    {
                        wk = null;
                    }

                    if (wk != null)
                    {
                        // Index 0 is the first sheet in workbook order, whatever its name.
                        return wk.GetSheetAt(0);
                    }

                    return null;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// 获取此工作薄所包含的材料表
        /// </summary>
        /// <param name="filepath">工作薄地址</param>
        /// <param name="title">带有材料表的标题</param>
        /// <returns>材料表</returns>
        internal List<CLB> ObtainRateinfoFromExcel(string filepath, string title)
        {
            //获取正确的材料表
            List<CLB> clbr = new List<CLB>();
            ISheet sheet = ReadSheetByTitle(filepath, title);
            if (sheet != null)
            {
                // Row 0 is the header and is skipped. LastRowNum is the zero-based index of the
                // last row, so the +1 bound includes it: LastRowNum 5 reads rows 1 through 5.
                for (int i = 1; i < sheet.LastRowNum + 1; i++)
                {
                    CLB model = new CLB();
                    // Rows that were never written are null and produce no record, so the list can
                    // be shorter than the row range.
                    if (sheet.GetRow(i) != null)
                    {
                        // Column 0 is not read. Columns 1 and 3 go through ToString, which formats
                        // any cell type, while columns 2 and 4 take StringCellValue. Missing cells
                        // become empty strings.
                        model.CLBH = sheet.GetRow(i).GetCell(1) == null ? string.Empty : sheet.GetRow(i).GetCell(1).ToString();
                        model.CLMC = (sheet.GetRow(i).GetCell(2) == null) ? string.Empty : sheet.GetRow(i).GetCell(2).StringCellValue.ToString();
                        model.CLGG = sheet.GetRow(i).GetCell(3) == null ? string.Empty : sheet.GetRow(i).GetCell(3).ToString();
                        model.CLDW = (sheet.GetRow(i).GetCell(4) == null) ? string.Empty : sheet.GetRow(i).GetCell(4).StringCellValue.ToString();
                        clbr.Add(model);
                    }
                }
            }
            return clbr;
        }

        /// <summary>
        /// 选择导入的路径，返回文件的地址
        /// </summary>
        /// <returns>文件的路径</returns>
        internal string Openwbook()
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Title = "打开";
            // The filter lists only files ending in .xlsx, although ReadSheetByTitle also accepts
            // .xls.
            file.Filter = "Excel(*.xls,xlsx)|*.xlsx";
            if (file.ShowDialog() == DialogResult.OK)
            {
                return file.FileName;
            }
            else
            {
                // Null signals a cancelled dialog, and callers must check for it before passing
                // the path on.
                return null;
            }
        }

        /// <summary>
        /// 检查该表是否符合系统要求的格式
        /// </summary>
        /// <param name="filepath">文件地址</param>
        /// <returns>返回true或false</returns>
        internal bool SFPipeiGs(string filepath)
        {
            ISheet sheet = ReadFirstSheet(filepath);
            string a;

            if (sheet != null)
            {
                //是否是正确的格式
                IRow firstRow = sheet.GetRow(0);
                // Cells holds only the row's existing cells, so the Count check protects an empty
                // row before index 0 is read.
                if (firstRow != null && firstRow.Cells.Count > 0 && firstRow.Cells[0] != null)
                {
                    a = firstRow.Cells[0].ToString();
                }
                else
                {
                    a = string.Empty;
                }
                // This is a substring match, so header text with extra characters around 材料编码
                // still passes.
                if (a.Contains("材料编码"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
