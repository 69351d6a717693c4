/*
 * Reads and writes rows of the t_ProjectType table, with columns ID and TypeName, through the
 * DbHelper supplied by BaseSqliteDbDal, and maps them to and from Model.ProjectType. Single-row
 * insert, update, delete and lookup bind their values as SQLite parameters. The batch insert
 * numbers new rows itself: it reads the current maximum ID once through GetMaxField, then builds
 * literal INSERT statements with GenergalInsertSql and hands them all to DbHelper in one call.
 * Lookups by ID or TypeName convert the first matching row with DataRowToModel, or return null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Core.Standard.Interface;

namespace RaldaZa.QD2013.Data.Core.Standard
{
	/// <summary>
	/// 数据访问类:ProjectType
	/// </summary>
	public class ProjectType : BaseSqliteDbDal, IProjectType
    {
        /// <summary>
        /// Both arguments go straight to BaseSqliteDbDal; this class keeps no fields of its own.
        /// </summary>
        public ProjectType(string path, string pwd) : base(path,pwd) { }
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// GetMaxField returns 1 when the table has no rows, so an empty table also yields 1
			// here.
			return GetMaxField(@"ID");
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Model.ProjectType model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into t_ProjectType(");
			strSql.Append("ID,TypeName)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TypeName)");
			// The Value assignments below index this array by position, so their order must match
			// it.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@TypeName", DbType.String)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TypeName;

			// Returns DbHelper's count of affected rows, not a new ID; the caller must already
			// have set model.ID.
			return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
		}
        /// <summary>  
        /// 通用生成新增语句的方法  
        /// </summary>  
        /// <param name="list"></param>  
        /// <returns></returns>  
        public int Insert(List<Model.ProjectType> list)  
        {  
            // Holds one literal INSERT statement per item, and the whole list is passed to
            // DbHelper only after the loop.
            List<String> list1 = new List<String>();  
            int id = 0;  
            for (int i = 0; i < list.Count; i++)  
            {  
                if (i == 0)  
                {  
                    // The maximum is read once and later IDs are counted in memory; with a current
                    // maximum of 7, three items get 8, 9 and 10, and on an empty table the first
                    // item gets 2.
                    id = GetMaxId() + 1;  
                    list[i].ID = id;  
                }  
                else  
                {  
                    // id is advanced first and the new value is stored, which keeps the IDs
                    // consecutive.
                    list[i].ID = (id+=1);  
                }  
  
                // The assigned ID is written into the caller's model objects, so the list carries
                // the new IDs after the call.
                list1.Add(GenergalInsertSql(list[i]));  
            }  
  
            // With an empty list the loop never runs, so GetMaxId is never called.
            int result = DbHelper.ExecuteNonQuery(list1, null);  
            return result;  
        }  
        /// <summary>  
        /// 更新一条数据  
        /// </summary>  
        public bool Update(Model.ProjectType model)  
        {  
            StringBuilder strSql = new StringBuilder();  
            strSql.Append("update t_ProjectType set ");  
            strSql.Append("TypeName=@TypeName");  
            strSql.Append(" where ID=@ID ");  
            SQLiteParameter[] parameters = {  
					new SQLiteParameter("@TypeName", DbType.String),  
					new SQLiteParameter("@ID", DbType.Int32,8)};  
            parameters[0].Value = model.TypeName;  
            parameters[1].Value = model.ID;  
  
            // True only when at least one row with that ID changed; an unknown ID gives false.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            // Only the column name is placed in the text, and its double quotes are doubled so it
            // stays one quoted identifier, e.g. a"b becomes "a""b"; the value and ID are bound as
            // parameters.
            string strSql = "update t_ProjectType set \"" + fieldName.Replace("\"", "\"\"") + "\"=@FieldValue where ID=@ID;";
            // Both parameters are built from strings, so the ID is bound as text rather than as an
            // int.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FieldValue", fieldValue),
                    new SQLiteParameter("@ID", id)};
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from t_ProjectType ");
			strSql.Append(" where ID=@ID ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			if (DbHelper.ExecuteNonQuery(strSql.ToString(),parameters) > 0)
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from t_ProjectType ");
			// Each comma-separated entry is trimmed, parsed with int.Parse and written back, and
			// empty entries are dropped, e.g. "3, 5,,8" gives in (3,5,8); a non-numeric entry
			// throws before any SQL runs.
			strSql.Append(" where ID in (" + string.Join(",", Array.ConvertAll(IDlist.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), s => int.Parse(s.Trim()).ToString())) + ")  ");
			// No parameters are passed because the ID list was rebuilt from parsed integers.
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
		public Model.ProjectType GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  * from t_ProjectType ");
			strSql.Append(" where ID=@ID ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)			};
			parameters[0].Value = ID;

            DataTable rt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // If several rows match, only the first one is mapped.
            if (rt.Rows.Count > 0)
            {
                return DataRowToModel(rt.Rows[0]);
            }

            return null;
		}

        /// <summary>  
        /// 得到一个对象实体  
        /// </summary>  
        public Model.ProjectType GetModel(string typeName)  
        {  
  
            StringBuilder strSql = new StringBuilder();  
            strSql.Append("select  * from t_ProjectType ");  
            strSql.Append(" where TypeName=@TypeName ");  
            SQLiteParameter[] parameters = {  
					new SQLiteParameter("@TypeName", DbType.String)  
			};  
            parameters[0].Value = typeName;  
  
            DataTable rt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);  
            // Rows sharing the same TypeName return only the first row in the query's result.
            if (rt.Rows.Count > 0)  
            {  
                return DataRowToModel(rt.Rows[0]);  
            }  
  
            return null;  
        }  


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.ProjectType DataRowToModel(DataRow row)
		{
			Model.ProjectType model=new Model.ProjectType();
			// A null row yields an empty model, not null.
			if (row != null)
			{
                // A null or empty ID leaves model.ID at its default; any other value is parsed
                // from its text form.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
				if (row["TypeName"] != null)
				{
					model.TypeName = row["TypeName"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TypeName ");
			strSql.Append(" FROM t_ProjectType ");
			// A blank or whitespace-only filter drops the WHERE clause and returns every row; a
			// null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The table inside the returned DataSet is named t_ProjectType.
            return DbHelper.ExecuteDataSet(strSql.ToString(), "t_ProjectType");
		}

		/// <summary>  
		/// 得到最大ID  
		/// </summary>  
		/// <param name="FieldName"></param>  
		/// <returns></returns>  
		public int GetMaxField(string FieldName)  
		{  
			string strsql = "select max(" + FieldName + ") from t_ProjectType";  
			object obj = DbHelper.ExecuteScalar(strsql);  
			// Both null and DBNull, which max() gives over an empty table, map to 1.
			if (obj == null)  
			{  
				return 1;  
			}  
			else  
			{  
				if (obj is DBNull)  
				{  
					return 1;  
				}

                // Any other result is parsed as an int from its string form.
                return int.Parse(obj.ToString());
			}  
		}

        /// <summary>
        /// 生成插入语句 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>  
        public string GenergalInsertSql(Model.ProjectType model)  
        {  
            var strSqlall = new StringBuilder();  
            string colum = string.Empty;  
            string value = string.Empty;  
            strSqlall.Append("insert into t_ProjectType(");  
            // Values are written as quoted literals, e.g. ID 8 and name A'B give ('8','A''B'),
            // with single quotes doubled so the literal stays intact.
            if (model.ID != null)  
            {  
                colum += "ID,";  
                value += "'" + model.ID + "',";  
            }  
              
            // A null or empty TypeName leaves the column out, so the statement then lists only ID.
            if (!string.IsNullOrEmpty(model.TypeName))  
            {  
                colum += "TypeName,";  
                value += "'" + model.TypeName.Replace("'", "''") + "',";  
            }  
            // TrimEnd removes the trailing comma left after the last appended column and value.
            strSqlall.Append(colum.TrimEnd(','));  
            strSqlall.Append(")");  
            strSqlall.Append(" values (");  
            strSqlall.Append(value.TrimEnd(','));  
            strSqlall.Append(")");  
            return strSqlall.ToString();  
        }  
    }
}
