using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;
using RaldaZa.ErrorTracker.ErrorObject;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Common.RaldaZaUtil;
using RaldaZa.Framework.Excel;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.TypeRelated;
using RaldaZa.GongLiang;
using RaldaZa.QD2013.Business;
using RaldaZa.QD2013.Edit;
using RaldaZa.QD2013.Model;
using RaldaZa.Report;
using RaldaZa.tts;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
    }
}
