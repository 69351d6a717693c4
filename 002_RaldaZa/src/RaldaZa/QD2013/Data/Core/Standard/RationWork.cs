/*
 * Provides data access for the ISI_RationWork table in a SQLite database, where each row pairs an
 * integer ID with a GZNR text value. Some writes bind SQLiteParameter values, while others build
 * literal SQL text and double single quotes through EscapeSql. Batch inserts build one statement
 * per model with GenergalInsertSql and pass the whole list to DbHelper.ExecuteNonQuery in one
 * call. Reads go through DbHelper.ExecuteDataTable and turn the first row, or each row, into a
 * model with DataRowToModel or DataRowIdToModel.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard
{
   public  class RationWork : BaseSqliteDbDal,IRationWork
    {
        #region 构造
        /// <summary>
        /// Passes the database path and password unchanged to the base constructor.
        /// </summary>
        public RationWork(string path, string pwd)
            : base(path, pwd)
        {
        }
        #endregion

        #region RaldaZaDAL.ISI_RationWorkDAL成员


        /// <summary>
        /// Returns the largest stored ID through GetMaxField. On an empty table that value is 1,
        /// not 0, so a caller adding one gets 2 for the first row.
        /// </summary>
        public int GetMaxId()
        {
            return this.GetMaxField("ID");
        }


        public int Insert(RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ISI_RationWork (");
            strSql.Append("ID,GZNR)");
            strSql.Append(" values (");
            strSql.Append("@id,@gznr)");
            SQLiteParameter[] parameters = new SQLiteParameter[]{  
					new SQLiteParameter("@id", DbType.Int32,8),
                    new SQLiteParameter("@gznr", DbType.String)
					};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.GZNR;

            // The ExecuteScalar result is converted to an int, and a null result maps to 0.
            object obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(List<RaldaZa.QD2013.Data.Core.Standard.Model.RationWork> list)
        {
            List<string> strSqlist = new List<string>();

            // The first model gets the largest stored ID plus one, and each later model gets the
            // next integer, which overwrites any ID the caller set. For example, with a largest ID
            // of 7 and three models, the IDs become 8, 9 and 10.
            int id = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                {
                    id = GetMaxId() + 1;
                    list[i].ID = id;
                }
                else
                {
                    list[i].ID = ++id;
                }
                strSqlist.Add(GenergalInsertSql(list[i]));
            }
           // All statements go to DbHelper in one call with no parameters, and its result is
           // returned unchanged. An empty list never calls GetMaxId and sends an empty statement
           // list.
           return   DbHelper.ExecuteNonQuery(strSqlist, null);
           
        }

        /// <summary>
        /// Unlike Insert(List), this keeps each model's own ID instead of numbering the models from
        /// GetMaxId.
        /// </summary>
        public int InsertNew(List<RaldaZa.QD2013.Data.Core.Standard.Model.RationWork> list)
        {
          
            List<string> strSqlist = new List<string>();
            for (int i = 0; i < list.Count;  i++)
            {
               
                strSqlist.Add(GenergalInsertSql(list[i]));
            }
            return DbHelper.ExecuteNonQuery(strSqlist, null);
        }
       
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ISI_RationWork set ");
            strSql.Append("GZNR=@gznr");
            strSql.Append(" where ID=@id");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@gznr", DbType.String),
					new SQLiteParameter("@id", DbType.Int32,8)
					};
            parameters[0].Value = model.GZNR;
            parameters[1].Value = model.ID;

            // Returns true when at least one row with the ID was changed, and false when no row
            // matched.
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool UpdateById(string gznr, int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ISI_RationWork set ");
            // Builds literal SQL instead of parameters. EscapeSql doubles quotes in gznr, so
            // O'Neil is written as 'O''Neil', and the integer ID is compared as quoted text.
            strSql.Append("GZNR='" + EscapeSql(gznr) + "'");
            strSql.Append(" where ID='" + id + "'");

            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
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
        public bool Update(string fieldName, string fieldValue, string id)
        {
            // fieldName goes into the statement as given, while the value and ID are quoted after
            // EscapeSql.
            string strSql = "update ISI_RationWork set " + fieldName + "='" + EscapeSql(fieldValue) + "' where ID='" + EscapeSql(id) + "'";

            if (DbHelper.ExecuteNonQuery(strSql) > 0)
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

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ISI_RationWork ");
            strSql.Append(" where ID=@id");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@id", DbType.Int32,4)
			};
            parameters[0].Value = ID;

            // Returns true only when a row with this ID existed and was removed.
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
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
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ISI_RationWork ");
            // IDlist is inserted as given, so it has to already be a comma-separated list such as
            // 3,5,9.
            strSql.Append(" where ID in (" + IDlist + ")  ");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every row in the table, and returns false when the table was already empty.
        /// </summary>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ISI_RationWork ");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool DeleteByDeRange(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ISI_RationWork ");
            // Filters on the DERATETYPE column, with the given list inserted as is.
            strSql.Append(" where DERATETYPE in (" + IDlist + ")  ");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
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
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GZNR from ISI_RationWork ");
            strSql.Append(" where ID=@id");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@id", DbType.Int32,8)
			};
            parameters[0].Value = ID;

            RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model = new RaldaZa.QD2013.Data.Core.Standard.Model.RationWork();
            // Only the first matching row is used. No match returns null rather than an empty
            // model.
            DataTable ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                return DataRowToModel(ds.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork GetModel(string gznr)
        {
            // Looks up a row by exact GZNR text. When several rows share that text, the first row
            // returned wins.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GZNR from ISI_RationWork ");
            strSql.Append(" where GZNR=@gznr");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@gznr", DbType.String)
			};
            parameters[0].Value = gznr;

            RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model = new RaldaZa.QD2013.Data.Core.Standard.Model.RationWork();
            DataTable ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                return DataRowToModel(ds.Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据一行数据得到实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork DataRowToModel(DataRow row)
        {
            RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model = new RaldaZa.QD2013.Data.Core.Standard.Model.RationWork();
            // A null row yields a model with default values. An empty ID cell leaves ID at its
            // default, while non-numeric text makes int.Parse throw.
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["GZNR"] != null)
                {
                    model.GZNR = row["GZNR"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 根据一行数据得到实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork DataRowIdToModel(DataRow row)
        {
            // Works like DataRowToModel but reads only the ID column, matching queries that select
            // ID alone.
            RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model = new RaldaZa.QD2013.Data.Core.Standard.Model.RationWork();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// typeName names the column being compared and is placed into the SQL as given. Matching
        /// IDs come back as strings, and no match returns null instead of an empty list.
        /// </summary>
        public List<string> GetWorkId(string typeName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID from ISI_RationWork ");
            strSql.Append(" where " +typeName+ "=@gznr");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@gznr", DbType.String)
			};

            RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model = new RaldaZa.QD2013.Data.Core.Standard.Model.RationWork();
            List<string> idlist = new List<string>();
            DataTable ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    // Each row goes through DataRowIdToModel, so an empty ID cell is returned as
                    // the model's default ID.
                    idlist.Add(DataRowIdToModel(ds.Rows[i]).ID.ToString());
                }
                return idlist;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GZNR ");

            strSql.Append(" FROM ISI_RationWork ");
            // strWhere is appended after "where" as given, and a blank or whitespace-only string
            // returns all rows. The resulting table inside the DataSet is named ids.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ids");
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            // The max column is aliased as ID. An empty table gives DBNull, which is reported as
            // 1.
            string strSql = "select max(" + FieldName + ") as ID from ISI_RationWork ";

            object obj = DbHelper.ExecuteScalar(strSql);
            if (obj is System.DBNull || obj == null)
            {
                return 1;
            }
            else
            {
                // Parsing the text form means a non-integer maximum makes int.Parse throw.
                return int.Parse(obj.ToString());
            }
        }

        #endregion
        #region
        /// <summary>
        /// 拼出普通insert语句 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GenergalInsertSql(RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model)
        {
            StringBuilder strSql = new StringBuilder();
            string strField = string.Empty;
            string strValue = string.Empty;
            // Builds plain SQL for the batch insert methods; the column and value lists are built
            // in step so their positions match.
            strSql.Append("insert into ISI_RationWork (");
            if (model.ID != null)
            {
                strField += "ID,";
                strValue += "'" + model.ID + "',";
            }
            // An empty or null GZNR leaves that column out entirely. For ID 5 and GZNR a'b, the
            // result is insert into ISI_RationWork (ID,GZNR) values ('5','a''b').
            if (!string.IsNullOrEmpty(model.GZNR))
            {
                strField += "GZNR,";
                strValue += "'" + EscapeSql(model.GZNR) + "',";
            }
            // TrimEnd removes the trailing comma that each append leaves on both lists.
            strSql.Append(strField.TrimEnd(','));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strValue.TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside an SQL string literal. A null value
        /// passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
