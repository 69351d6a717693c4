using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出 : DzExportBase
    {
    }
}
