using RaldaZa.CloudClientLibs.Moudles;
using RaldaZa.Platform.Business.Helpers;
using RaldaZa.QuanDeFengZhuang;
using RaldaZa.QuanDeFengZhuang.QuanDeWinHelpers;
using RaldaZa.QuanDeFengZhuang.Tables;
using DevExpress.XtraSpreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Web;
using System.Windows.Forms;
using QDBLL;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出
	{
	}
}
