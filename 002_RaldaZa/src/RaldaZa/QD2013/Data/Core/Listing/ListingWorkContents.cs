/*
 * Reads and writes the ListingWorkContents table, which links a listing to work-content records
 * with a sort index (Idx) and notes, using the DbHelper inherited from BaseSqliteDbDal. Single-row
 * insert, update, delete and lookup bind named parameters. Batch insert and batch update build one
 * literal SQL string per model and hand the whole list to DbHelper.ExecuteNonQuery. Deletes by ID
 * list turn a comma-separated string into numbered parameters through BuildIdParameters. The list
 * queries join WorkContents to add text, unit and reference price, and the max helpers return 1
 * when there are no rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Common.Utils;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Listing
{
	/// <summary>
	/// 数据访问层接口的实现类(SQLite3数据库)。
	/// </summary>
	public class ListingWorkContents : BaseSqliteDbDal, IListingWorkContents
	{
        /// <summary>
        /// path and pwd go unchanged to the base class; every method here runs its SQL through the
        /// inherited DbHelper.
        /// </summary>
        public ListingWorkContents(string path, string pwd) : base(path, pwd)
        { }

        /// <summary>
        /// 查询清单工作内容表ID最大值
        /// </summary>
        public int GetMaxId()
        {
            // Max over the whole table; an empty table gives 1, not 0.
            return GetMaxField("WorkContentsID");
        }

        /// <summary>
        /// 查询工作内容排序最大值
        /// </summary>
        public int GetMaxIdx(string listingID)
        {
            // MAX over the rows of one listing only; a listing with no rows makes SQLite return
            // NULL, which arrives as DBNull.
            string strSql = "SELECT MAX(Idx) FROM ListingWorkContents WHERE ListingID=@ListingID";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ListingID", DbType.Int32,8)};
            parameters[0].Value = listingID;
            object obj = this.DbHelper.ExecuteScalar(strSql, parameters);
            // Null and DBNull both map to 1. A caller cannot tell an empty listing from one whose
            // highest Idx is 1. A listing holding Idx 1, 2 and 5 returns 5.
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
                return int.Parse(obj.ToString());
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model)
		{
			StringBuilder strSql=new StringBuilder();
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ListingID", DbType.Int32,8),
					new SQLiteParameter("@WorkContentsID", DbType.Int32,8),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@Notes", DbType.String)};
            strSql.Append("INSERT INTO ListingWorkContents(");
            strSql.Append("ListingID,WorkContentsID,Idx,Notes)");
            strSql.Append(" VALUES(");
            // Both statements run in one ExecuteScalar call, so the returned scalar is
            // last_insert_rowid(), the rowid SQLite gave the new row, not WorkContentsID.
            strSql.Append("@ListingID,@WorkContentsID,@Idx,@Notes);SELECT last_insert_rowid()");
            parameters[0].Value = model.ListingID;
            parameters[1].Value = model.WorkContentsID;
            parameters[2].Value = model.Idx;
            parameters[3].Value = model.Notes;

            object obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            // 0 signals that no id came back.
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return 0;
            }
		}
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public bool Insert(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> list)
        {
            // Each model becomes a complete literal INSERT through GenergalInsertSql before
            // anything executes. Rows with no Idx therefore all read the same table maximum.
            List<string> listStr = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                listStr.Add(GenergalInsertSql(list[i]));
            }

            // True when DbHelper reports more than zero affected rows for the batch.
            if (this.DbHelper.ExecuteNonQuery(listStr, null) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public bool Update(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> models)
        {
            // Rows are matched on ListingID plus WorkContentsID, so the WorkContentsID written in
            // SET is the value already in the row. Only Idx and Notes actually change.
            List<string> list = new List<string>();
            foreach (var item in models)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("UPDATE ListingWorkContents SET ");
                strSql.Append("WorkContentsID=" + item.WorkContentsID + ",");
                strSql.Append("Idx=" + item.Idx + ",");
                // Notes are inlined as a quoted literal: null becomes an empty string, and each
                // single quote is doubled, e.g. it's becomes 'it''s'. The integers are
                // concatenated directly.
                strSql.Append("Notes='" + (item.Notes ?? string.Empty).Replace("'", "''") + "'");
                strSql.Append(" WHERE ListingID=" + item.ListingID + "");
                strSql.Append(" AND WorkContentsID=" + item.WorkContentsID + "");

                list.Add(strSql.ToString());
            }

            if (this.DbHelper.ExecuteNonQuery(list, null) > 0)
            {
                return true;
            }

            return false;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("UPDATE ListingWorkContents SET ");
            strSql.Append("WorkContentsID=@WorkContentsID,");
            strSql.Append("Idx=@Idx,");
            strSql.Append("Notes=@Notes");
            strSql.Append(" WHERE ListingID=@ListingID");
            // @WorkContentsID serves both the SET list and the WHERE key, so this update cannot
            // move a row to another work content.
            strSql.Append(" AND WorkContentsID=@WorkContentsID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ListingID", DbType.Int32,8),
					new SQLiteParameter("@WorkContentsID", DbType.Int32,8),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@Notes", DbType.String)};
			parameters[0].Value = model.ListingID;
			parameters[1].Value = model.WorkContentsID;
			parameters[2].Value = model.Idx;
			parameters[3].Value = model.Notes;

            // False when no row has this ListingID/WorkContentsID pair.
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
		/// 按对象删除数据
		/// </summary>
		public bool Delete(string listingID,string workContentsID)
		{
			StringBuilder strSql= new StringBuilder();
			strSql.Append("DELETE FROM ListingWorkContents ");
			strSql.Append(" WHERE ListingID=@ListingID");
			strSql.Append(" AND WorkContentsID=@WorkContentsID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ListingID",  DbType.Int32,4),
					new SQLiteParameter("@WorkContentsID", DbType.Int32,4)			};
			// The string ids are bound to Int32 parameters, and conversion is left to the provider
			// at execution.
			parameters[0].Value = listingID;
			parameters[1].Value = workContentsID;

			int rows=this.DbHelper.ExecuteNonQuery(strSql.ToString(),parameters);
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
		/// 批量删除清单工作内容
		/// </summary>
		public bool DeleteList(string IDlist,string listingID)
		{
            StringBuilder strSql=new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			strSql.Append("DELETE FROM ListingWorkContents ");
			// BuildIdParameters appends one parameter per id to the list and returns their names
			// for the IN clause. The listing parameter is added after it.
			strSql.Append(" WHERE WorkContentsID in ("+BuildIdParameters(IDlist, "@WorkContentsID", parameters)+")");
            strSql.Append(" AND ListingID=@ListingID");
			SQLiteParameter listingParameter = new SQLiteParameter("@ListingID",  DbType.Int32,4);
			listingParameter.Value = listingID;
			parameters.Add(listingParameter);
			// True when at least one of the listed work contents was removed from this listing.
			if (this.DbHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 按项目删除清单工作内容
        /// </summary>
        public bool DeleteListByListingId(string qdbhs)
        {
            // qdbhs is a comma-separated list of ListingIDs. Every work-content link of those
            // listings is removed, whatever its WorkContentsID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM ListingWorkContents ");
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            strSql.Append(" WHERE ListingID in (" + BuildIdParameters(qdbhs, "@ListingID", parameters) + ")");
            if (this.DbHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除所有工程界面清单数据
        /// </summary>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM ListingWorkContents ");
            strSql.Append(" WHERE ListingType=0");
			// Runs with no parameters; true when any row was deleted.
			if (this.DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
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
		public RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents GetModel(string listingID,string workContentsID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT  ");
			strSql.Append("ListingID,WorkContentsID,Idx,Notes ");
			strSql.Append("FROM ListingWorkContents ");
			strSql.Append(" WHERE ListingID=@ListingID");
			strSql.Append(" AND WorkContentsID=@WorkContentsID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ListingID", DbType.Int32,8),
					new SQLiteParameter("@WorkContentsID", DbType.Int32,8)			};
			parameters[0].Value = listingID;
			parameters[1].Value = workContentsID;

			RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model=new RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents();
            // Only the first row is mapped. When no row matches the pair, null is returned.
            DataTable dataTable = this.DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (dataTable.Rows.Count > 0)
            {
                return DataRowToModel(dataTable.Rows[0]);
            }
            else
            {
                return null;
            }
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents DataRowToModel(DataRow row)
        {
            // A null row yields an empty model rather than null. Columns that are null or empty
            // keep the model's defaults.
            RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model = new RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents();
            if (row != null)
            {
                // The empty-string test also catches DBNull, whose ToString() is empty, so
                // int.Parse never sees a database null.
                if (row["ListingID"] != null && row["ListingID"].ToString() != "")
                {
                    model.ListingID = int.Parse(row["ListingID"].ToString());
                }
                if (row["WorkContentsID"] != null && row["WorkContentsID"].ToString() != "")
                {
                    model.WorkContentsID = int.Parse(row["WorkContentsID"].ToString());
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["Notes"] != null)
                {
                    model.Notes = row["Notes"].ToString();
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
            // Both tables have WorkContentsID and Notes. The join columns are aliased
            // (ReferenceUnitPrice, WorkContentsNotes), and a caller's filter must qualify column
            // names.
            strSql.Append("SELECT ListingWorkContents.ListingID, ListingWorkContents.WorkContentsID, ListingWorkContents.Idx, ListingWorkContents.Notes, WorkContents.WorkContents,WorkContents.Unit,WorkContents.UnitID,");
            strSql.Append(" WorkContents.Money as ReferenceUnitPrice,WorkContents.IsDefault,WorkContents.Notes as WorkContentsNotes");
            strSql.Append(" FROM         ListingWorkContents ");
            // The inner join drops link rows whose WorkContentsID has no WorkContents record.
            strSql.Append(" inner join WorkContents on WorkContents.WorkContentsID=ListingWorkContents.WorkContentsID ");
            // strWhere is appended verbatim after WHERE. A blank string means no filter, and null
            // throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
			return this.DbHelper.ExecuteDataSet(strSql.ToString(),"ListingWorkContents");
		}

        /// <summary>
        /// WorkContents工程内容表查询
        /// </summary>
        public DataSet GetWorkContentsByListingID(string listingID, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // IsDefault is also returned as text under the name MainWork, alongside the unit name
            // from the Unit table.
            strSql.Append("SELECT WorkContents.*,Unit.Unit,cast(IsDefault as varchar(20)) as MainWork");
            strSql.Append(" FROM         WorkContents INNER JOIN");
            strSql.Append(" Unit ON WorkContents.UnitID = Unit.UnitID");
            strSql.Append(" where WorkContents.WorkContentsID not in");
            // Selects work contents not yet linked to this listing, which are the candidates that
            // can still be added. int.Parse throws FormatException before any query when listingID
            // is not numeric.
            strSql.Append(" (select [WorkContentsID] from ListingWorkContents where ListingID=" + int.Parse(listingID) + ")");
            if (strWhere.Trim() != "")
            {
                // The caller's filter is added with AND, after the exclusion condition.
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by WorkContents.WorkContentsID");

            return this.DbHelper.ExecuteDataSet(strSql.ToString(), "WorkContents");
        }

        /// <summary>
        /// 查询清单工作内容表
        /// </summary>
        public DataSet GetListingWorkContentsByListingID(string listingID, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ListingWorkContents.ListingID, ListingWorkContents.WorkContentsID, ListingWorkContents.Idx, ListingWorkContents.Notes, WorkContents.WorkContents,WorkContents.Unit,WorkContents.UnitID,");
            strSql.Append(" WorkContents.Money as ReferenceUnitPrice,WorkContents.IsDefault,WorkContents.Notes as WorkContentsNotes");
            strSql.Append(" FROM         ListingWorkContents ");
            strSql.Append(" inner join WorkContents on WorkContents.WorkContentsID=ListingWorkContents.WorkContentsID ");
            // Returns only the work contents linked to this listing, in the same column shape as
            // GetList.
            strSql.Append(" where ListingWorkContents.ListingID=" + int.Parse(listingID) + "");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // Ordered by the listing's own Idx, the display order stored per link row.
            strSql.Append(" order by ListingWorkContents.Idx");
            return this.DbHelper.ExecuteDataSet(strSql.ToString(), "ListingWorkContents");
        }

        /// <summary>
        /// 查询字段最大值
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            string strSql;
            // FieldName is concatenated into the SQL, so it must be a column name of
            // ListingWorkContents.
            strSql = "SELECT MAX(" + FieldName + ") FROM ListingWorkContents";
            object obj = this.DbHelper.ExecuteScalar(strSql);
            // As in GetMaxIdx, no rows gives 1.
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
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为参数占位符
        /// </summary>
        private static string BuildIdParameters(string idList, string prefix, List<SQLiteParameter> parameters)
        {
            // Empty pieces are dropped, and null is treated as an empty list, which yields no
            // placeholders.
            string[] ids = (idList ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> names = new List<string>();
            for (int i = 0; i < ids.Length; i++)
            {
                // Names are prefix_index, e.g. "3,'7', 9" with prefix @WorkContentsID gives
                // @WorkContentsID_0,@WorkContentsID_1,@WorkContentsID_2 bound to 3, 7 and 9.
                string name = prefix + "_" + i;
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                // Surrounding spaces and then single quotes are stripped, so quoted id lists work
                // as well.
                parameter.Value = ids[i].Trim().Trim('\'');
                parameters.Add(parameter);
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// 生成插入数据SQL
        /// </summary>
        public string GenergalInsertSql(RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model)
        {
            StringBuilder strSql = new StringBuilder();
            // Column names and values are built in step so their positions always match. Every
            // value is emitted as a quoted literal.
            string strFiled = string.Empty;
            string strValue = string.Empty;
            strSql.Append("INSERT INTO ListingWorkContents (");

            if (model.ListingID != null)
            {
                strFiled = strFiled + "ListingID,";
                strValue = strValue + "'" + model.ListingID + "',";
            }
            if (model.WorkContentsID != null)
            {
                strFiled = strFiled + "WorkContentsID,";
                strValue = strValue + "'" + model.WorkContentsID + "',";
            }
            // A null or empty Notes omits the column entirely instead of writing an empty string.
            if (!string.IsNullOrEmpty(model.Notes))
            {
                strFiled = strFiled + "Notes,";
                strValue = strValue + "'" + model.Notes.Replace("'", "''") + "',";
            }
            if (model.Idx != null)
            {
                strFiled = strFiled + "Idx,";
                strValue = strValue + "'" + model.Idx + "',";
            }
            else
            {
                strFiled = strFiled + "Idx,";
                // With no Idx, the highest Idx in the whole table, not just this listing, is used
                // as is. A table whose maximum is 4 gives '4', and an empty table gives '1'.
                strValue = strValue + "'" + GetMaxField("Idx") + "',";
            }
            // Removes the trailing comma. For ListingID 5, WorkContentsID 12, empty Notes and Idx
            // 3 the result is INSERT INTO ListingWorkContents (ListingID,WorkContentsID,Idx)
            // VALUES('5','12','3').
            strSql.Append(strFiled.TrimEnd(new char[] { ',' }));
            strSql.Append(")");
            strSql.Append(" VALUES(");
            strSql.Append(strValue.TrimEnd(new char[] { ',' }));
            strSql.Append(")");
            return strSql.ToString();
        }
	}
}
