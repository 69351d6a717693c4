using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace RaldaZa.QD2013.Report.Xb_Report
{
    public static class NpoiDateUtil
    {
        /// <summary>
        /// 把多个 xls 文件的全部工作表合并为一个 xls 文件(目标可为来源之一)
        /// </summary>
        public static void MergeExcels(string[] sourceFiles, string targetFile)
        {
            var sources = new List<HSSFWorkbook>();
            foreach (string file in sourceFiles)
            {
                using (var fs = File.OpenRead(file))
                {
                    sources.Add(new HSSFWorkbook(fs));
                }
            }
            var target = new HSSFWorkbook();
            foreach (HSSFWorkbook source in sources)
            {
                for (int i = 0; i < source.NumberOfSheets; i++)
                {
                    var sheet = (HSSFSheet)source.GetSheetAt(i);
                    sheet.CopyTo(target, sheet.SheetName, true, true);
                }
            }
            using (var fs = new FileStream(targetFile, FileMode.Create, FileAccess.Write))
            {
                target.Write(fs);
            }
        }
    }
}
