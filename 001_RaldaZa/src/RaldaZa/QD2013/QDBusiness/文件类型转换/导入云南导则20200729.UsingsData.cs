using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Data.Common;
using System.Data.SQLite;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model.工具类.ClHz;

using RaldaZa.QD2013.QDBusiness;
using System.Collections.Concurrent;
using PdfSharp.Pdf;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, IFjDzTranf
    {
    }
}
