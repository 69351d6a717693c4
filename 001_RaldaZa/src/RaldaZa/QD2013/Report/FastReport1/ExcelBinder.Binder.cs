namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ExcelBinder : IReportBinder
    {
        public void Dispose()
        {
            Close();
        }
    }
}
