using System.Data;
using System.IO;
using RaldaZa.QD2013.QDCommon.DBUtility;

namespace RaldaZa.QD2013.Model
{
    public static partial class XxjDbHelper
    {
        /// <summary>
        /// 信息价库的材料类别（XXJCLLB）：ID、编码、名称与上级ID，供价格窗体建类别树
        /// </summary>
        public static DataTable GetXxjClass(string dbPath)
        {
            if (!File.Exists(dbPath)) return null;
            var connstr = string.Format(CaseLinkStr(), dbPath);
            return DbHelperOleDb.QueryTable(connstr, "select ID, LBBM as Code, LBMC as Name, ParentID from XXJCLLB");
        }
    }
}
