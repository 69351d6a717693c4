/*
 * Reads and writes the SQLite table ListingProperties, whose rows tie a ListingID to a
 * PropertiesID with an Idx and free-text Notes, through the DbHelper supplied by BaseSqliteDbDal.
 * Single-row insert, update, delete and lookup bind SQLiteParameter values and match rows on
 * ListingID together with PropertiesID. The batch methods build literal SQL text instead:
 * Insert(List) takes each statement from GenergalInsertSql and Update(List) builds its own, then
 * each hands its whole list to DbHelper in one call. ID strings from callers pass through ParseId
 * or ToIdList before being spliced into SQL, and rows come back as DataSets or, through
 * DataRowToModel, as model objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using RaldaZa.QD2013.Data.Core.Listing.Model;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 信息价信息表数据访问层
    /// </summary>
    public class ListingProperties : BaseSqliteDbDal, IListingProperties
    {
        /// <summary>
        /// The path and password go unchanged to BaseSqliteDbDal, which provides the DbHelper used
        /// by every method here.
        /// </summary>
        public ListingProperties(string path, string pwd) : base(path, pwd) { }

        /// <summary>
        /// 获取最大的ID
        /// </summary>
        public int GetMaxId()
        {
            // Goes through GetMaxField, so an empty table or all-NULL IDs yield 1 rather than 0.
            return this.GetMaxField("ID");
        }
        
        /// <summary>
        /// 得到最大序号
        /// </summary>
        public int GetMaxIdx(string listingID)
        {
            // Unlike GetMaxField, this maximum is limited to one listing.
            string strsql = "SELECT max(idx) FROM ListingProperties where ListingID=?ListingID";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID",DbType.Int32,4)			};
            parameters[0].Value = listingID;
            object obj = DbHelper.ExecuteScalar(strsql, parameters);
            // A listing with no rows gives NULL from max(), which is reported as 1; otherwise the
            // existing maximum is returned as is, not incremented.
            if (obj == null || obj is DBNull)
            {
                return (1);
            }
            else
            {
                return (int.Parse(obj.ToString()));
            }
        }
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Insert into ListingProperties (");
            strSql.Append("ListingID,PropertiesID,Idx,Notes)");
            strSql.Append(" values (");
            strSql.Append("?ListingID,?PropertiesID,?Idx,?Notes)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID", DbType.Int32,8),
					new SQLiteParameter("?PropertiesID", DbType.Int32,8),
					new SQLiteParameter("?Idx", DbType.Int32,8),
					new SQLiteParameter("?Notes", DbType.String)};
            parameters[0].Value = model.ListingID;
            parameters[1].Value = model.PropertiesID;
            parameters[2].Value = model.Idx;
            parameters[3].Value = model.Notes;

            // Returns the affected-row count from DbHelper rather than a new ID.
            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);

        }
        /// <summary>
        /// 增加一组数据
        /// </summary>
        public bool Insert(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties> list)
        {
            // Each statement is built completely before any is run, so when several items have a
            // null Idx, GenergalInsertSql reads the same table-wide maximum for all of them; with
            // a maximum Idx of 7, three such items all get Idx 7.
            List<string> strSqlList = new List<string>();

            for (int i = 0; i < list.Count; i++)
            {
                strSqlList.Add(GenergalInsertSql(list[i]));
            }
           
           
            // True only when DbHelper reports more than zero affected rows.
            if (DbHelper.ExecuteNonQuery(strSqlList, null) > 0)
                return (true);
            else
                return (false);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update ListingProperties set ");
            strSql.Append("ListingID=?ListingID,");
            strSql.Append("PropertiesID=?PropertiesID,");
            strSql.Append("Idx=?Idx,");
            strSql.Append("Notes=?Notes");
            // The key columns appear in both SET and WHERE, so a matched row keeps its ListingID
            // and PropertiesID and only Idx and Notes actually change.
            strSql.Append(" where ListingID=?ListingID and PropertiesID=?PropertiesID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID", DbType.Int32,8),
					new SQLiteParameter("?PropertiesID", DbType.Int32,8),
					new SQLiteParameter("?Idx", DbType.Int32,8),
					new SQLiteParameter("?Notes", DbType.String)};
            parameters[0].Value = model.ListingID;
            parameters[1].Value = model.PropertiesID;
            parameters[2].Value = model.Idx;
            parameters[3].Value = model.Notes;

            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// 同时更新多条记录（使用事务方式）
        /// </summary>
        /// <param name="models">信息价项目集合</param>
        public bool Update(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties> models)
        {
            // The statements are plain text with values written in directly, rather than bound
            // parameters.
            List<string> sqlList = new List<string>();
            foreach (RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties model in models)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("Update ListingProperties set ");
                strSql.Append("ListingID=" + model.ListingID + ",");
                strSql.Append("PropertiesID=" + model.PropertiesID + ",");
                strSql.Append("Idx=" + model.Idx + ",");
                // Single quotes are doubled to stay inside the SQL string literal, and null Notes
                // are written as an empty string; for example, it's becomes 'it''s'.
                strSql.Append("Notes='" + (model.Notes ?? "").Replace("'", "''") + "'");
                strSql.Append(" where Listingid=" + model.ListingID + " and propertiesid=" + model.PropertiesID);
                sqlList.Add(strSql.ToString());
            }

            // Returns true when DbHelper reports more than zero affected rows.
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// 根据清单ID(listingID)、属性ID(propertiesID)删除数据，即：删除信息价功能指标
        /// </summary>
        public bool Delete(string listingID, string propertiesID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Delete from ListingProperties ");
            // Removes at most the one link between this listing and this property.
            strSql.Append(" where ListingID=?ListingID and PropertiesID=?PropertiesID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID",DbType.Int32,4),
					new SQLiteParameter("?PropertiesID",DbType.Int32,4)			};
            parameters[0].Value = listingID;
            parameters[1].Value = propertiesID;

            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
                return (true);
            else
                return (false);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Delete FROM ListingProperties");
            // Deletes every row in the table; false is returned when the table was already empty.
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// 在Listing中的按IDlist指定的ID删除。
        /// </summary>
        public bool DeleteList(string IDlist, string listingID)
        {
            StringBuilder strSql = new StringBuilder();
            // ToIdList turns IDlist into bare integers before it is spliced into the IN list,
            // while ListingID is bound as a parameter.
            strSql.Append("Delete from ListingProperties where PropertiesID in (" + ToIdList(IDlist) + ") and ListingID=?ListingID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID",DbType.Int32,4)			};
            parameters[0].Value = listingID;
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
                return (true);
            else
                return (false);
        }
        /// <summary>
        /// Deletes all rows for any of several listings; idList is comma-separated and normalised
        /// by ToIdList.
        /// </summary>
        public bool DeleteListByListingId(string idList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Delete FROM ListingProperties");
            strSql.Append(" where ListingID in (" + ToIdList(idList) + ")  ");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
                return (true);
            else
                return (false);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties GetModel(string listingID, string propertiesID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Listingid, Propertiesid, Idx, Notes  ");
            strSql.Append("from ListingProperties ");
            strSql.Append("where ListingID=?ListingID and PropertiesID=?PropertiesID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("?ListingID",DbType.Int32,8),
					new SQLiteParameter("?PropertiesID",DbType.Int32,8)			};
            parameters[0].Value = listingID;
            parameters[1].Value = propertiesID;

            DataTable ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // Returns null when no row matches; otherwise the first row is converted.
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
        /// 对象实体绑定数据
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties DataRowToModel(DataRow row)
        {
            RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties model = new RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties();
            // A null row yields a model with only its default values.
            if (row != null)
            {
                // A NULL column converts to an empty string through ToString, so NULL integer
                // columns are skipped and keep their defaults instead of reaching int.Parse.
                if (row["ListingID"] != null && row["ListingID"].ToString() != "")
                {
                    model.ListingID = int.Parse(row["ListingID"].ToString());
                }
                if (row["PropertiesID"] != null && row["PropertiesID"].ToString() != "")
                {
                    model.PropertiesID = int.Parse(row["PropertiesID"].ToString());
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                // DBNull is not null, so a NULL Notes column is read back as an empty string.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ListingID, PropertiesID, Idx, Notes ");
            strSql.Append(" FROM ListingProperties ");
            // strWhere is appended verbatim and must not be null, since Trim is called on it; an
            // empty or blank value returns the whole table in a DataTable named table1.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "table1");

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetPropertiesByListingID(string listingID, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Name,Units,Value, ListingID,Notes ");
            strSql.Append(" from ListingProperties ");
            strSql.Append(" left join properties on ListingProperties.PropertiesID=properties.ID ");
            // ParseId makes listingID a plain integer, so quoted input such as '12' still works
            // and non-numeric text throws FormatException.
            strSql.Append(" where ListingID=" + ParseId(listingID));
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "table1");
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListingPropertiesByListingID(string listingID, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The comma join keeps only links whose property exists, and Idx in the result comes
            // from Properties, not from ListingProperties.
            strSql.Append("select ListingProperties.Notes,Properties.ID PropertiesID,Properties.Units Units,Properties.Idx Idx,Properties.Shows Shows,Properties.ValueType ValueType,Properties.Label Label ");
            strSql.Append(" from ListingProperties,Properties ");
            strSql.Append(" where ListingProperties.PropertiesID=Properties.ID and ListingID=" + ParseId(listingID));
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "table1");
        }




        private static int ParseId(string id)
        {
            // Whitespace is trimmed first, then single quotes at either end; for example, " '42' "
            // becomes 42.
            return int.Parse(id.Trim().Trim('\''));
        }

        /// <summary>
        /// Builds a comma-separated list of integers for an SQL IN clause.
        /// </summary>
        private static string ToIdList(string idList)
        {
            List<string> ids = new List<string>();
            foreach (string part in (idList ?? "").Split(','))
            {
                // Empty pieces are skipped, so "3, '5',,7" gives "3,5,7"; null or blank input
                // gives an empty list.
                if (part.Trim().Length > 0)
                {
                    ids.Add(ParseId(part).ToString());
                }
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// 获取不重复的新值 
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            // FieldName is inserted into the SQL as is, so it must be a column name of this table.
            string strsql = "SELECT max(" + FieldName + ") FROM ListingProperties";
            object obj = DbHelper.ExecuteScalar(strsql);
            // max() over an empty table gives NULL, reported as 1; a stored non-integer maximum
            // makes int.Parse throw.
            if (obj == null || obj is DBNull)
            {
                return (1);
            }
            else
            {
                return (int.Parse(obj.ToString()));
            }
        }

        /// <summary>
        /// 获得插入一条数据的sql语句
        /// </summary>
        public string GenergalInsertSql(RaldaZa.QD2013.Data.Core.Listing.Model.ListingProperties model)
        {
            StringBuilder strSql = new StringBuilder();


            string strField = string.Empty;
            string strValue = string.Empty;


            // Column names and values are collected in two parallel strings in the same order, so
            // each field lines up with its value.
            strSql.Append("Insert into ListingProperties (");

            // Every value is written as a quoted literal; for example, ListingID 3 adds ListingID
            // to the columns and '3' to the values.
            if (model.ListingID != null)
            {
                strField = strField + "ListingID,";
                strValue = strValue + "'" + model.ListingID + "',";

            }

            if (model.PropertiesID != null)
            {
                strField = strField + "PropertiesID,";
                strValue = strValue + "'" + model.PropertiesID + "',";

            }

            // Null or empty Notes are left out of the statement entirely, and quotes in Notes are
            // doubled.
            if (!string.IsNullOrEmpty(model.Notes))
            {
                strField = strField + "Notes,";
                strValue = strValue + "'" + model.Notes.Replace("'", "''") + "',";

            }

            // Idx is always written; when it is null, the maximum Idx across the whole table is
            // used rather than the maximum within the listing.
            if (model.Idx != null)
            {
                strField = strField + "Idx,";
                strValue = strValue + "'" + model.Idx + "',";

            }
            else
            {
                strField = strField + "Idx,";

                strValue = strValue + "'" + GetMaxField("Idx") + "',";

            }


            // The trailing comma of each list is trimmed; ListingID 3, PropertiesID 9, Notes x and
            // Idx 2 give Insert into ListingProperties (ListingID,PropertiesID,Notes,Idx  ) values
            // ('3','9','x','2'  ).
            strSql.Append(strField.TrimEnd(','));
            strSql.Append("  )");
            strSql.Append(" values (");
            strSql.Append(strValue.TrimEnd(','));
            strSql.Append("  )");

            return strSql.ToString();
        }
    }
}
