/*
 * Reads and writes rows of the RationCatalog table in an SQLite database through DbHelper, turning
 * each row into a Model.RationCatalog. Rows form a tree through ParentID, and idx orders siblings
 * under one parent. GetMaxField supplies the highest ID or idx in use, and new rows are numbered
 * from it. Single-row writes use parameterized SQL, while batch and tree inserts build literal
 * insert statements with GenergalInsertSql and send the whole list to DbHelper in one call.
 * Lookups return the first matching row as a model through DataRowToModel, or null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Standard.Model;

namespace RaldaZa.QD2013.Data.Core.Standard
{
	/// <summary>
	/// 数据访问类:RationCatalog
	/// </summary>
    public class RationCatalog : BaseSqliteDbDal, IRationCatalog
	{
        /// <summary>
        /// Passes the database path and password on to the base class; this class keeps no fields
        /// of its own.
        /// </summary>
        public RationCatalog(string path, string pwd) : base(path, pwd)
        {

        }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // An empty condition means the maximum ID over the whole table; GetMaxField gives 1
            // when the table is empty.
            return GetMaxField("ID", "");
        }

        /// <summary>
        /// 得到最大排序号
        /// </summary>
        public int GetMaxSort(int parentId = -1)
        {
            // A parentId of -1 or lower drops the filter, so the result is the largest idx in the
            // whole table; otherwise only siblings count, e.g. parentId 5 gives the condition
            // ParentID=5.
            return GetMaxField("idx", parentId > -1 ? "ParentID=" + parentId : "");
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Model.RationCatalog model)
		{
			// The insert is followed by select LAST_INSERT_ROWID() in the same command, so the
			// scalar result is the rowid of the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into RationCatalog(");
			strSql.Append("ID,idx,name,ParentID,Descr,Condition)");
			strSql.Append(" values (");
			strSql.Append("@ID,@idx,@name,@ParentID,@Descr,@Condition)");
			strSql.Append(";select LAST_INSERT_ROWID()");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@name", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,8),
					new SQLiteParameter("@Descr", DbType.String),
					new SQLiteParameter("@Condition", DbType.String)};
			parameters[0].Value = model.ID;
			// The stored idx is not model.Idx but the current largest idx under the same parent,
			// found through GetMaxIdx; for a parent with no children yet that is 1.
			parameters[1].Value = GetMaxIdx(model.ParentID.ToString());
			parameters[2].Value = model.name;
			parameters[3].Value = model.ParentID;
			parameters[4].Value = model.Descr;
			parameters[5].Value = model.Condition;

			// A null scalar is reported as 0; otherwise the returned rowid is converted to int.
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

        public string InsertAndSelectLastId(Model.RationCatalog model)
        {
            // Values are inlined into the SQL text by GenergalInsertSql, so no parameter array is
            // passed.
            string strSql = GenergalInsertSql(model);
            return DbHelper.ExecuteInsertQuery(strSql, null);
        }

        public bool Insert(List<Model.RationCatalog> list)
        {
            // Builds one insert per model in list order and sends them as a single batch; true
            // when the count DbHelper returns is above zero.
            List<string> al = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                al.Add(GenergalInsertSql(list[i]));
            }
            if (DbHelper.ExecuteNonQuery(al, null) > 0)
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
		public bool Update(Model.RationCatalog model)
		{
			// Rewrites every column except ID, including idx and ParentID, so one call can also
			// move a row under another parent; false means no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update RationCatalog set ");
			strSql.Append("idx=@Idx,");
			strSql.Append("name=@name,");
			strSql.Append("ParentID=@ParentID,");
			strSql.Append("Descr=@Descr,");
			strSql.Append("Condition=@Condition");
			strSql.Append(" where ID=@ID;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@name", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,8),
					new SQLiteParameter("@Descr", DbType.String),
					new SQLiteParameter("@Condition", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
			parameters[0].Value = model.Idx;
			parameters[1].Value = model.name;
			parameters[2].Value = model.ParentID;
			parameters[3].Value = model.Descr;
			parameters[4].Value = model.Condition;
			parameters[5].Value = model.ID;

			int rows=DbHelper.ExecuteNonQuery(strSql.ToString(),parameters);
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
        /// Changes only the name, leaving idx and ParentID as they were; false when no row matched
        /// the id.
        /// </summary>
        public bool UpdateRationCatalogName(int id, string name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update RationCatalog set ");
            strSql.Append("name=@name");
            strSql.Append(" where ID=@ID;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@name", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = name;
            parameters[1].Value = id;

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
        /// Inserts a whole tree of catalogs, giving each node a fresh ID and sort number in
        /// depth-first order and linking each child to the ID just given to its parent.
        /// </summary>
        public bool InsertPlus(List<Model.RationCatalog> list, int parentId = -1)
        {
            List<string> sqlList = new List<string>();
            // Both counters start from the table's largest ID: the sort number at that value, the
            // ID one past it. With a max ID of 10 the first model gets idx 10 and ID 11.
            int maxSort = this.GetMaxId();
            int maxId = this.GetMaxId() + 1;

            Action<List<Model.RationCatalog>, int> genSqlAction = null;
            // The lambda is declared as null first so that its body can call itself recursively.
            genSqlAction = (models, id) =>
            {
                foreach (Model.RationCatalog child in models)
                {
                    child.Idx = maxSort;
                    child.ID = maxId;
                    child.ParentID = id;
                    sqlList.Add(GenergalInsertSql(child));
                    maxSort++;
                    maxId++;
                    // maxId - 1 is the ID just given to child, so its ChildCatalogs become its
                    // children; a root given ID 11 passes 11 down and its first child gets ID 12.
                    // ChildCatalogs must be a non-null list on every node, since it is iterated
                    // without a check.
                    genSqlAction(child.ChildCatalogs, maxId - 1);
                }
            };
            // Top-level models are attached to parentId, which is -1 by default.
            genSqlAction(list, parentId);
            // All statements go out in one ExecuteNonQuery call, only after the whole tree has
            // been numbered.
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
        /// condition is inserted verbatim after where, so it must be a complete SQL expression;
        /// limit 1 keeps only the first matching row.
        /// </summary>
        public Model.RationCatalog GetModelByCatalog(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,idx,name,ParentID,Descr,Condition from RationCatalog ");
            strSql.Append(" where " + condition + " limit 1;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@name", DbType.String)};
            DataTable DT = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (DT.Rows.Count > 0)
            {
                return DataRowToModel(DT.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets only idx, for reordering siblings; false when no row had the id.
        /// </summary>
        public bool UpdateRationCatalogSort(int id, int sort)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update RationCatalog set ");
            strSql.Append("idx=@Idx");
            strSql.Append(" where ID=@ID;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = sort;
            parameters[1].Value = id;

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
			// Removes only this row; rows whose ParentID points at it are left in place.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from RationCatalog ");
			strSql.Append(" where ID=@ID;");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)
			};
			parameters[0].Value = ID;

			int rows=DbHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        public bool DeleteList(string IDlist)
        {
            // Empty pieces are dropped, so a null or empty string, or one like ",,", yields no
            // IDs.
            string[] ids = (IDlist ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> names = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            for (int i = 0; i < ids.Length; i++)
            {
                // Each piece is trimmed of spaces and then of single quotes, so '7' and 7 both
                // become 7.
                string id = ids[i].Trim().Trim('\'');
                long number;
                names.Add("@ID" + i);
                // Each ID gets its own numbered parameter @ID0, @ID1 and so on; pieces that parse
                // as long are bound as numbers, others as text. Example: "3, '8'" binds @ID0=3 and
                // @ID1=8.
                parameters.Add(new SQLiteParameter("@ID" + i, long.TryParse(id, out number) ? (object)number : id));
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RationCatalog ");
            strSql.Append(" where ID in (" + string.Join(",", names) + ");");

            // True when at least one row was removed.
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every row of the table; false when it was already empty.
        /// </summary>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RationCatalog ");
            strSql.Append(";");

            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.RationCatalog GetModel(int ID)
		{
			
			// Looks up by primary key; null when no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,idx,name,ParentID,Descr,Condition from RationCatalog ");
			strSql.Append(" where ID=@ID;");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)			};
			parameters[0].Value = ID;

            DataTable DT = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
			if (DT.Rows.Count>0)
			{
				return DataRowToModel(DT.Rows[0]);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Matches name exactly and returns the first row the query yields, or null.
        /// </summary>
        public Model.RationCatalog GetModel(string debh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,idx,name,ParentID,Descr,Condition from RationCatalog ");
            strSql.Append(" where name=@name;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@name", DbType.String)			};
            parameters[0].Value = debh;

            DataTable DT = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (DT.Rows.Count > 0)
            {
                return DataRowToModel(DT.Rows[0]);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
        public Model.RationCatalog DataRowToModel(DataRow row)
		{
            // A null row yields an empty model rather than null. ID, idx and ParentID are parsed
            // only when their text is non-empty, so a DBNull column, whose text is empty, leaves
            // the model default; text columns become an empty string for DBNull.
            Model.RationCatalog model = new Model.RationCatalog();
			if (row !=null)
			{
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["idx"] != null && row["idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["idx"].ToString());
                }
                if (row["name"] != null)
                {
                    model.name = row["name"].ToString();
                }
                if (row["ParentID"] != null && row["ParentID"].ToString() != "")
                {
                    model.ParentID = int.Parse(row["ParentID"].ToString());
                }
                if (row["Descr"] != null)
                {
                    model.Descr = row["Descr"].ToString();
                }
                if (row["Condition"] != null)
                {
                    model.Condition = row["Condition"].ToString();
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
			strSql.Append("select ID,idx,name,ParentID,Descr,Condition ");
			strSql.Append(" FROM RationCatalog ");
			// strWhere must not be null, since it is trimmed before the check; a blank one returns
			// every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows come grouped by parent and sorted by idx within each group.
			strSql.Append(" order by ParentID,idx");
			return DbHelper.ExecuteDataSet(strSql.ToString(),"ds");
		}

        /// <summary>
        /// FieldName and strWhere go into the SQL text unchanged. An empty table or no matching
        /// rows gives 1, not 0.
        /// </summary>
        public int GetMaxField(string FieldName, string strWhere)
        {
            string strSql = "select max(" + FieldName + ") from RationCatalog ";
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql += " where " + strWhere;
            }
            object obj = DbHelper.ExecuteScalar(strSql);
            if (obj == null)
            {
                return 1;
            }
            else if (obj is System.DBNull)
            {
                return 1;
            }
            else
            {
                // The scalar is parsed through its text, so a maximum that is not an integer
                // throws FormatException.
                return int.Parse(obj.ToString());
            }
        }

        public int GetMaxIdx(string parentID)
        {
            // Doubles any single quote and wraps the parent ID in quotes, so ParentID 5 gives the
            // condition ParentID='5', and null gives ParentID=''.
            return GetMaxField("idx", "ParentID='" + (parentID ?? string.Empty).Replace("'", "''") + "'");
        }

        /// <summary>
        /// Builds a literal insert with every value in single quotes; text columns are included
        /// only when non-empty, with embedded quotes doubled, so an omitted column takes the table
        /// default.
        /// </summary>
        public string GenergalInsertSql(Model.RationCatalog model)
        {
            StringBuilder strSql = new StringBuilder();
            string fieldStr = String.Empty;
            string valueStr = String.Empty;
            strSql.Append("insert into RationCatalog(");

            if (!object.Equals(model.ID, null))
            {
                fieldStr += "ID,";
                valueStr += "'" + model.ID + "',";
            }
            if (!object.Equals(model.Idx, null))
            {
                fieldStr += "idx,";
                valueStr += "'" + model.Idx + "',";
            }
            else
            {
                fieldStr += "idx,";
                // When Idx counts as null, the largest idx under the same parent is used in its
                // place.
                valueStr += "'" + GetMaxIdx(model.ParentID.ToString()) + "',";
            }
            if (!string.IsNullOrEmpty(model.name))
            {
                fieldStr += "name,";
                valueStr += "'" + model.name.Replace("'", "''") + "',";
            }
            if (!object.Equals(model.ParentID, null))
            {
                fieldStr += "ParentID,";
                valueStr += "'" + model.ParentID + "',";
            }
            if (!string.IsNullOrEmpty(model.Descr))
            {
                fieldStr += "Descr,";
                valueStr += "'" + model.Descr.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.Condition))
            {
                fieldStr += "Condition,";
                valueStr += "'" + model.Condition.Replace("'", "''") + "',";
            }
            // The trailing comma left by the last column is trimmed from both lists. Example: ID
            // 3, Idx 2, name A, ParentID 1 gives insert into RationCatalog(ID,idx,name,ParentID)
            // values ('3','2','A','1').
            strSql.Append(fieldStr.TrimEnd(','));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(valueStr.TrimEnd(','));
            strSql.Append(")");

            return strSql.ToString();
        }

		#endregion  BasicMethod
	}
}
