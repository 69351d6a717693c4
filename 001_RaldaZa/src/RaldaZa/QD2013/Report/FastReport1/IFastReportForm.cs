using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Report.FastReport1
{
}
