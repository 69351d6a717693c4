// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// No report engine: documents have no pages.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        public Point Location { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Rectangle Bounds => new Rectangle(Location, new Size(Width, Height));
        public TextAlignment TextAlignment { get; set; }
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class XRPageInfo : XRControl
    {
        public int StartPageNumber { get; set; } = 1;
        public string Format { get; set; }
    }

    public class XRRichText : XRControl
    {
        public string Rtf { get; set; }
        public void LoadFile(string path) { Rtf = File.ReadAllText(path); }
    }

    public class Band : XRControl { }
    public class BottomMarginBand : Band { }
    public class PageFooterBand : Band { }

    public class PrinterSettingsUsing
    {
        public bool UseMargins { get; set; }
        public bool UsePaperKind { get; set; }
    }

    public class XtraReport : Component
    {
        public List<Band> Bands { get; } = new List<Band>();
        public PaddingInfo Padding { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PrinterSettingsUsing DefaultPrinterSettingsUsing { get; } = new PrinterSettingsUsing();
        public virtual PrintingSystemBase PrintingSystem { get; protected set; } = new PrintingSystem();
        public List<Page> Pages => PrintingSystem.Pages;
        public void CreateDocument() { }
        public void CreateLayoutViewDocument() { }
        public object DataSource { get; set; }
        public void LoadLayout(string fileName) { }
    }
}
