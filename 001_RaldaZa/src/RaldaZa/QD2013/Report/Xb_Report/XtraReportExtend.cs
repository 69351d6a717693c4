using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace RaldaZa.QD2013.Report.Xb_Report
{
    /// <summary>
    /// 报表：打印系统为 XbPrintingSystem，可合并多个报表的文档
    /// </summary>
    public class XtraReportExtend : XtraReport
    {
        public XtraReportExtend()
        {
            PrintingSystem = new XbPrintingSystem();
        }

        /// <summary>从报表布局文件创建报表</summary>
        public static XtraReport FromFile(string fileName, bool loadState)
        {
            var report = new XtraReportExtend();
            report.LoadLayout(fileName);
            return report;
        }

        /// <summary>把数据源绑定到报表</summary>
        public static void ReportBindingSource(XtraReport report, BindingSource bindingSource)
        {
            report.DataSource = bindingSource;
        }
    }
}
