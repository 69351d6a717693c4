using DevExpress.XtraPrinting.BrickExporters;
using DevExpress.XtraPrinting.Native;

namespace RaldaZa.QD2013.Report
{
    /// <summary>
    /// 单页导出：把一页的内容排入 Xls 分页布局
    /// </summary>
    public class XbPageExporter : PageExporter
    {
        public XbPageExporter(PSPage page) : base(page)
        {
        }
    }
}
