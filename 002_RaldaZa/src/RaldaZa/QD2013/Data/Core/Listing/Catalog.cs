/*
 * Reads and writes rows of the SQLite Catalog table, whose entries form a tree linked through
 * ParentID, using the DbHelper from BaseSqliteDbDal. Single-row insert, update, delete and lookup
 * use named parameters. The batch inserts instead build one literal SQL string per row and pass
 * the whole list to DbHelper in one call. InsertPlus walks a nested model tree depth first and
 * stamps fresh ID, Idx and ParentID values, counted up from GetMaxField, before that batch runs.
 * DataRowToModel turns query rows back into models for GetModel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using RaldaZa.QD2013.Service.Core.UseFinancial;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Core.Listing.Interface;

namespace RaldaZa.QD2013.Data.Core.Listing
{
	/// <summary>
	/// 数据访问类:Catalog
	/// </summary>
    public class Catalog : BaseSqliteDbDal, ICatalog
	{

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pwd"></param>
        public Catalog(string path, string pwd) : base(path, pwd)
        {

        }

		#region  BasicMethod

        /// <summary>
        /// 获取当前目录下的ID最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // Returns 1 when the table is empty, because GetMaxField maps a NULL maximum to 1, so
            // an empty table and a table whose top ID is 1 give the same result.
            return GetMaxField("ID");
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">实体类</param>
        public int Insert(Model.Catalog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Catalog(");
            strSql.Append("Idx,ID,Name,ParentID,Notes,Code,Dq)");
            strSql.Append(" values (");
            strSql.Append("@Idx,@ID,@Name,@ParentID,@Notes,@Code,@Dq);");//这里sql语句不能换行拼接
            // Both statements go to the helper in one call, and the value read back is the rowid
            // of the new row from the trailing select; the method returns 0 when no value comes
            // back.
            strSql.Append("select last_insert_rowid()");
            // Parameters bind by name, so their order need not match the column list; only the
            // indexes used when setting values below must match this array.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@Code", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,8),
					new SQLiteParameter("@Notes", DbType.String),
					new SQLiteParameter("@Dq", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = model.Idx;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Code;
            parameters[3].Value = model.ParentID;
            parameters[4].Value = model.Notes;
            parameters[5].Value = model.Dq;
            parameters[6].Value = model.ID;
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
        /// 列表批量保存数据
        /// </summary>
        /// <param name="list">实体类列表</param>
        public bool Insert(List<Model.Catalog> list)
        {
            List<string> strSqlList = new List<string>();
            
            for(int i=0;i<list.Count;i++)
            {
                // Each row becomes a standalone literal insert that never includes the ID column.
                strSqlList.Add(GenergalInsertSql(list[i]));
            }
            // True only when the helper reports a count above zero for the whole batch.
            if (DbHelper.ExecuteNonQuery(strSqlList, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量重复递归存储树状结构(父ID需为初始父ID,数据以列表的形式传进来,最外层为不同的父ID的相同树状结构)
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool InsertPlus(List<Model.Catalog> list,int parentId=-1)
        {
            //声明存储sql的列
            List<string> strSqlList = new List<string>();
            //保证idx是字段中的最大那个
            int maxSort = GetMaxField("Idx");
            //保证存储的ID不与数据库中已有的ID冲突
            int maxId = GetMaxField("ID") + 1;
            // The delegate is first declared as null so that the lambda body can call itself
            // through this variable.
            Action<List<Model.Catalog>,int> genSqlAction = null;
            // Numbering is depth first: with a largest stored ID of 10 and a largest Idx of 5,
            // input [A with child B, C] and the default parentId -1 give A ID 11, Idx 5, parent
            // -1; B ID 12, Idx 6, parent 11; C ID 13, Idx 7, parent -1. The models are changed in
            // place, so the caller sees the assigned values.
            genSqlAction = (models,id) =>
            {
                // Every model needs a non-null ChildCatalogs, with an empty list for a leaf,
                // because the recursive call runs foreach over it and a null list throws
                // NullReferenceException.
                foreach(var model in models)
                {
                    //设置设置idx（序号）
                    model.Idx = maxSort;
                    //设置ID
                    model.ID = maxId;
                    //设置父ID
                    model.ParentID = id;
                    //生成sql
                    strSqlList.Add(GenergalInsertSqlPlus(model));
                    //使用后自增1
                    maxSort++;
                    // Both counters are shared by the whole walk, so IDs and Idx values stay
                    // distinct across all branches and all top-level roots, not just among
                    // siblings.
                    maxId++;
                    //递归调用对子集继续生成sql
                    genSqlAction(model.ChildCatalogs,model.ID);
                }
            };
            //调用匿名方法生成sql
            genSqlAction(list,parentId);
            // Nothing is written while the tree is walked; every generated insert reaches the
            // helper here in a single list call.
            if (DbHelper.ExecuteNonQuery(strSqlList, null) > 0)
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
		public bool Update(Model.Catalog model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Catalog set ");
            strSql.Append("Idx=@Idx,");
            strSql.Append("Name=@Name,");
            strSql.Append("Code=@Code,");
            strSql.Append("ParentID=@ParentID,");
            strSql.Append("Notes=@Notes,");
            strSql.Append("Dq=@Dq");
            // Every column except ID is overwritten from the model, and the row is found by
            // model.ID.
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Idx", DbType.Int32,8),
                    new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@Code", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,8),
					new SQLiteParameter("@Notes", DbType.String),
					new SQLiteParameter("@Dq", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            //统一设置参数的值
            parameters[0].Value = model.Idx;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Code;
            parameters[3].Value = model.ParentID;
            parameters[4].Value = model.Notes;
            parameters[5].Value = model.Dq;
            parameters[6].Value = model.ID;
		
			// False when the helper reports no affected rows, as happens when no row has that ID.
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
        /// 删除一条数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Catalog ");
            strSql.Append(" where ID=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
            parameters[0].Value = ID;

            // False when no row with that ID existed.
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Catalog ");
            List<string> idNames = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Null is treated as an empty list, and items that do not parse as integers are
            // skipped silently. For example, "3, x,7" yields @ID0=3 and @ID1=7 and the clause ID
            // IN (@ID0,@ID1).
            foreach (string item in (IDlist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    // Names come from the running count of accepted IDs, so they run @ID0, @ID1
                    // and so on with no gaps even when items are skipped.
                    SQLiteParameter parameter = new SQLiteParameter("@ID" + idNames.Count, DbType.Int32, 4);
                    parameter.Value = id;
                    idNames.Add(parameter.ParameterName);
                    parameters.Add(parameter);
                }
            }
            // When no item parses, the IN list is empty.
            strSql.Append(" where ID IN (" + string.Join(",", idNames) + ")");
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        public bool Encumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Catalog");
            // Deletes every row; returns false when the helper reports zero rows, which includes
            // an already empty table.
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
		public Model.Catalog GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  ");
			strSql.Append(" Idx,ID,Name,ParentID,Notes,Code,Dq ");
			strSql.Append(" from Catalog ");
			strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
			parameters[0].Value = ID;

			DataTable dt= (DataTable)DbHelper.ExecuteDataTable(strSql.ToString(),parameters);
			// Only the first matching row is used; null is returned when none match.
			if(dt.Rows.Count>0)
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
		public Model.Catalog DataRowToModel(DataRow row)
		{
            Model.Catalog model = new Model.Catalog();
			// A null row yields a model with default field values rather than null.
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null but prints as an empty
				// string. The empty-string check is therefore what keeps NULL numeric columns away
				// from int.Parse.
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["Idx"]!=null && row["Idx"].ToString()!="")
				{
					model.Idx=int.Parse(row["Idx"].ToString());
				}
				// A NULL text column becomes "" rather than null, since DBNull prints as an empty
				// string.
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				if(row["Code"]!=null)
				{
					model.Code=row["Code"].ToString();
				}
				if(row["ParentID"]!=null && row["ParentID"].ToString()!="")
				{
                    model.ParentID=int.Parse(row["ParentID"].ToString());
				}
				if(row["Notes"]!=null)
				{
					model.Notes=row["Notes"].ToString();
				}
				if(row["Dq"]!=null)
				{
					model.Dq=row["Dq"].ToString();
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
			strSql.Append("select *");
			strSql.Append(" from Catalog ");
			// strWhere must not be null because Trim is called on it. An empty or blank value
			// selects all rows; any other text is appended as given after where, so it must be a
			// valid SQLite condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The result table inside the DataSet is named Catalog.
            return (DataSet)DbHelper.ExecuteDataSet(strSql.ToString(), "Catalog");
		}

        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int GetMaxField(string FieldName)
        {
            // FieldName is placed into the SQL text, so it must be a column name of Catalog.
            string strSql = "select Max(" + FieldName + ") from Catalog";
            object obj = DbHelper.ExecuteScalar(strSql);
            // MAX over an empty table or an all-NULL column gives NULL, which arrives as DBNull
            // and is mapped to 1; any other value is parsed, so 42 gives 42.
            if (obj == null || obj is DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        #region 批量储存使用的方法

        /// <summary>
        /// 组织批量储存sql的方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GenergalInsertSql(Model.Catalog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Catalog(");
            string tname = "";
            string tvalue = "";
            // Null or empty strings leave the column out of the insert entirely, so such columns
            // take whatever the table gives an omitted column.
            if (!string.IsNullOrEmpty(model.Name))
            {
                tname += "Name" + ",";
                // Values are embedded as quoted literals with each single quote doubled, so
                // O'Brien becomes 'O''Brien'.
                tvalue += "'" + model.Name.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.Code))
            {
                tname += "Code" + ",";
                tvalue += "'" + model.Code.Replace("'", "''") + "',";
            }
            if (model.ParentID != null)
            {
                tname += "ParentID" + ",";
                tvalue += "'" + model.ParentID + "',";
            }
            if (!string.IsNullOrEmpty(model.Notes))
            {
                tname += "Notes" + ",";
                tvalue += "'" + model.Notes.Replace("'", "''") + "',";
            }
            if (model.Idx != null)
            {
                tname += "Idx" + ",";
                tvalue += "'" + model.Idx + "',";
            }
            if (model.Idx != null)
            {
                tname += "Dq" + ",";
                tvalue += "'" + (model.Dq ?? "").Replace("'", "''") + "',";
            }
            else
            {
                tname += "Idx" + ",";
                tvalue += "'" + GetMaxField("Idx") + "',";
            }
            //去除尾部的逗号
            tname = tname.TrimEnd(',');
            tvalue = tvalue.TrimEnd(',');
            strSql.Append(tname + ")");
            strSql.Append(" values (" + tvalue + ")");
            return strSql.ToString();//这里sql语句不能换行拼接,否则无法批量生成

        }

        /// <summary>
        /// 组织批量储存sql的方法(增加父ID判断)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GenergalInsertSqlPlus(Model.Catalog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Catalog(");
            string tname = "";
            string tvalue = "";
            // Unlike GenergalInsertSql, the ID is always written. This lets InsertPlus set a
            // child's ParentID to an ID it assigned itself, before any row exists.
            tname += "ID" + ",";
            tvalue += "'" + model.ID + "',";
            if (!string.IsNullOrEmpty(model.Name))
            {
                tname += "Name" + ",";
                tvalue += "'" + model.Name.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.Code))
            {
                tname += "Code" + ",";
                tvalue += "'" + model.Code.Replace("'", "''") + "',";
            }
            if (model.ParentID != null)
            {
                tname += "ParentID" + ",";
                tvalue += "'" + model.ParentID + "',";
            }
            if (!string.IsNullOrEmpty(model.Notes))
            {
                tname += "Notes" + ",";
                tvalue += "'" + model.Notes.Replace("'", "''") + "',";
            }
            // A null Idx is replaced by the current maximum Idx, which costs a separate query each
            // time this branch runs.
            if (model.Idx != null)
            {
                tname += "Idx" + ",";
                tvalue += "'" + model.Idx + "',";
            }
            else
            {
                tname += "Idx" + ",";
                tvalue += "'" + GetMaxField("Idx") + "',";
            }
            // Dq is written whenever it is non-null, so an empty Dq is still stored as ''.
            if (model.Dq != null)
            {
                tname += "Dq" + ",";
                tvalue += "'" + model.Dq.Replace("'", "''") + "',";
            }
            //去除尾部的逗号
            tname = tname.TrimEnd(',');
            tvalue = tvalue.TrimEnd(',');
            //使用父
            strSql.Append(tname + ")");
            strSql.Append(" values (" + tvalue + ")");
            return strSql.ToString();//这里sql语句不能换行拼接,否则无法批量生成

        }


        #endregion

        #endregion  BasicMethod
    }
}
