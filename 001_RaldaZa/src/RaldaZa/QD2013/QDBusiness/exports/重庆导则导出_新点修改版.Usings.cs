using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
    }
}
