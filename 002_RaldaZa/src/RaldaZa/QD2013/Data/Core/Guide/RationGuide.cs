/*
 * Reads and writes rows of the RationGuide table in a SQLite database opened through the base
 * class with a path and password. Single-row inserts, updates, deletes and lookups bind their
 * values as parameters, while batch inserts and list deletes build literal SQL text. Every query
 * result is turned into a model by DataRowToModel, which fills only the columns that hold values.
 * GetList also attaches a second database file, named in the DBInfo table, so that each guide row
 * can be joined with its RationListing row.
 */
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Guide;
using RaldaZa.QD2013.Data.Core.Guide.Interface;
using RaldaZa.QD2013.Data.Resources.ComposeResource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace RaldaZa.QD2013.Data.Core.Guide
{
    /// <summary>
    /// 数据访问类:RationGuide
    /// </summary>
    public class RationGuide : BaseSqliteDbDal, IRationGuide
    {
        /// <summary>
        /// The path and password are kept by the base class, and GetList reuses them as _path and
        /// _pwd to find and open the attached listing database.
        /// </summary>
        public RationGuide(string path,string pwd) : base(path, pwd)
        {
        }

        /// <summary>
        /// Because GetMaxField returns 1 for an empty table, this gives 1 both when no rows exist
        /// and when the highest ID is 1.
        /// </summary>
        public int GetMaxId()
        {
            return GetMaxField("ID");
        }
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model)
        {
           // Appending last_insert_rowid() makes the same command return the ID that SQLite gave
           // the new row, so the caller gets the key without a second query.
           StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into RationGuide(");
            strSql.Append("WCID,ListingID,RationRange)");
			strSql.Append(" values (");
            strSql.Append("@WCID,@ListingID,@RationRange)");
		    strSql.Append(";select last_insert_rowid()");

            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ListingID", DbType.Int32,8),
					new SQLiteParameter("@WCID", DbType.Int32,8),
					new SQLiteParameter("@RationRange", DbType.String)};
            // Values are set by array index and not by name, so each index must match the order of
            // the parameter array, which differs from the column order in the SQL text.
            parameters[0].Value = model.ListingID;
            parameters[1].Value = model.WCID;
            parameters[2].Value = model.RationRange;

           object obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null scalar is reported as 0, which callers can tell apart from a real row ID.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
       
        /// <summary>
        /// 批量添加数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Insert(List<RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide> list)
        {
            // Each model becomes its own complete INSERT statement with its ID written in as a
            // literal, so IDs from the models are kept and are not assigned by SQLite.
            List<string> sqlList = new List<string>(); 
            for (int i = 0; i < list.Count; i++)
            {
                sqlList.Add(GenergalInsertSql(list[i]));
            }

            int ret = DbHelper.ExecuteNonQuery(sqlList);

            // True means only that the helper reported at least one affected row for the whole
            // list; it does not show that every statement succeeded.
            if (ret > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model)
        {
        StringBuilder strSql=new StringBuilder();
            strSql.Append("update RationGuide set ");
            strSql.Append("WCID=@WCID,");
            strSql.Append("ListingID=@ListingID,");
            strSql.Append("RationRange=@RationRange");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ListingID", DbType.Int32,8),
					new SQLiteParameter("@WCID", DbType.Int32,8),
					new SQLiteParameter("@RationRange", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = model.ListingID;
            parameters[1].Value = model.WCID;
            parameters[2].Value = model.RationRange;
            parameters[3].Value = model.ID;

            // Returns false when no row has the given ID, because zero rows are updated.
            int rows = DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {		
            StringBuilder strSql=new StringBuilder();

                strSql.Append("delete from RationGuide ");
                strSql.Append(" where ID=@ID" );

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
			parameters[0].Value = ID;


            int rows = DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist )
        {
            // Input such as "1, '2',x" keeps only the whole numbers, so the IN list becomes 1,2
            // and items that do not parse are dropped silently.
            StringBuilder strSql=new StringBuilder();

            List<string> ids = new List<string>();
            foreach (string item in (IDlist ?? string.Empty).Split(','))
            {
                int id;
                if (int.TryParse(item.Trim().Trim('\''), out id))
                {
                    ids.Add(id.ToString());
                }
            }

                strSql.Append("delete from RationGuide ");
                // Only integers that have been parsed and written back out again are joined into
                // the SQL text, so the IN list never holds the caller's raw text.
                strSql.Append(" where ID in (" + string.Join(",", ids) + ")  " );

            int rows = DbHelper.ExecuteNonQuery(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide GetModel(int ID)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select  ID,WCID,ListingID,RationRange from RationGuide ");
			strSql.Append(" where ID=@ID" );

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
			parameters[0].Value = ID;


            // The model created here is not returned; the result is either the mapped first row or
            // null.
            RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model=new RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide();
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // Only the first row is used, which is enough because ID is the key being matched.
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide GetModel(string listingID,string workID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ID,WCID,ListingID,RationRange from RationGuide ");
            // If more than one row has the same ListingID and WCID, only the first row returned is
            // mapped.
            strSql.Append("where ListingID=@ListingID and WCID=@WCID");

            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@WCID", DbType.String),
					new SQLiteParameter("@ListingID", DbType.String)
			};
            parameters[0].Value = workID;
            parameters[1].Value = listingID;
           
            RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model = new RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide();
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetModelData(string listingID, string workID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ID,WCID,ListingID,RationRange from RationGuide ");
            strSql.Append("where ListingID=@ListingID and WCID=@WCID");

            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@WCID", DbType.String),
					new SQLiteParameter("@ListingID", DbType.String)
			};
            parameters[0].Value = workID;
            parameters[1].Value = listingID;

            RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model = new RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide();
            // Returns the same rows as GetModel(string, string), but as a DataSet whose table is
            // named "T", and every matching row is kept.
            return DbHelper.ExecuteDataSet(strSql.ToString(), "T", parameters);
           
        }
        /// <summary>
        /// 把dataRow转为Model实体对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide DataRowToModel(DataRow row)
        {
            RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model = new RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide();
            if (row != null)
            {
                // DBNull.ToString() returns an empty string, so a NULL column fails this check and
                // the model keeps its default value; any other text that is not an integer makes
                // int.Parse throw.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["WCID"] != null && row["WCID"].ToString() != "")
                {
                    model.WCID = int.Parse(row["WCID"].ToString());
                }
                if (row["ListingID"] != null && row["ListingID"].ToString() != "")
                {
                    model.ListingID = int.Parse(row["ListingID"].ToString());
                }
                // A NULL RationRange passes this check and becomes an empty string.
                if (row["RationRange"] != null)
                {
                    model.RationRange = row["RationRange"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            string listingDBName = string.Empty;
            // Only the first DBInfo row counts; its ListingDB value is a file name relative to the
            // application base directory, for example "x.db" becomes BaseDirectory + "x.db".
            var cxdbInfo = new DBInfoBll(_path, _pwd).GetModelList("").FirstOrDefault();
            if (cxdbInfo != null)
            {
                listingDBName = cxdbInfo.ListingDB;
            }
            else
            {
                // With no DBInfo row there is no listing database to attach, so the method returns
                // null and not an empty DataSet.
                return null;
            }
            listingDBName = System.AppDomain.CurrentDomain.BaseDirectory + listingDBName;
            // Each branch writes the ATTACH statement with a different KEY clause, and single
            // quotes in the path and password are doubled so they fit inside SQL string literals.
            if (SqLiteDbHelper.IsSqliteOrgFile(listingDBName))
            {
                strSql.Append("ATTACH DATABASE '" + listingDBName.Replace("'", "''") + "' AS ListingDB KEY '';");
            }
            else if (!string.IsNullOrEmpty(_pwd))
            {
                strSql.Append("ATTACH DATABASE '" + listingDBName.Replace("'", "''") + "' AS ListingDB KEY '" + _pwd.Replace("'", "''") + "';");
            }
            else
            {
                strSql.Append("ATTACH DATABASE '" + listingDBName.Replace("'", "''") + "' AS ListingDB;");
            }
            // The ATTACH and the SELECT run as one command text separated by a semicolon, so the
            // ListingDB alias exists by the time the join is evaluated.
            strSql.Append("select * from RationGuide ");
            // The left join keeps guide rows with no matching listing, and select * returns the
            // columns of both tables.
            strSql.Append("Left Join ListingDB.RationListing ON RationGuide.ListingID=RationListing.ID ");
            // strWhere is added as raw SQL after "where"; an empty or blank value returns all
            // rows, and a null value throws when Trim is called.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "T");
        }

        /// <summary>
        /// 获取指定最大值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int GetMaxField(string FieldName)
        {
            // FieldName is placed straight into the SQL text, so it must be a column name of
            // RationGuide.
            string strSql = "select max(" + FieldName + ") FROM RationGuide";
            object count = DbHelper.ExecuteScalar(strSql);
            if (count == null)
            {
                // MAX over an empty table gives NULL, so both the null and the DBNull cases fall
                // back to 1.
                return 1;
            }
            else if (count is DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(count.ToString());
            }
        }

        /// <summary>
        /// 通用插入语句Sql
        /// </summary>
        /// <returns></returns>
        public string GenergalInsertSql(RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model)
        {
            StringBuilder strSql = new StringBuilder();
            string strKey = string.Empty;
            string strValue = string.Empty;
            strSql.Append("insert into RationGuide(");
            // ID is always written, so the statement keeps the model's key even when it is 0.
            strKey += "ID,";
            strValue += "'" + model.ID + "',";
            if (model.WCID != null)
            {
                strKey += "WCID,";
                strValue += "'" + model.WCID + "',";
            }
            if (model.ListingID != null)
            {
                strKey += "ListingID,";
                strValue += "'" + model.ListingID + "',";
            }
            // An empty or null RationRange leaves the column out of the statement, so the database
            // default is used instead of an empty string.
            if (!string.IsNullOrEmpty(model.RationRange))
            {
                strKey += "RationRange,";
                strValue += "'" + model.RationRange.Replace("'", "''") + "',";
            }
            // Each part ends with a trailing comma, which is trimmed here; for example ID 5, WCID
            // 2, ListingID 9 and RationRange a'b give insert into
            // RationGuide(ID,WCID,ListingID,RationRange) values ('5','2','9','a''b').
            strSql.Append(strKey.TrimEnd(','));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strValue.TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }
    }
}
