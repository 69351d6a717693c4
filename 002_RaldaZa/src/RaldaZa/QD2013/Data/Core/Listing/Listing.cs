/*
 * Reads and writes rows of the SQLite table Listing, converting between DataRow/DataSet results
 * and Model.Listing objects. Every query goes through the DbHelper inherited from BaseSqliteDbDal.
 * Single-row inserts, updates and lookups use SQLiteParameter arrays. Batch inserts instead build
 * one INSERT string per item with GenergalInsertSql or GenergalInsertSqlPlus and hand the whole
 * list to DbHelper in one call. InsertPlus and InsertAt read the current maximum ID and Idx
 * through GetMaxField before building those strings, so new rows continue the existing numbering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Interface;

namespace RaldaZa.QD2013.Data.Core.Listing
{
	/// <summary>
	/// Data-access class for the Listing table; the connection comes from the base class, built
	/// from the database path and password passed to the constructor.
	/// </summary>
	public class Listing:BaseSqliteDbDal, IListing
	{
        /// <summary>
        /// 构造函数   sqlite数据库
        /// </summary>
        public Listing(string path, string pwd)
            : base(path, pwd) { }


        public int GetMaxId()
        {
            // Relies on GetMaxField, which returns 1 when the table is empty, so the first ID
            // handed out by InsertPlus or InsertAt on an empty table is 2, not 1.
            return GetMaxField("ID");
        }

        /// <summary>
        /// 得到最大索引
        /// </summary>
        public int GetMaxIdx()
        {
            // Same rule as GetMaxId: an empty table reports 1.
            return GetMaxField("Idx");
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Model.Listing model)
		{
			// Writes every column except ZJID, so the caller must set ID and Idx itself; the
			// result is the affected-row count from DbHelper, not a new key.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO Listing(");
            strSql.Append("ID,Idx,BH,MC,DW,JSGZ,PYM,CatalogID,ZYID,DQ,Notes) ");
            strSql.Append("Values (");
            strSql.Append("@ID,@Idx,@BH,@MC,@DW,@JSGZ,@PYM,@CatalogID,@ZYID,@DQ,@Notes)");

            // The parameter order here must match the index assignments below; the names bind the
            // values, but each index picks which model field goes to which parameter.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@MC", DbType.String),
					new SQLiteParameter("@DW", DbType.String),
					new SQLiteParameter("@JSGZ", DbType.String),
					new SQLiteParameter("@PYM", DbType.String),
					new SQLiteParameter("@CatalogID", DbType.Int32,8),
                    new SQLiteParameter("@ZYID", DbType.Int32,8),
					new SQLiteParameter("@DQ", DbType.String),
					new SQLiteParameter("@Notes", DbType.String)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.Idx;
            parameters[2].Value = model.BH;
            parameters[3].Value = model.MC;
            parameters[4].Value = model.DW;
            parameters[5].Value = model.JSGZ;
            parameters[6].Value = model.PYM;
            parameters[7].Value = model.CatalogID;
            parameters[8].Value = model.ZYID;
            parameters[9].Value = model.DQ;
            parameters[10].Value = model.Notes;

            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
		}


        /// <summary>
        /// 增加一批数据  IDX不能重复 是增加到已有数据末尾
        /// </summary>
        public bool Insert(List<Model.Listing> list)
        {
            // Builds statements with GenergalInsertSql, which never writes ID or ZJID; Idx comes
            // from each model, so distinct Idx values are up to the caller.
            List<string> strList = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                strList.Add(GenergalInsertSql(list[i]));
            }

            // Returns true when DbHelper reports more than zero affected rows; an empty list
            // produces no statements.
            if (DbHelper.ExecuteNonQuery(strList,null) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 增加一批数据  ID不重复 IDX是以前最大IDX+1
        /// </summary>
        public bool InsertPlus(List<Model.Listing> list)
        {
            List<string> strList = new List<string>();


            // IDs and Idx values are numbered on from the current maxima. For example, with max ID
            // 7 and max Idx 10, three items get IDs 8, 9, 10 and Idx 11, 12, 13.
            int id = GetMaxId() + 1;
            int idx = GetMaxIdx() + 1;
            foreach (Model.Listing listing in list)
            {
                // Overwrites ID and Idx on the caller's objects, so the list shows the assigned
                // values after the call.
                listing.ID = id;
                listing.Idx = idx;
                strList.Add(GenergalInsertSqlPlus(listing));

                id ++;
                idx ++;
            }

            if (DbHelper.ExecuteNonQuery(strList, null) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        ///  增加一批数据  ID不重复  IDX在当前  往后顺延
        /// </summary>
        public bool InsertAt(List<Model.Listing> list)
        {
            // An empty list returns false before any statement is built or run.
            if (list.Count <= 0)
            {
                return false;
            }

            List<string> strList = new List<string>();
            // The first item's Idx is the insertion point. Later items keep their own Idx values,
            // so the caller should number them consecutively from this one.
            int? curIdx = list[0].Idx;   //起始IDX
            // Listed before the inserts, so existing rows at or after the insertion point move
            // down first. With two items starting at Idx 5, rows at Idx 5 and 6 become 7 and 8,
            // which frees 5 and 6 for the new rows.
            strList.Add("UPDATE Listing SET Idx = Idx + " + list.Count + " WHERE Idx>=" + curIdx);


            // Only ID is reassigned here, continuing from the current maximum; Idx is left as each
            // item set it.
            int id = GetMaxId() + 1;
            foreach (Model.Listing listing in list)
            {
                listing.ID = id;
                strList.Add(GenergalInsertSqlPlus(listing));

                id++;
            }

            if (DbHelper.ExecuteNonQuery(strList, null) > 0)
            {
                return true;
            }
            return false;
        }
       
		
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Listing model)
		{
            // Writes every column but ZJID, matching the row by ID; ID itself is never changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE Listing SET ");
            strSql.Append("Idx=@Idx,");
            strSql.Append("BH =@BH,");
            strSql.Append("MC =@MC,");
            strSql.Append("DW =@DW,");
            strSql.Append("JSGZ =@JSGZ,");
            strSql.Append("PYM =@PYM,");
            strSql.Append("CatalogID=@CatalogID,");
            strSql.Append("ZYID=@ZYID,");
            strSql.Append("DQ =@DQ,");
            strSql.Append("Notes =@Notes");
            strSql.Append(" WHERE ID=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@MC", DbType.String),
					new SQLiteParameter("@DW", DbType.String),
					new SQLiteParameter("@JSGZ", DbType.String),
					new SQLiteParameter("@PYM", DbType.String),
					new SQLiteParameter("@CatalogID", DbType.Int32,8),
                    new SQLiteParameter("@ZYID", DbType.Int32,8),
					new SQLiteParameter("@DQ", DbType.String),
					new SQLiteParameter("@Notes", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = model.Idx;
            parameters[1].Value = model.BH;
            parameters[2].Value = model.MC;
            parameters[3].Value = model.DW;
            parameters[4].Value = model.JSGZ;
            parameters[5].Value = model.PYM;
            parameters[6].Value = model.CatalogID;
            parameters[7].Value = model.ZYID;
            parameters[8].Value = model.DQ;
            parameters[9].Value = model.Notes;
            parameters[10].Value = model.ID;
						
            // False means no row had this ID.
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
        /// 更新一个字段
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            // fieldName becomes part of the SQL text, so it must be an exact column name of
            // Listing. The value and the ID are bound as parameters.
            string sql = "UPDATE Listing SET " + fieldName + "=@FieldValue WHERE ID=@ID";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FieldValue", fieldValue),
                    new SQLiteParameter("@ID", id)};
            if (DbHelper.ExecuteNonQuery(sql, parameters) > 0)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			// Returns true only when a row with this ID existed and was removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Delete from Listing ");
			strSql.Append(" where ID=@ID");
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
		/// 删除一批数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("Delete from Listing ");
			// IDlist is placed inside the parentheses as written, so it must be a comma-separated
			// list of IDs such as "3,5,8".
			strSql.Append(" where ID in ("+IDlist + ")  ");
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
        /// 删除一批数据
        /// </summary>
        public bool Delete(string where)
        {
            // A null or empty condition returns false without touching the table, so this overload
            // never clears the table unconditionally.
            if (string.IsNullOrEmpty(where))
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Delete from Listing ");
            // The caller passes the condition without the WHERE keyword.
            strSql.Append(" where " + where);
            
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
		public RaldaZa.QD2013.Data.Core.Listing.Model.Listing GetModel(int ID)
		{
			
			// Returns the first matching row mapped through DataRowToModel, or null when no row
			// has this ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM Listing");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)			};
			parameters[0].Value = ID;

			DataTable ds = DbHelper.ExecuteDataTable(strSql.ToString(),parameters);
			if(ds.Rows.Count>0)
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
        public RaldaZa.QD2013.Data.Core.Listing.Model.Listing GetModel(string bh)
        {
            // BH is not assumed unique; when several rows match, the first row returned is used.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Listing");
            strSql.Append(" WHERE BH=@BH");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@BH", DbType.String)			};
            parameters[0].Value = bh;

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
        /// 数据转换为LSITING
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.Listing DataRowToModel(DataRow row)
        {
            // A null row yields an empty model rather than null.
            Model.Listing model = new Model.Listing();
            // The row must contain every column read below, including Idx and ZJID. Rows from
            // GetListInfo lack those two, so they can't be passed here.
            if (row != null)
            {
                // Integer fields are parsed only when the cell's text is non-empty, so a DBNull
                // leaves the model's default in place.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["CatalogID"] != null && row["CatalogID"].ToString() != "")
                {
                    model.CatalogID = int.Parse(row["CatalogID"].ToString());
                }
                if (row["ZYID"] != null && row["ZYID"].ToString() != "")
                {
                    model.ZYID = int.Parse(row["ZYID"].ToString());
                }

                // Text fields are copied with ToString, so a DBNull cell becomes an empty string,
                // not null.
                if (row["BH"] != null)
                {
                    model.BH = row["BH"].ToString();
                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
                if (row["DW"] != null)
                {
                    model.DW = row["DW"].ToString();
                }
                if (row["JSGZ"] != null)
                {
                    model.JSGZ = row["JSGZ"].ToString();
                }
                if (row["PYM"] != null)
                {
                    model.PYM = row["PYM"].ToString();
                }
                if (row["DQ"] != null)
                {
                    model.DQ = row["DQ"].ToString();
                }
                if (row["Notes"] != null)
                {
                    model.Notes = row["Notes"].ToString();
                }

                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["ZJID"] != null && row["ZJID"].ToString() != "")
                {
                    model.ZJID = int.Parse(row["ZJID"].ToString());
                }
                
            }
            return model;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere must not be null, because Trim is called on it. An empty or blank string
			// selects all rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * ");
			strSql.Append("FROM Listing ");
			if(strWhere.Trim() != "")
			{
                strSql.Append(" where " + strWhere);
			}
            // Results are always sorted by Idx, the table's display order.
            strSql.Append(" ORDER BY Idx");
			return DbHelper.ExecuteDataSet(strSql.ToString(),"ds");
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListInfo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns a subset of columns without Idx or ZJID, in no set order.
            strSql.Append("SELECT ID,CatalogID,ZYID,BH,MC,DW,JSGZ,PYM,DQ,Notes ");
            strSql.Append("FROM Listing ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ds");
        }

        /// <summary>
        /// 获得数据列表  条件限制
        /// </summary>
        public DataSet SelectListWhere(string strWhere)
        {
            // strWhere is appended directly after the table name with no WHERE keyword added. The
            // caller supplies the whole clause, for example "WHERE CatalogID=2 ORDER BY Idx".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * ");
            strSql.Append("FROM Listing ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "ds");
        }

        /// <summary>
        /// 获得表字段最大值  字段名
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            // FieldName becomes part of the SQL text and must be an exact column name.
            string strsql = "SELECT MAX(" + FieldName + ") FROM Listing";
            object obj = DbHelper.ExecuteScalar(strsql);
            // MAX over an empty table yields DBNull; this and a null result both fall back to 1.
            if (obj is DBNull)
            {
                return 1;
            }
            if (obj != null)
            {
                return int.Parse(obj.ToString());
            }
            return 1;
        }


        /// <summary>
        /// 生成插入字符串
        /// </summary>
        public string GenergalInsertSql(Model.Listing model)
        {
            // Columns are listed only when the model has a value, and each column name is added
            // together with its value so the two lists stay aligned.
            StringBuilder sb = new StringBuilder();
            string strField = string.Empty;
            string strFieldValue = string.Empty;
            sb.Append("INSERT INTO Listing(");

            if (!string.IsNullOrEmpty(model.BH))
            {
                strField += "BH,";
                strFieldValue += "" + model.BH + ",";
            }
            if (!string.IsNullOrEmpty(model.MC))
            {
                strField += "MC,";
                strFieldValue += "" + model.MC + ",";
            }
            if (!string.IsNullOrEmpty(model.DW))
            {
                strField += "DW,";
                strFieldValue += "" + model.DW + ",";
            }
            if (!string.IsNullOrEmpty(model.JSGZ))
            {
                strField += "JSGZ,";
                strFieldValue += "" + model.JSGZ + ",";
            }
            // When PYM is empty but MC is set, PYM is filled from PinYinHelper.FirstLetterGo
            // applied to MC.
            if (!string.IsNullOrEmpty(model.PYM))
            {
                strField += "PYM,";
                strFieldValue += "" + model.PYM + ",";
            }
            else if (!string.IsNullOrEmpty(model.MC))
            {
                strField += "PYM,";
                strFieldValue += "" + RaldaZa.QD2013.Data.Common.Utils.PinYinHelper.FirstLetterGo(model.MC) + ",";
            }
            // This check skips the column only when the value's text is empty, as with a null
            // nullable value; a number always passes.
            if (!string.IsNullOrEmpty(model.CatalogID.ToString()))
            {
                strField += "CatalogID,";
                strFieldValue += "" + model.CatalogID + ",";
            }
            if (!string.IsNullOrEmpty(model.ZYID.ToString()))
            {
                strField += "ZYID,";
                strFieldValue += "" + model.ZYID + ",";
            }
            if (!string.IsNullOrEmpty(model.DQ))
            {
                strField += "DQ,";
                strFieldValue += "" + model.DQ + ",";
            }
            if (!string.IsNullOrEmpty(model.Notes))
            {
                strField += "Notes,";
                strFieldValue += "" + model.Notes + ",";
            }
            // Idx is always written. When the model's Idx text is empty, the current maximum from
            // GetMaxField is used as-is, not that value plus one.
            strField += "Idx,";
            if (!string.IsNullOrEmpty(model.Idx.ToString()))
            {
                strFieldValue += "" + model.Idx + ",";
            }
            else
            {
                strFieldValue += "" + GetMaxField("Idx") + ",";
            }

            // Removes the trailing comma left by the last field so both lists are well formed.
            strField = strField.TrimEnd(',');
            sb.Append(strField + ") ");
            sb.Append("Values (");
            strFieldValue = strFieldValue.TrimEnd(',');
            sb.Append(strFieldValue + ") ");

            return sb.ToString();
        }


        /// <summary>
        /// 生成插入字符串  带主键和索引
        /// </summary>
        public string GenergalInsertSqlPlus(Model.Listing model)
        {
            // Differs from GenergalInsertSql in two ways: ID is always written first, and ZJID is
            // always written last; the other columns follow the same rules.
            StringBuilder sb = new StringBuilder();
            string strField = string.Empty;
            string strFieldValue = string.Empty;
            sb.Append("INSERT INTO Listing(");

            strField += "ID,";
            strFieldValue += "" + model.ID + ",";

            if (!string.IsNullOrEmpty(model.BH))
            {
                strField += "BH,";
                strFieldValue += "" + model.BH + ",";
            }
            if (!string.IsNullOrEmpty(model.MC))
            {
                strField += "MC,";
                strFieldValue += "" + model.MC + ",";
            }
            if (!string.IsNullOrEmpty(model.DW))
            {
                strField += "DW,";
                strFieldValue += "" + model.DW + ",";
            }
            if (!string.IsNullOrEmpty(model.JSGZ))
            {
                strField += "JSGZ,";
                strFieldValue += "" + model.JSGZ + ",";
            }
            if (!string.IsNullOrEmpty(model.PYM))
            {
                strField += "PYM,";
                strFieldValue += "" + model.PYM + ",";
            }
            else if (!string.IsNullOrEmpty(model.MC))
            {
                strField += "PYM,";
                strFieldValue += "" + RaldaZa.QD2013.Data.Common.Utils.PinYinHelper.FirstLetterGo(model.MC) + ",";
            }
            if (!string.IsNullOrEmpty(model.CatalogID.ToString()))
            {
                strField += "CatalogID,";
                strFieldValue += "" + model.CatalogID + ",";
            }
            if (!string.IsNullOrEmpty(model.ZYID.ToString()))
            {
                strField += "ZYID,";
                strFieldValue += "" + model.ZYID + ",";
            }
            if (!string.IsNullOrEmpty(model.DQ))
            {
                strField += "DQ,";
                strFieldValue += "" + model.DQ + ",";
            }
            if (!string.IsNullOrEmpty(model.Notes))
            {
                strField += "Notes,";
                strFieldValue += "" + model.Notes + ",";
            }
            strField += "Idx,";
            if (!string.IsNullOrEmpty(model.Idx.ToString()))
            {
                strFieldValue += "" + model.Idx + ",";
            }
            else
            {
                strFieldValue += "" + GetMaxField("Idx") + ",";
            }
            // ZJID is appended unconditionally, so its value's text ends up in the statement even
            // when it is empty.
            strField += "ZJID,";
            strFieldValue += "" + model.ZJID + ",";

            strField = strField.TrimEnd(',');
            sb.Append(strField + ") ");
            sb.Append("Values (");
            strFieldValue = strFieldValue.TrimEnd(',');
            sb.Append(strFieldValue + ") ");

            return sb.ToString();
        }


        /// <summary>
        /// 增加新的数据列
        /// </summary>
        public bool AddColumn(string columnname, string columntype)
        {
            StringBuilder strSql = new StringBuilder();
            // columnname and columntype form part of the SQL text, so columntype must be a type
            // declaration SQLite accepts.
            strSql.Append("ALTER TABLE Listing add column ");
            strSql.Append(columnname + " " + columntype);

            // The boolean result depends on the row count DbHelper reports for this statement.
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
	}
}
