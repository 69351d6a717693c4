/*
 * Manages a ration (quota) SQLite database whose tables are exposed as MyTable properties, and
 * turns code lists into SQL filters for reading and deleting rations and their content rows.
 * GetWhere builds the shared CatalogCode condition used by the select and delete-by-code methods.
 * The file/password constructor stores the path and password, which the detail query that attaches
 * the material database needs. To delete by code, remove the content rows before the rations,
 * since the content delete finds its rows through the ration table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Entity;
using Dapper.Rainbow.Sqlite;
using RaldaZa.QD2013.Data.Resources.ComposeResource;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Data
{
    /// <summary>
    /// 定额库
    /// </summary>
    public class DbDe : MySqliteDb<DbDe>
    {
        /// <summary>
        /// Set only by the file/password constructor; the other constructors leave this and _pwd
        /// null.
        /// </summary>
        protected readonly string _path;
        protected readonly string _pwd;
        // 数据表
        public MyTable<RationCatalog> RationCatalog { get; set; }
        public MyTable<Ration> Ration { get; set; }
        public MyTable<RationContent> RationContent { get; set; }
        public MyTable<RationWork> RationWork { get; set; }

        /// <summary>
        /// Like the other constructors, this relies on AutoBackup to set up the connection and
        /// tables.
        /// </summary>
        public DbDe()
        {
            this.AutoBackup();
        }

        public DbDe(string conStr)
        {
            this.AutoBackup(conStr);
        }

        public DbDe(string file, string pwd)
        {
            this.AutoBackup(file, pwd);
            _path = file;
            _pwd = pwd;
        }

        /// <summary>
        /// Turns a code list into catalog-code conditions joined by " Or ". Entries are split on
        /// ',' or ';', and single quotes are doubled first. Example: "A01~A05,B02" gives
        /// "CatalogCode &gt;= 'A01' And CatalogCode &lt;= 'A05' Or CatalogCode = 'B02'".
        /// </summary>
        private StringBuilder GetWhere(string bmCode)
        {
            // Quote doubling happens before splitting, so each piece is already escaped when put
            // into quotes. A null bmCode throws here, and this method does not check for it.
            var wheres = bmCode.Replace("'", "''").Split(new char[] { ',', ';' });
            var sbWhere = new StringBuilder();
            foreach (var code in wheres)
            {
                string sql = "";
                if (code.Contains("~"))
                {
                    // Only the first two pieces are used, so "A~B~C" becomes the range A to B.
                    var codes = code.Split(new char[] { '~' });
                    sql = string.Format("CatalogCode >= '{0}' And CatalogCode <= '{1}'", codes[0], codes[1]);
                }
                else
                {
                    sql = string.Format("CatalogCode = '{0}'", code);
                }
                if (sbWhere.Length > 0) sbWhere.Append(" Or ");
                sbWhere.Append(sql);
            }
            return sbWhere;
        }

        /// <summary>
        /// 根据定额编码查询定额内容
        /// </summary>
        /// <param name="bmCode">定额编码</param>
        /// <returns></returns>
        public IEnumerable<Ration> SelectRationsByCode(string bmCode )
        {
            // Null or empty input returns null rather than an empty sequence, so callers must
            // check for null.
            if (string.IsNullOrEmpty(bmCode))
                return null;
            // The single-character code "*" selects every ration with no filter.
            if(bmCode =="*")
                return Ration.All();
            var sbWhere = GetWhere(bmCode);
            if (sbWhere.Length > 0)
                return Ration.SelectRation(sbWhere.ToString());
            return null;
        }

        

        /// <summary>
        /// 根据编码删除定额
        /// </summary>
        /// <param name="bmCode">定额编码</param>
        public void DeleteRationContentsByCode(string bmCode)
        {
            var sbWhere = GetWhere(bmCode);
            // The subquery reads ration IDs from the Ration table, so this must run before
            // DeleteRationByCode. If it runs afterwards, it matches nothing and the content rows
            // are left behind.
            RationContent.DeleteLike("Rationid IN (select ID from [" + Ration.TableName + "] where " + sbWhere + ")");
        }

        /// <summary>
        /// 根据编码删除定额
        /// </summary>
        /// <param name="bmCode"></param>
        public void DeleteRationByCode(string bmCode)
        {
            var sbWhere = GetWhere(bmCode);
            Ration.DeleteLike(sbWhere.ToString());
        }



        /// <summary>
        /// 根据定额内容Id查询定额明细
        /// </summary>
        /// <param name="rationId">定额内容Id</param>
        /// <returns></returns>
        public IEnumerable<RationContent> SelectRationContentByRationId(string rationId,string n)
        {
            if (string.IsNullOrEmpty(rationId))
                return null;
            long idValue;
            // The parse guarantees rationId is an integer before it is concatenated into the SQL
            // on the Where line.
            if (!long.TryParse(rationId, out idValue))
                return null;
            var sb = new StringBuilder();

            // This uses _path and _pwd, which are null unless the instance was built with the
            // file/password constructor.
            var dbHelper = new DBInfoBll(_path, _pwd);
            var model = dbHelper.GetModelList("").FirstOrDefault();
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string mpath = string.Empty;
            if (model != null)
                mpath = model.MaterialDB;
            // MaterialDB is taken as a path relative to the application base directory. With no
            // model row, mpath stays empty and the base directory itself is attached.
            mpath = System.IO.Path.Combine(path, mpath);
            // The material database is attached as "mate" using the same password as this
            // database, in the same command batch as the SELECT.
            sb.Append("Attach Database '" + mpath + "' AS mate Key '" + _pwd + "' ;");
            sb.Append(" SELECT * ");
            // Each content row gets a Name column, which is the clmc of the clb row whose clbm
            // matches its own.
            sb.Append(" , (SELECT ckb.clmc FROM clb ckb WHERE ckb.clbm = cad.clbm) AS Name  FROM decontent cad");
            sb.Append(" Where Rationid = " + rationId + " ;");
            return RationContent.SelectRationContentById(sb.ToString());
        }

        /// <summary>
        /// 根据定额内容Id查询定额明细
        /// </summary>
        /// <param name="rationId">定额内容Id</param>
        /// <returns></returns>
        public IEnumerable<RationContent> SelectRationContentByRationId(string rationId)
        {
            if (string.IsNullOrEmpty(rationId))
                return null;
            long idValue;
            if (!long.TryParse(rationId, out idValue))
                return null;
            var sb = new StringBuilder();
            // This overload runs without the attach step, so clb must be reachable from the
            // current connection.
            sb.Append(" SELECT * ");
            sb.Append(" , (SELECT ckb.clmc FROM clb ckb WHERE ckb.clbm = cad.clbm) AS Name  FROM decontent cad");
            sb.Append(" Where Rationid = " + rationId + " ;");
            return RationContent.SelectRationContentById(sb.ToString());
        }

        /// <summary>
        /// 添加工作内容
        /// </summary>
        /// <param name="obj"></param>
        public void InsertRationWork(object obj)
        {
            RationWork.Insert(obj);
        }

        /// <summary>
        /// 查询工作内容Id
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RationWork> GetMaxId()
        {
            return RationWork.SelectMaxRationWorkId();
        }

        /// <summary> 
        /// 修改定额信息
        /// </summary>
        /// <param name="rationId">定额Id</param>
        public void UpdataRation(int rationId, Core.Standard.Model.Ration rationModel)
        {
            Ration.Update(rationId,rationModel);

        }

        /// <summary> 
        /// 修改定额信息
        /// </summary>
        /// <param name="rationId">定额Id</param>
        public void UpdataRationId(int rationId, int workid)
        {
            Ration.UpdateRationId(rationId, workid);
        }

        /// <summary> 
        /// 修改定额信息
        /// </summary>
        /// <param name="rationId">定额Id</param>
        public void UpdataRation(int rationId, string property, string str)
        {
            Ration.UpdateRation(rationId, property, str);
        }

        /// <summary> 
        /// 根据工作内容查询工作内容信息
        /// </summary>
        /// <param name="gznr">工作内容</param>
        public IEnumerable<RationWork> GetRationWorkByGznr(string gznr)
        {
            // A null gznr is treated as empty, and single quotes are doubled so the text can sit
            // inside the quoted literal.
            var where = "WorkContent = '" + (gznr ?? string.Empty).Replace("'", "''") + "'";
            return RationWork.Select(where);
        }

        /// <summary> 
        /// 获取工作内容编码和工作内容Id
        /// </summary>
        /// <param name="id">工作内容Id</param>
        public int SelectRationWorkIdCount(int id)
        {
            // The call takes the first row's Workid and converts it to int. If no row matches,
            // indexing [0] throws ArgumentOutOfRangeException.
            return Ration.SelectRationWorkIdCount("workid = '" + id + "'").ToList()[0].Workid.ToInt();
        }
    }
}
