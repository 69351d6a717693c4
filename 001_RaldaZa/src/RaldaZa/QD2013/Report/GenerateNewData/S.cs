using System.Xml.Linq;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    /// <summary>报表配置 XML 的属性名（与 ReportConfigExtend 写出的一致）</summary>
    public static class S
    {
        public const string ReportName = "Name";
        public const string ReportPath = "Path";
        public const string ReportRemark = "Remark";
        public const string ReportChecked = "Checked";
        public const string ReportCommon = "IsSelected";
        public const string ReportCore = "IsSelectedOn1";
        public const string FreezeRowNum = "FreezeRowNum";
        public const string FreezeColNum = "FreezeColNum";

        public static XName XName(this string name)
        {
            return System.Xml.Linq.XName.Get(name);
        }
    }
}
