/*
 * Lays out a list of printing-system pages one below another for Excel export, and records the
 * point where each page ends as row breaks stored under a bookmark. BuildLayoutControls gives this
 * builder and each non-null page to an XbPageExporter, starting at a running location. After each
 * page, the location moves down by that page's height. Brick exporters come from a factory that is
 * created the first time it is needed and then reused.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraPrinting.BrickExporters;
using DevExpress.XtraPrinting.Native;
using RaldaZa.QD2013.Report.GenerateNewData;
namespace RaldaZa.QD2013.Report
{
    public class XbXlsPageLayoutBuilder : XlPageLayoutBuilder
    {
        private ExportersFactory _factory;
        private Page _page;
        private XlExportContext _xlsExportContext;
        private List<PSPage> _pages;
        private int[] _pageIndices;
        private string bookmark;

        public XbXlsPageLayoutBuilder(string bookmark, List<PSPage> pages, int[] pageIndices, Page page, XlExportContext xlsExportContext) :
          base(page, xlsExportContext)
        {
            this._page = page;
            this._xlsExportContext = xlsExportContext;
            this._pages = pages;
            this._pageIndices = pageIndices;
            this.bookmark = bookmark;
        }

        public LayoutControlCollection BuildLayoutControls()
        {
            PointF currentLayoutLocation;
            // Starts a new collection on each call, so the row counts taken below only reflect the
            // pages of this call.
            layoutControls = new LayoutControlCollection();
            currentLayoutLocation = this.InitialLayoutLocation;
            List<int> lineNums = new List<int>();
            foreach (PSPage pageForSpace in _pages)
            {
                if (pageForSpace != null)
                {
                    var pendwsa = new XbPageExporter(pageForSpace);
                    pendwsa.ProcessLayout(this, new PointF(0, 0), new RectangleF(currentLayoutLocation, pageForSpace.PageSize));

                    //这段算是在计算每一页 高度...
                    float height = pageForSpace.Bricks.Sum(x => x.Rect.Height);
                    // Moves down by whichever is smaller, the summed brick heights or the clipped
                    // page height. For example, bricks summing 300 on a 1000-high page move Y by
                    // 300, and bricks summing 1200 move it by 1000.
                    if (height < pageForSpace.ClippedPageSize.Height)
                        currentLayoutLocation = new PointF(currentLayoutLocation.X, currentLayoutLocation.Y + height);
                    else
                        currentLayoutLocation = new PointF(currentLayoutLocation.X, currentLayoutLocation.Y + pageForSpace.ClippedPageSize.Height);

                    // Adds one entry for each non-null page, taken after that page is laid out,
                    // which marks where the page ends.
                    lineNums.Add(ExcelRowBreakUnit.CalcRowNum(layoutControls));
                }
            }

            //保存当前 这个项目下的  行数 计算 中的 分页符
            ExcelRowBreakUnit.AddRowBreak(bookmark, lineNums);
            return layoutControls;
        }

        public ExportContext ExportContext
        {
            get { return _xlsExportContext; }
        }

        internal BrickBaseExporter CreateBrickExporter(IPrintingSystemContext context, object brick)
        {
            // Without a printing system, the static CreateExporter is used instead of the cached
            // factory.
            if (context == null || context.PrintingSystem == null)
                return ExportersFactory.CreateExporter(brick);
            return this.GetExportersFactory().GetExporter(brick);
        }

        internal ExportersFactory GetExportersFactory()
        {
            if (_factory == null)
                _factory = new ExportersFactory();
            return _factory;
        }
    }
}
