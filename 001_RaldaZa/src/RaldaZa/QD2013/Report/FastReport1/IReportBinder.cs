using System;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 输出文件的装订器（Excel、PDF）：装入准备好的报表，保存为文件
    /// </summary>
    public interface IReportBinder : IDisposable
    {
        bool FillReport(FastReport.Report report, string localFilePath, bool isUse2007 = false);

        bool Save(string filename);
    }
}
