namespace RaldaZa.QD2013
{
    /// <summary>报表格式：费用表的表格类型名</summary>
    public static class ReportFormat
    {
        public static class FormatEntity
        {
            public const string prjzzrgf = "prjzzrgf";
            public const string prjzljf = "prjzljf";
            public const string prjzzfwf = "ZCBFWF";
        }
    }
}
