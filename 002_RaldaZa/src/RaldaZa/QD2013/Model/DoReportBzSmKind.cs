namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 调用打印报表类型
    /// </summary>
    public enum DoReportBzSmKind
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0x00,
        /// <summary>
        /// 预览
        /// </summary>
        Preview = 0x01,
        /// <summary>
        /// 打印
        /// </summary>
        Print = 0x02,
        /// <summary>
        /// 导出为Excel
        /// </summary>
        Excel = 0x03,
        /// <summary>
        /// 导出为Pdf
        /// </summary>
        Pdf = 0x04
    }
}
