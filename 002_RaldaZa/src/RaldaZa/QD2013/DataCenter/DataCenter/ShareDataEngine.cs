using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core;
using RaldaZa.QD2013.Data.UserAccounts;
using RaldaZa.QD2013.DataCenter.DataCache;
namespace RaldaZa.QD2013.DataCenter.DataCenter
{
    /// <summary>
    /// 共享数据访问引擎
    /// </summary>
    public class ShareDataEngine
    {
        /// <summary>
        /// 获取目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public DataTable GetCatalogs(string path)
        {
            // The empty second argument is passed to the base class as the password, as in every
            // method here.
            return new ShareDataBll(path,"").GetCatalogs();
        }

        /// <summary>
        /// 获取标准信息
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public DataTable GetInfo(string path)
        {
            return new ShareDataBll(path,"").GetInfo();
        }

        /// <summary>
        /// 获取材料价格
        /// </summary>
        /// <param name="path"></param>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetMatarials(string path, List<string> calist)
        {
            // Each engine call builds a fresh ShareDataBll with an empty password, so nothing is
            // reused between calls.
            ShareDataBll bll = new ShareDataBll(path,"");
            return bll.GetMatarials(calist);
        }

        /// <summary>
        /// 获取清单
        /// </summary>
        /// <param name="path"></param>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetBills(string path, List<string> calist)
        {
            ShareDataBll bll = new ShareDataBll(path,"");
            return bll.GetBills(calist);
        }

        /// <summary>
        /// 获取定额
        /// </summary>
        /// <param name="path"></param>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetRations(string path, List<string> calist)
        {
            ShareDataBll bll = new ShareDataBll(path,"");
            return bll.GetRations(calist);
        }

        /// <summary>
        /// 获取定额
        /// </summary>
        /// <param name="path"></param>
        /// <param name="rid"></param>
        /// <returns></returns>
        public DataTable GetRation(string path,string rid)
        {
            return new ShareDataBll(path,"").GetRation(rid);
        }
        /// <summary>
        /// 获取材料
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mid"></param>
        /// <returns></returns>
        public DataTable GetMaterial(string path, string mid)
        {
            return new ShareDataBll(path,"").GetMaterial(mid);
        }
        /// <summary>
        /// 获取清单
        /// </summary>
        /// <param name="path"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public DataTable GetBill(string path, string bid)
        {
            return new ShareDataBll(path,"").GetBill(bid);
        }

        /// <summary>
        /// 获取定额详细
        /// </summary>
        /// <param name="path"></param>
        /// <param name="rid"></param>
        /// <returns></returns>
        public DataTable GetRationDetail(string path, string rid)
        {
            return new ShareDataBll(path,"").GetRationDetail(rid);
        }
    }
    public class ShareDataBll : BaseSqliteDbDal
    {

        public ShareDataBll() : base() { }

        public ShareDataBll(string path, string pwd)
            : base(path, pwd)
        {

        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal. A null value
        /// becomes an empty literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取目录
        /// </summary>
        /// <returns></returns>
        public DataTable GetCatalogs()
        {
            string sql = "SELECT * FROM Catalogs";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetInfo()
        {
            string sql = "select * from 信息";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取材料
        /// </summary>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetMatarials(List<string> calist)
        {
            string sql = "select * from 材料 where 目录 in (";
            foreach (string s in calist)
            {
                sql += " '" + EscapeSql(s) + "' ,";
            }
            // Cuts the trailing " ," left by the final item. calist must hold at least one
            // entry; with none, the cut eats into the statement text itself.
            sql = sql.Remove(sql.Length - 2, 2);
            sql += ")";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取清单
        /// </summary>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetBills(List<string> calist)
        {
            string sql = "select * from 清单 where 目录 in (";
            foreach (string s in calist)
            {
                sql += " '" + EscapeSql(s) + "' ,";
            }
            // Same trim as in GetMatarials, so calist must again be non-empty.
            sql = sql.Remove(sql.Length - 2, 2);
            sql += ")";
            // Any query failure returns null rather than throwing, so callers of GetBills must
            // check for null.
            try
            {
                return DbHelper.ExecuteDataTable(sql);
            }
            catch { return null; }
            
        }

        /// <summary>
        /// 获取定额
        /// </summary>
        /// <param name="calist"></param>
        /// <returns></returns>
        public DataTable GetRations(List<string> calist)
        {
            string sql = "select * from 定额 where 目录 in (";
            foreach (string s in calist)
            {
                sql += " '" + EscapeSql(s) + "' ,";
            }
            // Same trim as in GetMatarials, so calist must again be non-empty.
            sql = sql.Remove(sql.Length - 2, 2);
            sql += ")";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取定额按ID
        /// </summary>
        /// <param name="rid"></param>
        /// <returns></returns>
        public DataTable GetRation(string rid)
        {
            // Returns the matching rows as a table; an unknown ID yields an empty table, not null.
            string sql = "SELECT * FROM 定额 WHERE ID ='" + EscapeSql(rid) + "'";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取材料按ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMaterial(string id)
        {
            string sql = "SELECT * FROM 材料 WHERE ID ='" + EscapeSql(id) + "'";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取清单按ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetBill(string id)
        {
            string sql = "SELECT * FROM 清单 WHERE ID ='" + EscapeSql(id) + "'";
            return DbHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取定额详细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetRationDetail(string id)
        {
            string sql = "SELECT * FROM 定额详细 WHERE ID ='" + EscapeSql(id) + "'";
            return DbHelper.ExecuteDataTable(sql);
        }
    }
}
