// Stand-in for the FastReport report engine: the engine's page size, and one type for each namespace the program imports.
namespace FastReport.Engine
{
    public class ReportEngine
    {
        public float PageWidth { get; set; } = 210;
        public float PageHeight { get; set; } = 297;
    }
}

namespace FastReport.Table { public class TableObject : Base { } }
namespace FastReport.Barcode { public class BarcodeObject : Base { } }
namespace FastReport.Dialog { public class DialogPage : Base { } }
namespace FastReport.Editor { public class SyntaxEdit : Base { } }
namespace FastReport.Design.StandardDesigner { public class DesignerForm : Base { } }
namespace FastReport.Export.Html { public class HTMLExport : Base { } }
namespace FastReport.Export.Image { public class ImageExport : Base { } }
namespace FastReport.Export.PdfSimple { public class PDFSimpleExport : Pdf.PDFExport { } }
