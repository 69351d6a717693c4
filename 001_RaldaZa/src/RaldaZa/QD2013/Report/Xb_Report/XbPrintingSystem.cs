using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace RaldaZa.QD2013.Report.Xb_Report
{
    /// <summary>
    /// 打印系统：收集合并导出的各报表文档
    /// </summary>
    public class XbPrintingSystem : PrintingSystem
    {
        public List<Document> Documents { get; } = new List<Document>();

        /// <summary>每页一个表头</summary>
        public bool IsUseOnePageOneHeaderModel { get; set; }
    }
}
