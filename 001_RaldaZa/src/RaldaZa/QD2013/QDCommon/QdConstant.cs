namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 报表方案文件常量
    /// </summary>
    public static class QdConstant
    {
        /// <summary>默认报表方案(省份目录下)</summary>
        public const string ReportFileName = "Report.zip";
        /// <summary>报表方案打开/保存对话框的过滤</summary>
        public const string OpenFileDialogFilter = "*.zip|*.zip";
    }
}
