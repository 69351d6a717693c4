using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆指标导则导出 : DzExportBase
    {
    }
}
