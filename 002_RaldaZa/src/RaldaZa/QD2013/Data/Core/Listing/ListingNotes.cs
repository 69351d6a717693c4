/*
 * Reads and writes rows of the ListingNotes SQLite table, which holds an integer ID column and a
 * text Nr column, through the DbHelper inherited from BaseSqliteDbDal. Queries either return raw
 * DataSets or map a single row into a Model.ListingNotes through DataRowToModel. Inserts come in
 * three forms: a parameterised insert with a string ID, a model insert that reads back
 * last_insert_rowid, and literal SQL text from GenergalInsertSql for batch use. FindOrCreate joins
 * these by looking up each note by its Nr text, copying any stored ID into the model and queuing
 * inserts for the rest. The other statements need the table that CreateListingNotes creates.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 数据访问类:ListingNotes
    /// </summary>
    public class ListingNotes : BaseSqliteDbDal, IListingNotes
    {
        public ListingNotes(string path, string pwd)
            : base(path, pwd)
        {
        }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The next free ID is one more than the largest stored ID, and an empty table gives 1.
            return GetMaxField("ID");
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            // max()+1 yields NULL when there are no rows or every value is NULL, and the check
            // below turns that into 1. For stored values 3, 7 and 5 the query returns 8. FieldName
            // goes into the SQL text as given, so it must be a column of ListingNotes.
            string strsql = "select max(" + FieldName + ")+1 from ListingNotes";
            object obj = DbHelper.ExecuteScalar(strsql);
            if (obj == null || obj is DBNull)
            {
                return 1;
            }
            else
            {
                // The scalar is parsed from its text form, so a non-integer result makes int.Parse
                // throw.
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListNotes(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,Nr ");
            strSql.Append(" FROM ListingNotes ");
            // strWhere follows WHERE exactly as given. A null strWhere throws on Trim, and a blank
            // or whitespace-only one returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where "+ strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ListingNotes");
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ListingNotes GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, Nr from ListingNotes ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)			};
            parameters[0].Value = ID;

            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // Only the first matching row is mapped, and with no match the caller gets null rather
            // than an empty model.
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
        public Model.ListingNotes DataRowToModel(DataRow row)
        {
            Model.ListingNotes model = new Model.ListingNotes();
            // A null row yields a new empty model rather than null.
            if (row != null)
            {
                // A column is copied only when its text is non-empty. DBNull converts to an empty
                // string, so a NULL ID leaves model.ID at its default and a NULL Nr leaves
                // model.Nr unset.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["Nr"] != null && row["Nr"].ToString() != "")
                {
                    model.Nr = row["Nr"].ToString();
                }
            }
            return model;
        }




        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(string id, string nr)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ListingNotes(ID,Nr)");
            strSql.Append(" values (@ID,@Nr)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.String),
					new SQLiteParameter("@Nr", DbType.String)};
            // This overload binds ID as a string although the column is declared INT. A null nr is
            // stored as an empty string, so this method never writes NULL into Nr.
            parameters[0].Value = id;
            parameters[1].Value = nr ?? string.Empty;

            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Model.ListingNotes model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ListingNotes(");
            strSql.Append("ID,Nr)");
            strSql.Append(" values (");
            // The second statement returns the rowid SQLite gave the new row, and that is what
            // this method returns. It need not equal the ID value that was written.
            strSql.Append("@ID,@Nr); select last_insert_rowid()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@Nr", DbType.String)};

            parameters[0].Value = model.ID;
            // Unlike the string overload, a null Nr is passed through unchanged.
            parameters[1].Value = model.Nr;

            object obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            // A null scalar is reported as 0.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(string id, string nr)
        {
            string sql = "update ListingNotes set " +
            "Nr=@Nr" +
            " where ID=@ID";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Nr", DbType.String),
					new SQLiteParameter("@ID", DbType.String)};
            // Parameters follow the order they appear in the SQL, @Nr then @ID, and a null nr
            // becomes an empty string.
            parameters[0].Value = nr ?? string.Empty;
            parameters[1].Value = id;

            // ID has no unique constraint in the table definition, so every row sharing this ID is
            // updated. The result is true when at least one row matched.
            if (DbHelper.ExecuteNonQuery(sql, parameters) > 0)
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
            strSql.Append("delete from ListingNotes ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Every row with this ID is removed, and the result is true if any row was deleted.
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Nr ");
            strSql.Append(" FROM ListingNotes ");
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ListingNotes");
        }

        /// <summary>
        /// 创建ListingNotes表
        /// </summary>
        /// <returns>返回操作的结果</returns>
        public bool CreateListingNotes()
        {
            StringBuilder strSql = new StringBuilder();
            //新建表
            strSql.Append("CREATE TABLE [ListingNotes] (");
            // Both columns allow NULL and ID has no key, so duplicate IDs can be stored. There is
            // no IF NOT EXISTS clause, so SQLite rejects this statement when the table already
            // exists.
            strSql.Append("[ID]     INT  NULL, [Nr]    ntext  NULL)");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, Nr ");
            strSql.Append(" FROM ListingNotes ");
            // Same filtering rule as GetListNotes: the text after WHERE is used as given, and a
            // blank filter returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ListingNotes");
        }

        /// <summary>
        /// 如果不存在就新建
        /// </summary>
        /// <param name="list"></param>
        public bool FindOrCreate(List<Model.ListingNotes> list)
        {
            List<string> sqlString = new List<string>();
            // Lookups run immediately, one query per model, while inserts are only collected. The
            // models in list are updated in place.
            foreach (var model in list)
            {
                var sb = new StringBuilder();
                sb.Append(@" select ID from ListingNotes where Nr=@Nr");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Nr", DbType.String)};
                // A null Nr is looked up as an empty string.
                parameters[0].Value = model.Nr ?? string.Empty;
                object obj = DbHelper.ExecuteScalar(sb.ToString(), parameters);
                if (obj == null)
                {
                    // No insert runs until the loop ends, so two models whose Nr is not yet
                    // stored, such as two notes both reading abc, each get a queued insert.
                    sqlString.Add(GenergalInsertSql(model));
                }
                else
                {
                    // The stored ID is written back into the caller's model. Found notes end up
                    // carrying their stored ID, and new ones keep the ID they came in with.
                    model.ID = int.Parse(obj.ToString());
                }
            }
            // All queued inserts go to DbHelper in one call. The result is true only when that
            // call reports a positive count, so it reflects inserts made, not lookups that found a
            // row.
            if (DbHelper.ExecuteNonQuery(sqlString, null) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到要定制的增加sql语句
        /// </summary>
        public string GenergalInsertSql(Model.ListingNotes model)
        {
            // Builds literal SQL text instead of using parameters, so statements can be collected
            // as strings for FindOrCreate. ID is always included. Nr is included only when
            // non-empty, leaving that column NULL otherwise. ID 5 with Nr abc gives insert into
            // ListingNotes( ID, Nr ) values ('5','abc' ).
            StringBuilder sb = new StringBuilder();
            String fileds = string.Empty;
            String sqlValue = string.Empty;
            sb.Append("insert into ListingNotes(");
            fileds += " ID,";
            sqlValue += "'" + model.ID + "',";
            if (!string.IsNullOrEmpty(model.Nr))
            {
                fileds += " Nr,";
                // Single quotes are doubled so the text stays one SQL literal; it's becomes
                // 'it''s'.
                sqlValue += "'" + model.Nr.Replace("'", "''") + "',";
            }
            // TrimEnd drops the trailing comma left after the last field, and the same is done for
            // the values below.
            sb.Append(fileds.TrimEnd(new char[] { ',' }));
            sb.Append(" ) ");
            sb.Append(" values (");
            sb.Append(sqlValue.TrimEnd(new char[] { ',' }));
            sb.Append(" ) ");
            return sb.ToString();
        }

        #endregion  ExtensionMethod
    }
}
