// Stand-in for the FastReport report engine: the engine's page size, and an internal marker in each namespace the program only imports.
namespace FastReport.Engine
{
    public class ReportEngine
    {
        public float PageWidth { get; set; } = 210;
        public float PageHeight { get; set; } = 297;
    }
}

namespace FastReport.Table { internal class Marker { } }
namespace FastReport.Barcode { internal class Marker { } }
namespace FastReport.Dialog { internal class Marker { } }
namespace FastReport.Editor { internal class Marker { } }
namespace FastReport.Design.StandardDesigner { internal class Marker { } }
namespace FastReport.Export.Html { internal class Marker { } }
namespace FastReport.Export.Image { internal class Marker { } }
namespace FastReport.Export.PdfSimple { internal class Marker { } }
