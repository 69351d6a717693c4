using System.Data;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    /// <summary>
    /// 报表数据：按单位工程生成，绑定到报表
    /// </summary>
    public class ReportData : DataSet
    {
    }

    /// <summary>
    /// 报表数据生成：记录当前生成数据的单位工程
    /// </summary>
    public class GenerateReportDataHelper
    {
        public GcCatalog CurGcCatalog { get; private set; }

        public void ChangeCurGcCatalog(GcCatalog gcCatalog, bool isRefresh)
        {
            CurGcCatalog = gcCatalog;
        }
    }
}
