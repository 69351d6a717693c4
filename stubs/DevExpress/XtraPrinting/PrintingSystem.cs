// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// No document engine: exports write nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { MiddleCenter, MiddleRight }
    public enum XlsExportMode { SingleFilePageByPage }
    public enum TextExportMode { Text }

    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class XlsExportOptions
    {
        public XlsExportMode ExportMode { get; set; }
        public string SheetName { get; set; }
        public TextExportMode TextExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public bool FitToPrintedPageWidth { get; set; }
    }

    public class XlsxExportOptions : XlsExportOptions { }

    public class ExportOptions
    {
        public XlsExportOptions Xls { get; } = new XlsExportOptions();
        public XlsxExportOptions Xlsx { get; } = new XlsxExportOptions();
    }

    public class Page { }

    public class Document
    {
        public List<Page> Pages { get; } = new List<Page>();
    }

    public interface IPrintingSystemContext
    {
        PrintingSystemBase PrintingSystem { get; }
    }

    public class PrintingSystemBase : Component
    {
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public Document Document { get; } = new Document();
        public List<Page> Pages => Document.Pages;
        public virtual void ExportToXls(string path, XlsExportOptions options) { }
    }

    public class PrintingSystem : PrintingSystemBase { }
}

namespace DevExpress.XtraPrinting.Native
{
    public class Brick
    {
        public RectangleF Rect { get; set; }
    }

    public class PSPage : Page
    {
        public SizeF PageSize { get; set; }
        public SizeF ClippedPageSize { get; set; }
        public List<Brick> Bricks { get; } = new List<Brick>();
    }

    public class ExportContext { }

    public class XlExportContext : ExportContext { }

    public class ProgressMaster { }
}

namespace DevExpress.XtraPrinting.Export
{
    public class LayoutControlCollection : List<RectangleF> { }

    /// <summary>Counts the rows of laid-out rectangles: one per distinct top edge.</summary>
    public class MegaTable
    {
        public MegaTable(LayoutControlCollection controls, bool a, bool b)
        {
            HashSet<float> tops = new HashSet<float>();
            foreach (RectangleF r in controls) tops.Add(r.Top);
            RowCount = tops.Count;
        }
        public int RowCount { get; }
    }

    public class XlPageLayoutBuilder
    {
        protected internal LayoutControlCollection layoutControls = new LayoutControlCollection();
        public XlPageLayoutBuilder(Page page, Native.XlExportContext context) { }
        protected PointF InitialLayoutLocation => PointF.Empty;
    }
}

namespace DevExpress.XtraPrinting.Export.Xl
{
    public class NewExcelExportProvider
    {
        public NewExcelExportProvider(Stream stream, Native.XlExportContext context, Native.ProgressMaster progress) { Stream = stream; }
        protected Stream Stream { get; }
    }
}

namespace DevExpress.XtraPrinting.BrickExporters
{
    public class BrickBaseExporter { }

    /// <summary>Lays a page's bricks out, moved to the clip rectangle, into the builder.</summary>
    public class PageExporter : BrickBaseExporter
    {
        private readonly Native.PSPage page;
        public PageExporter(Native.PSPage page) { this.page = page; }
        public void ProcessLayout(Export.XlPageLayoutBuilder builder, PointF pos, RectangleF clipRect)
        {
            foreach (Native.Brick brick in page.Bricks)
            {
                RectangleF r = brick.Rect;
                r.Offset(clipRect.X + pos.X, clipRect.Y + pos.Y);
                builder.layoutControls.Add(r);
            }
        }
    }

    public class ExportersFactory
    {
        public static BrickBaseExporter CreateExporter(object brick) => new BrickBaseExporter();
        public BrickBaseExporter GetExporter(object brick) => new BrickBaseExporter();
    }
}
