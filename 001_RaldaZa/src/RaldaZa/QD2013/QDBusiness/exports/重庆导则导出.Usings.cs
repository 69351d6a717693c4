using DevExpress.XtraSpreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Web;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出
	{
	}
}
