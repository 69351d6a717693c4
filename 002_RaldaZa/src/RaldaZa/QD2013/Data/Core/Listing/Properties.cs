/*
 * Reads and writes rows of the SQLite Properties table (ID, Name, DetailLst, BH) through the
 * inherited DbHelper, and maps those rows to and from the Properties model. The batch inserts and
 * FindOrCreate read the current maximum ID once. They hand out consecutive IDs, write them back
 * into the caller's models, build literal insert statements with GenergalInsertSql and run the
 * statements as one list. The single-row methods bind their values as SQLite parameters.
 * DeleteList, GetList, GetMaxField and the one-field Update place their string arguments directly
 * into the SQL text. Reads return either a DataSet or, through DataRowToModel, models.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using System.Data.SQLite;
using PropertiesModel = RaldaZa.QD2013.Data.Core.Listing.Model.Properties;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 类名： Properties
    /// 模块说明：特殊特性  数据访问类
    /// </summary>
    public class Properties : BaseSqliteDbDal, IProperties
    {
            #region 构造函数
            /// <summary>
            /// 构造函数
            /// </summary>
            public Properties(string path, string pwd)
                : base(path, pwd)
            {
            }
            #endregion
        /// <summary>
        /// 功能描述：  计算当前表的最大ID
        /// 方法名称：  GetMaxId
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // Uses GetMaxField on the ID column. On an empty table this returns 1 rather than 0,
            // so the batch methods start numbering at 2.
            return GetMaxField(GlobalConst.IdField);
        }

        /// <summary>
        /// 功能描述：  增加一条数据
        /// 方法名称：  Insert
        /// </summary>
        /// <returns></returns>

        #region  BasicMethod
        public int Insert(PropertiesModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Properties(");
            strSql.Append(GlobalConst.IdField +",Name,DetailLst)");
            strSql.Append(" values (");
            strSql.Append("@ID,@Name,@DetailLst)");
            // BH is not part of this statement, so the new row gets the column's default. The
            // method returns DbHelper's affected-row count, not the new ID.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@DetailLst", DbType.String)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.DetailLst;

            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 功能描述：  批量增加数据
        /// 方法名称：  Insert
        /// </summary>
        /// <returns></returns>
        public bool Insert(List<PropertiesModel> list)
        {
            List<string> sqlList = new List<string>();
            // The maximum is read once, before the loop. For example, with a current maximum of 7,
            // a three-item list gets IDs 8, 9 and 10.
            int id = GetMaxId() + 1;
            foreach (PropertiesModel m in list)
            {
                m.ID = id;
                // Each model keeps its assigned ID, so after the call the caller's objects carry
                // the IDs that were written.
                sqlList.Add(GenergalInsertSql(m));
                id++;
            }
            // All statements go to DbHelper in one call. The result is true only when the reported
            // count is above zero.
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 功能：检索或新增
        /// </summary>
        public bool FindOrCreate(List< PropertiesModel> list)
        {
            List<string> sqlList = new List<string>();
            // Only models with no matching row use up an ID. For example, with a maximum of 7 and
            // a list of [existing, new, new], the two new models get 8 and 9.
            int id = GetMaxId() + 1;
            foreach (PropertiesModel m in list)
            {
               StringBuilder sql=new StringBuilder();
               sql.Append("select * from Properties where Name=@Name and DetailLst=@DetailLst ");
               SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@DetailLst", DbType.String)};
               // A null Name or DetailLst is matched as an empty string.
               parameters[0].Value = m.Name ?? string.Empty;
               parameters[1].Value = m.DetailLst ?? string.Empty;
               object obj = DbHelper.ExecuteScalar(sql.ToString(), parameters);
               // A null result from the lookup means no row has this Name and DetailLst pair, so
               // the model is queued for insertion.
               if (obj == null)
               {
                   m.ID = id;
                   sqlList.Add(GenergalInsertSql(m));
                   id++;
               }
               else
               {
                 // For a match, the lookup result is parsed as an int and stored as the model's
                 // ID, and nothing is inserted for it. A non-numeric result would make int.Parse
                 // throw.
                 m.ID  = int.Parse(obj.ToString());
               }
            }
            // Models that were found add nothing to this batch. The return value therefore
            // reflects only the queued inserts, while every model in the list has its ID set.
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool InsertPlus(List<PropertiesModel> list)
        {
            List<string> sqlList = new List<string>();
            // Numbers the rows and sends them in the same way as the batch Insert: maximum ID plus
            // one, increasing by one per model.
            int id = GetMaxId() + 1;
            foreach (PropertiesModel m in list)
            {
                m.ID = id;
                sqlList.Add(GenergalInsertSql(m));
                id++;
            }
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 功能描述：  更新数据
        /// 方法名称：  Update
        /// </summary>
        /// <returns></returns>
        public bool Update(PropertiesModel model)
        {
            // Every non-key column, including BH, is overwritten from the model. To change one
            // value, load the current row with GetModel first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Properties set ");
            strSql.Append("Name=@Name,");
            strSql.Append("DetailLst=@DetailLst,");
            strSql.Append("BH=@BH");
            strSql.Append(" where " + GlobalConst.IdField+"=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name",DbType.String),
					new SQLiteParameter("@DetailLst",DbType.String),
                    new SQLiteParameter("@BH",DbType.Int32,8),
                     new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.DetailLst;
            parameters[2].Value = model.BH;
            parameters[3].Value = model.ID;

            // Returns false when no row has the model's ID.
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
        /// 根据更新一个字段来更新数据
        /// </summary>
        /// <returns></returns>
        public bool Update(string fieldName, string fieldValue,string id)
        {
            
            // fieldName becomes part of the statement as a column name. The value and id are bound
            // as string parameters, and null becomes an empty string. For example, Update("Name",
            // "x", "5") sets Name to 'x' on row 5.
            string strSql = "update Properties set " + fieldName + "=@Value where " + GlobalConst.IdField + "=@ID";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Value", DbType.String),
					new SQLiteParameter("@ID", DbType.String)};
            parameters[0].Value = fieldValue ?? string.Empty;
            parameters[1].Value = id ?? string.Empty;
            if (DbHelper.ExecuteNonQuery(strSql, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 功能描述：  删除数据根据ID
        /// 方法名称：  Delete
        /// </summary>
        /// <returns></returns>

        public bool Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Properties ");
            strSql.Append(" where " + GlobalConst.IdField+"=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
            parameters[0].Value = ID;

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
        /// 功能描述：  删除所有数据
        /// 方法名称：  DeleteEncumbrance
        /// </summary>
        /// <returns></returns>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Properties ");
            // Each call removes at most 2000 rows and returns false once the table is already
            // empty, so repeated calls are needed to clear a larger table.
            strSql.Append("where " + GlobalConst.IdField + " IN(select " + GlobalConst.IdField + " from Properties limit 2000)");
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
        /// 功能描述：  删除指定列表
        /// 方法名称：  DeleteList
        /// </summary>
        /// <returns></returns>

        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Properties ");
            // IDlist is inserted as-is between the parentheses and is expected to be
            // comma-separated IDs such as "3,5,9".
            strSql.Append(" where "+GlobalConst.IdField+" in ("+ IDlist + ")  ");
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
        /// 功能描述：  根据ID得到一个model
        /// 方法名称：  GetModel
        /// </summary>
        /// <returns></returns>

        public PropertiesModel GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Properties ");
            strSql.Append(" where " + GlobalConst.IdField+"=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)
			};
            parameters[0].Value = ID;

            // Only the first returned row is converted. If no row has that ID, the method returns
            // null.
            DataTable dt = (DataTable)DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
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
        /// 功能描述：  实体:将数据行转换为实体
        /// 方法名称：  DataRowToModel
        /// </summary>
        /// <returns></returns>

        public PropertiesModel DataRowToModel(DataRow row)
        {
            // A null row yields a model with default values rather than null.
            PropertiesModel model = new PropertiesModel();
            if (row != null)
            {

                // ID and BH are parsed only when their text is non-empty. Because DBNull converts
                // to an empty string, a NULL column leaves the model default, while a NULL Name or
                // DetailLst becomes an empty string.
                if (row[GlobalConst.IdField] != null && row[GlobalConst.IdField].ToString() != "")
                {
                    model.ID = int.Parse(row[GlobalConst.IdField].ToString());
                }
                
                if (row["Name"] != null)
                {
                    model.Name = (row["Name"].ToString());
                }
                if (row["DetailLst"] != null)
                {
                    model.DetailLst = (row["DetailLst"].ToString());
                }
                if (row["BH"] != null && row["BH"].ToString() != "")
                {
                    model.BH = int.Parse(row["BH"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 功能描述：  DataSet:获取所有数据列表
        /// 方法名称：  GetList
        /// </summary>
        /// <returns></returns>

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Properties ");
            // strWhere must not be null, because Trim would throw. A blank condition returns the
            // whole table. Otherwise the text is appended after "where" exactly as given.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString());
        }



       /// <summary>
        /// 功能描述：  得到表中指定字段的最大值
        /// 方法名称：  GetMaxField
        /// </summary>
        /// <returns></returns>
        public int GetMaxField(string FieldName)
        {
            string strsql;
            object obj;

            // FieldName is placed directly in the statement.
            strsql = " Select Max( " + FieldName + ") From Properties";

            obj = DbHelper.ExecuteScalar(strsql);
            // An empty table gives NULL from Max, which is reported as 1.
            if ((obj == null) || (obj is DBNull))
            {
                return 1;
            }
            else
            {
                // The maximum is parsed from its text form, so the field must hold integer values.
                return int.Parse(obj.ToString());
            }

        }
        /// <summary>
        /// 功能：生成插入语句
        /// </summary>
        public string GenergalInsertSql(PropertiesModel model)
        {
            StringBuilder strSql = new StringBuilder();
            string strFieldName = "";
            string strFieldValue = "";
            strSql.Append("insert into Properties(");
            // Empty or null Name and DetailLst are left out of both lists. Single quotes are
            // doubled inside the literal, so a'b is written as 'a''b'.
            if (!string.IsNullOrEmpty(model.Name))
            {
                strFieldName = strFieldName + "Name,";
                strFieldValue = strFieldValue +"'"+ model.Name.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.DetailLst))
            {
                strFieldName = strFieldName + "DetailLst,";
                strFieldValue = strFieldValue +"'"+ model.DetailLst.Replace("'", "''") + "',";
            }
            // ID and BH are added only when non-null and are written as quoted literals, for
            // example '8', which SQLite converts according to the column type.
            if (model.ID != null)
            {
                strFieldName = strFieldName + "ID,";
                strFieldValue = strFieldValue + "'" + model.ID + "',";
            }
            if (model.BH != null)
            {
                strFieldName = strFieldName + "BH,";
                strFieldValue = strFieldValue + "'" + model.BH + "',";
            }
              // The trailing commas are trimmed so the lists line up. For example, a model with
              // Name "n", ID 8 and no DetailLst or BH produces: insert into Properties(Name,ID )
              // values ('n','8' ).
              strSql.Append(strFieldName.TrimEnd(','));
                strSql.Append(" )");
                strSql.Append(" values (");
                strSql.Append(strFieldValue.TrimEnd(','));
                strSql.Append(" )");
            return strSql.ToString();
        }
        #endregion  BasicMethod
    }

}
