namespace RaldaZa.QD2013.Report.Common
{
    /// <summary>
    /// 报表配置的目录名与文件名
    /// </summary>
    public static class DataSetHelper
    {
        /// <summary>报表配置目录名</summary>
        public const string reportCatalogName = "XlsReport";
        /// <summary>报表项目配置文件名</summary>
        public const string xlsxReportProjectFileName = "ReportProject.xml";
    }
}
