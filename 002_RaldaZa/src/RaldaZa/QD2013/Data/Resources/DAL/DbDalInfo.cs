/*
 * Reads and writes rows of the SQLite table tbl_DBInfo, turning them into DBInfo objects and back.
 * Every query runs through the DbHelper inherited from BaseSqliteDbDal. Single-row writes bind
 * named SQLiteParameters. The list queries append a caller-supplied where clause as text.
 * GetMaxField supplies the next ID for GetMaxId. DataRowToModel is the one place where query rows
 * become DBInfo objects, and GetModel uses it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core;
using System.Data.SQLite;

namespace RaldaZa.QD2013.Data.Resources.DAL
{
	/// <summary>
	/// Implements IDBInfo over the SQLite connection set up by BaseSqliteDbDal; the class keeps no
	/// state of its own.
	/// </summary>
	public class DbDalInfo : BaseSqliteDbDal,IDBInfo
	{
		/// <summary>
		/// The path and pwd values go unchanged to the BaseSqliteDbDal constructor, which opens or
		/// addresses the database.
		/// </summary>
		public DbDalInfo(string path, string pwd)
			: base(path,pwd) { }

		#region IDBInfo 成员
		/// <summary>
		/// Returns one more than the largest ID, or 1 when the table is empty or every ID is NULL;
		/// for example, a largest ID of 41 gives 42.
		/// </summary>
		public int GetMaxId()
		{
			return this.GetMaxField("ID");
		}
		/// <summary>
		/// Inserts one row and returns its new rowid; 0 means the scalar query came back null.
		/// </summary>
		public int Insert(DBInfo model)
		{
			StringBuilder strSql = new StringBuilder();
			// Each parameter's position in this array must match the index used in the assignments
			// below, because values are set by index. The SQL binds them by name.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@DataName", DbType.String),
					new SQLiteParameter("@ProjectName", DbType.String),
					new SQLiteParameter("@Specialty", DbType.String),
					new SQLiteParameter("@TypeName", DbType.String),
					new SQLiteParameter("@Ver", DbType.String),
					new SQLiteParameter("@ReleDate", DbType.DateTime),
					new SQLiteParameter("@State", DbType.Int32,4),
					new SQLiteParameter("@IsUserAdded", DbType.Int32,4),
					new SQLiteParameter("@ValuModel", DbType.String),
					new SQLiteParameter("@DataSort", DbType.Int32,8),
					new SQLiteParameter("@TypeSort", DbType.Int32,8),
					new SQLiteParameter("@ListingDB", DbType.String),
					new SQLiteParameter("@RationDB", DbType.String),
					new SQLiteParameter("@MaterialDB", DbType.String),
					new SQLiteParameter("@ResourceType", DbType.String),
					new SQLiteParameter("@Path", DbType.String)                       };
			// ID is not bound, so SQLite assigns the new row's rowid itself.
			parameters[0].Value = model.BH;
			parameters[1].Value = model.DataName;
			parameters[2].Value = model.ProjectName;
			parameters[3].Value = model.Specialty;
			parameters[4].Value = model.TypeName;
			parameters[5].Value = model.Ver;
			parameters[6].Value = model.ReleDate;
			parameters[7].Value = model.State;
			parameters[8].Value = model.IsUserAdded;
			parameters[9].Value = model.ValuModel;
			parameters[10].Value = model.DataSort;
			parameters[11].Value = model.TypeSort;
			parameters[12].Value = model.ListingDB;
			parameters[13].Value = model.RationDB;
			parameters[14].Value = model.MaterialDB;
			parameters[15].Value = model.ResourceType;
			parameters[16].Value = model.Path;
			strSql.Append("insert into tbl_DBInfo(");
			strSql.Append("BH,DataName,ProjectName,Specialty,TypeName,Ver,ReleDate,State,IsUserAdded,ValuModel,DataSort,TypeSort,ListingDB,RationDB,MaterialDB,ResourceType,Path)");
			strSql.Append(" values (");
			strSql.Append("@BH,@DataName,@ProjectName,@Specialty,@TypeName,@Ver,@ReleDate,@State,@IsUserAdded,@ValuModel,@DataSort,@TypeSort,@ListingDB,@RationDB,@MaterialDB,@ResourceType,@Path)");
			// Appending this select to the same command text makes ExecuteScalar return the rowid
			// the insert just created, not a row count.
			strSql.Append(";select last_insert_rowid()");//将对象返回

			object obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// last_insert_rowid is a 64-bit integer, so Convert.ToInt32 is what narrows it to
				// the int this method returns.
				return Convert.ToInt32(obj);
			}

		}
		/// <summary>
		/// Builds one insert statement per list element with GenergalInsertSql and sends them all
		/// in a single ExecuteNonQuery call with no parameters.
		/// </summary>
		public bool Insert(List<DBInfo> list)
		{

			List<string> SqlListString = new List<string>();

			for (int i = 0; i < list.Count; i++)
			{
				SqlListString.Add(this.GenergalInsertSql(list[i]));
			}

			// The result is true when the summed affected-row count reported by DbHelper is
			// positive.
			if (this.DbHelper.ExecuteNonQuery(SqlListString, null) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Overwrites every column of the row whose ID equals model.ID; returns false when no row
		/// matched.
		/// </summary>
		public bool Update(DBInfo model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update tbl_DBInfo set ");
			strSql.Append("BH=@BH,");
			strSql.Append("DataName=@DataName,");
			strSql.Append("ProjectName=@ProjectName,");
			strSql.Append("Specialty=@Specialty,");
			strSql.Append("TypeName=@TypeName,");
			strSql.Append("Ver=@Ver,");
			strSql.Append("ReleDate=@ReleDate,");
			strSql.Append("State=@State,");
			strSql.Append("IsUserAdded=@IsUserAdded,");
			strSql.Append("Path=@Path,");
			strSql.Append("ValuModel=@ValuModel,");
			strSql.Append("DataSort=@DataSort,");
			strSql.Append("TypeSort=@TypeSort,");
			strSql.Append("ListingDB=@ListingDB,");
			strSql.Append("RationDB=@RationDB,");
			strSql.Append("MaterialDB=@MaterialDB,");
			strSql.Append("ResourceType=@ResourceType ");
			strSql.Append(" where ID=@ID");
			// @Path is the last value parameter here, placed just before @ID, even though the SET
			// list names Path earlier. Binding is by name, so only the array index used below has
			// to agree.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@DataName", DbType.String),
					new SQLiteParameter("@ProjectName", DbType.String),
					new SQLiteParameter("@Specialty", DbType.String),
					new SQLiteParameter("@TypeName", DbType.String),
					new SQLiteParameter("@Ver", DbType.String),
					new SQLiteParameter("@ReleDate", DbType.DateTime),
					new SQLiteParameter("@State", DbType.Int32,4),
					new SQLiteParameter("@IsUserAdded", DbType.Int32,4),
					new SQLiteParameter("@ValuModel", DbType.String),
					new SQLiteParameter("@DataSort", DbType.Int32,8),
					new SQLiteParameter("@TypeSort", DbType.Int32,8),
					new SQLiteParameter("@ListingDB", DbType.String),
					new SQLiteParameter("@RationDB", DbType.String),
					new SQLiteParameter("@MaterialDB", DbType.String),
					new SQLiteParameter("@ResourceType", DbType.String),
					new SQLiteParameter("@Path", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
			parameters[0].Value = model.BH;
			parameters[1].Value = model.DataName;
			parameters[2].Value = model.ProjectName;
			parameters[3].Value = model.Specialty;
			parameters[4].Value = model.TypeName;
			parameters[5].Value = model.Ver;
			parameters[6].Value = model.ReleDate;
			parameters[7].Value = model.State;
			parameters[8].Value = model.IsUserAdded;
			parameters[9].Value = model.ValuModel;
			parameters[10].Value = model.DataSort;
			parameters[11].Value = model.TypeSort;
			parameters[12].Value = model.ListingDB;
			parameters[13].Value = model.RationDB;
			parameters[14].Value = model.MaterialDB;
			parameters[15].Value = model.ResourceType;
			parameters[16].Value = model.Path;
			// model.ID selects the row; it is the only field not written back.
			parameters[17].Value = model.ID;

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
		/// 更新路径
		/// </summary>
		public bool UpdateMatPath(string id, string matPath)
		{
			// Changes only the MaterialDB column of a single row and leaves all other columns
			// untouched.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update tbl_DBInfo set ");
			strSql.Append("MaterialDB=@MaterialDB");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@MaterialDB", DbType.String),
					new SQLiteParameter("@ID", DbType.String)
			};
			parameters[0].Value = matPath;
			parameters[1].Value = id;

			int rows = this.DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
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
		/// 删除
		/// </summary>
		public bool Delete(int ID)
		{

			// Returns true only when a row with this ID existed and was removed.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from tbl_DBInfo ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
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
		public bool DeleteList(string IDlist)
		{
			// Accepts a comma-separated ID string and deletes every matching row in one statement.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from tbl_DBInfo ");
			// A null list is treated as empty. Splitting an empty string still yields one empty
			// element, so the statement then gets a single parameter with an empty value.
			string[] ids = (IDlist ?? "").Split(',');
			List<string> names = new List<string>();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			for (int i = 0; i < ids.Length; i++)
			{
				string name = "@ID" + i;
				names.Add(name);
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
				// Trims spaces first and then single quotes. For example, the input "1, '2',3"
				// becomes the values 1, 2 and 3.
				parameter.Value = ids[i].Trim().Trim('\'');
				parameters.Add(parameter);
			}
			// Each ID gets its own placeholder, so the input above produces "where ID in
			// (@ID0,@ID1,@ID2)".
			strSql.Append(" where ID in (" + string.Join(",", names.ToArray()) + ")  ");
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
		/// 获得数据实体
		/// </summary>
		public DBInfo GetModel(int ID)
		{
			// Selects the same column list as GetList so that DataRowToModel finds every column it
			// reads.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,BH,DataName,ProjectName,Specialty,TypeName,Ver,ReleDate,State,IsUserAdded,ValuModel,DataSort,TypeSort,ListingDB,RationDB,MaterialDB,ResourceType,Path from tbl_DBInfo ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DBInfo model = new DBInfo();
			DataTable dt = this.DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
			// Only the first row is mapped; ID is expected to match at most one row.
			if (dt.Rows.Count > 0)
			{
				return DataRowToModel(dt.Rows[0]);
			}
			else
			{
				// Returns null, rather than an empty DBInfo, when the ID does not exist.
				return null;
			}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		/// <param name="row"></param>
		public DBInfo DataRowToModel(DataRow row)
		{
			// A null row yields a DBInfo with every field left at its default.
			DBInfo model = new DBInfo();
			if (row != null)
			{
				// ID is stored as its string form and is skipped when it converts to an empty
				// string.
				if (row["ID"] != null && row["ID"].ToString() != "")
				{
					model.ID = row["ID"].ToString();
				}
				// These checks catch only null. A DBNull value passes them, and its ToString gives
				// an empty string.
				if (row["BH"] != null)
				{
					model.BH = row["BH"].ToString();
				}
				if (row["DataName"] != null)
				{
					model.DataName = row["DataName"].ToString();
				}
				if (row["ProjectName"] != null)
				{
					model.ProjectName = row["ProjectName"].ToString();
				}
				if (row["Specialty"] != null)
				{
					model.Specialty = row["Specialty"].ToString();
				}
				// The remaining columns are read through DataRowExtensions2.ValueAs, which
				// converts each value to the requested type.
				model.TypeName = DataRowExtensions2.ValueAs<string>(row, "TypeName");
				model.ResourceType = DataRowExtensions2.ValueAs<string>(row, "ResourceType");
				model.Ver = DataRowExtensions2.ValueAs<string>(row, "Ver");
				// ReleDate, State, IsUserAdded, DataSort and TypeSort are read as value types, so
				// whatever ValueAs returns for a missing value lands in these non-nullable fields.
				model.ReleDate = DataRowExtensions2.ValueAs<DateTime>(row, "ReleDate");
				model.State = DataRowExtensions2.ValueAs<int>(row, "State");
				model.IsUserAdded = DataRowExtensions2.ValueAs<int>(row, "IsUserAdded");
				model.ValuModel = DataRowExtensions2.ValueAs<string>(row, "ValuModel");
				model.DataSort = DataRowExtensions2.ValueAs<int>(row, "DataSort");
				model.TypeSort = DataRowExtensions2.ValueAs<int>(row, "TypeSort");
				model.ListingDB = DataRowExtensions2.ValueAs<string>(row, "ListingDB");
				model.RationDB = DataRowExtensions2.ValueAs<string>(row, "RationDB");
				model.MaterialDB = DataRowExtensions2.ValueAs<string>(row, "MaterialDB");
				model.Path = DataRowExtensions2.ValueAs<string>(row, "Path");

			}
			return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// strWhere must not be null, because Trim is called on it. An empty or whitespace-only
			// value returns every row.
			if (strWhere.Trim() == "")
			{
				strSql.Append("select ID,BH,DataName,ProjectName,Specialty,TypeName,Ver,ReleDate,State,IsUserAdded,ValuModel,DataSort,TypeSort,ListingDB,RationDB,MaterialDB,ResourceType,Path ");
				strSql.Append(" FROM tbl_DBInfo ");
			}
			else
			{
				strSql.Append("select ID,BH,DataName,ProjectName,Specialty,TypeName,Ver,ReleDate,State,IsUserAdded,ValuModel,DataSort,TypeSort,ListingDB,RationDB,MaterialDB,ResourceType,Path ");
				strSql.Append(" FROM tbl_DBInfo ");
				strSql.Append(" where " + strWhere);
			}
			// The rows come back in a DataSet table named DBInfo.
			return DbHelper.ExecuteDataSet(strSql.ToString(), "DBInfo");
		}

		/// <summary>
		/// 获取数据列表
		/// </summary>
		public IDataReader GetReader(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,BH,DataName,ProjectName,Specialty,TypeName,Ver,ReleDate,State,IsUserAdded,ValuModel,DataSort,TypeSort,ListingDB,RationDB,MaterialDB,ResourceType,Path ");
			strSql.Append(" FROM tbl_DBInfo ");
			// strWhere follows the same rule as in GetList: it must be non-null, and a blank value
			// means no filter.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// The reader comes straight from DbHelper.ExecuteReader and is returned as is.
			return DbHelper.ExecuteReader(strSql.ToString());
		}

		/// <summary>
		/// 获得数据库表格的单号最大号码
		/// </summary>
		public int GetMaxField(string FieldName)
		{
			string strSql;
			// FieldName is placed into the SQL text as given. Max plus one returns NULL when the
			// table has no rows.
			strSql = "select Max(" + FieldName + ")+1 from tbl_DBInfo";
			object obj = DbHelper.ExecuteScalar(strSql);
			// The NULL from an empty table arrives as DBNull, and this case turns it into the
			// starting value 1.
			if (obj == null || obj is System.DBNull)
			{
				return 1;
			}
			else
			{
				// The scalar is parsed through its string form, so it must be a whole number that
				// fits in an int.
				return int.Parse(obj.ToString());
			}
		}
		/// <summary>
		/// 创建一个通用的插入Sql语句
		/// </summary>
		public string GenergalInsertSql(DBInfo model)
		{
			// The column list and the value list both start empty. Each is trimmed of trailing
			// commas before it is placed between the parentheses of the insert statement.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into tbl_DBInfo(");

			string StrColumnName = string.Empty;
			string StrValue = string.Empty;

			strSql.Append(StrColumnName.TrimEnd(','));
			strSql.Append(") values (");

			strSql.Append(StrValue.TrimEnd(','));
			strSql.Append(")");

			return strSql.ToString();
		}
		#endregion
	}
}
