// Stand-in for the FastReport report engine: exports write the report's data tables, one sheet or page each.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace FastReport.Export
{
    public abstract class ExportBase : Base
    {
        public bool ShowProgress { get; set; } = true;
        public abstract void Export(Report report, Stream stream);

        protected static void WriteBook(Report report, IWorkbook book, Stream stream)
        {
            foreach (var t in report.PreparedTables)
            {
                var sheet = book.CreateSheet(string.IsNullOrEmpty(t.TableName) ? "Sheet" + (book.NumberOfSheets + 1) : t.TableName);
                var head = sheet.CreateRow(0);
                for (int c = 0; c < t.Columns.Count; c++) head.CreateCell(c).SetCellValue(t.Columns[c].ColumnName);
                for (int r = 0; r < t.Rows.Count; r++)
                {
                    var row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < t.Columns.Count; c++)
                    {
                        var v = t.Rows[r][c];
                        if (v is DBNull) row.CreateCell(c);
                        else if (v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool)) row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                        else row.CreateCell(c).SetCellValue(Convert.ToString(v));
                    }
                }
            }
            if (book.NumberOfSheets == 0) book.CreateSheet("Sheet1");
            book.Write(stream, true);
        }
    }
}

namespace FastReport.Export.OoXML
{
    public class Excel2007Export : ExportBase
    {
        public enum PrintFitMode { FitAllColumsOnOnePage }
        public PrintFitMode PrintFit { get; set; }
        public override void Export(Report report, Stream stream) => WriteBook(report, new NPOI.XSSF.UserModel.XSSFWorkbook(), stream);
    }
}

namespace FastReport.Export.BIFF8
{
    public class Excel2003Document : ExportBase
    {
        public override void Export(Report report, Stream stream) => WriteBook(report, new NPOI.HSSF.UserModel.HSSFWorkbook(), stream);
    }
}

namespace FastReport.Export.Pdf
{
    // The PDF has one blank page for each prepared table (at least one): the stand-in lays out no text.
    public class PDFExport : ExportBase
    {
        public bool EmbeddingFonts { get; set; }
        public bool Compressed { get; set; }
        public bool AllowPrint { get; set; } = true;
        public bool JpegCompression { get; set; }
        public int JpegQuality { get; set; } = 90;
        public string Title { get; set; }
        public string Subject { get; set; }
        public bool Open { get; set; }
        public override void Export(Report report, Stream stream)
        {
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                doc.Info.Title = Title ?? "";
                doc.Info.Subject = Subject ?? "";
                for (int i = 0; i < Math.Max(1, System.Linq.Enumerable.Count(report.PreparedTables)); i++) doc.AddPage();
                doc.Save(stream, false);
            }
        }
    }
}
