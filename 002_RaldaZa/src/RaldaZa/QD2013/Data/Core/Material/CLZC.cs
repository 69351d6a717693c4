/*
 * Reads and writes rows of the SQLite table CLZC, keyed by the pair CLID and ParentID, and maps
 * them to Model.CLZC through DataRowToModel. Updates bind named SQLiteParameter values. Inserts,
 * deletes and lookups build SQL text with string.Format, passing strings through SqlText and id
 * lists through IdListText first. Every statement runs on the DbHelper inherited from
 * BaseSqliteDbDal. Other queries here also read CLB, JY and CLZCLocal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Data.Core.Material.Model;
using System.Data;
using System.Data.SQLite;
namespace RaldaZa.QD2013.Data.Core.Material
{ 
	/// <summary>
	/// Implements Interface.ICLZC, and most members are virtual so a subclass can replace the SQL
	/// for a single operation.
	/// </summary>
	public  class CLZC:BaseSqliteDbDal,Interface.ICLZC
    {
        public CLZC()
        {
        }
        /// <summary>
        /// Hands path and pwd to BaseSqliteDbDal, whose DbHelper then runs every statement in this
        /// class.
        /// </summary>
        public CLZC(string path, string pwd)
            : base(path, pwd)
        {

        }
        /// <summary>
        /// Returns the highest CLID among rows whose parentID is not 0, or 1 when there are none;
        /// see GetMaxField.
        /// </summary>
        public virtual int GetMaxId()
        {
            return GetMaxField("CLID");
        }
        /// <summary>
        /// Returns the highest Sort under the same parentID filter and the same fallback of 1 as
        /// GetMaxId.
        /// </summary>
        public int GetMaxSort()
        {
            return GetMaxField("Sort");
        }
        /// <summary>
        /// Writes CLBH, CLMC and HL to the row named by CLID. ParentID is not in the where clause,
        /// so every row sharing that CLID changes. Returns true when at least one row was affected
        /// and false when the CLID matches nothing.
        /// </summary>
        public virtual bool Update(BaseModel baseModel)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CLZC model = baseModel as  RaldaZa.QD2013.Data.Core.Material.Model.CLZC;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLZC set ");
            strSql.Append("CLBH=@CLBH,");
            strSql.Append("CLMC=@CLMC,HL=@HL ");
            strSql.Append(" where CLID=@CLID ");
            // Parameters are bound by name, so their order in this array need not follow the order
            // in the SQL text.
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@CLBH", System.Data.DbType.String),
					new SQLiteParameter("@CLMC", System.Data.DbType.String),
					new SQLiteParameter("@HL", System.Data.DbType.Decimal,4),
					new SQLiteParameter("@CLID", System.Data.DbType.Int32,8)
					};
            parameters[0].Value = model.CLBH;
            parameters[1].Value = model.CLMC;
            parameters[2].Value = model.HL;
            parameters[3].Value = model.CLID;
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public virtual bool UpdateWithJyHl(BaseModel baseModel)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CLZC model = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CLZC;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLZC set ");
            strSql.Append("CLBH=@CLBH,");
            strSql.Append("JYHL=@JYHL,");
            strSql.Append("CLMC=@CLMC,HL=@HL ");
            strSql.Append(" where CLID=@CLID ");
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@CLBH", System.Data.DbType.String),
					new SQLiteParameter("@CLMC", System.Data.DbType.String),
					new SQLiteParameter("@HL", System.Data.DbType.Decimal,4),
					new SQLiteParameter("@CLID", System.Data.DbType.Int32,8),
                    new SQLiteParameter("@JYHL", System.Data.DbType.Decimal,4),
					};
            parameters[0].Value = model.CLBH;
            parameters[1].Value = model.CLMC;
            parameters[2].Value = model.HL;
            parameters[3].Value = model.CLID;
            parameters[4].Value = model.JYHL;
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
        /// Only rows with parentID other than 0 are counted. An empty result comes back as null or
        /// DBNull, and both map to 1. Otherwise the value's text is parsed as an int, so a maximum
        /// Sort of 12 returns 12, and a non-integer text makes int.Parse throw. FieldName is
        /// spliced into the SQL unchanged, so it must be a CLZC column name.
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            string strSql = "select max(" + FieldName + ") from CLZC where parentID<>0";
            object ret = DbHelper.ExecuteScalar(strSql);
            if (ret == null)
            {
                return 1;
            }
            else if (ret is DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(ret.ToString());
            }

        }
        /// <summary>
        /// Runs the statement from GenergalInsertSql, which leaves CLID and ParentID out of the
        /// column list, so they take whatever the table supplies. Returns true when a row was
        /// added.
        /// </summary>
        public bool Insert(BaseModel model)
        {
            string strSql = GenergalInsertSql(model);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// CLBH and CLMC are always written quoted, after SqlText doubles their single quotes. HL
        /// is added only when it is not null. For CLBH O'K, CLMC A and HL null, this gives insert
        /// into  CLZC(CLBH,CLMC) values('O''K','A'). Returns an empty string when baseModel is not
        /// a Model.CLZC.
        /// </summary>
        public virtual string GenergalInsertSql(BaseModel baseModel)
        {
            string strSql = string.Empty;
            RaldaZa.QD2013.Data.Core.Material.Model.CLZC model = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CLZC;
            string strFn = string.Empty, strVa = string.Empty;
            if (model != null)
            {
                strFn += "CLBH,CLMC";
                if (model.HL != null)
                {
                    strFn += ",HL";
                }
                strFn = strFn.TrimEnd(',');

                strVa += string.Format("'{0}','{1}'", SqlText(model.CLBH), SqlText(model.CLMC));
                if (model.HL != null)
                {
                    strVa += string.Format(",{0}", model.HL);
                }
                strVa = strVa.TrimEnd(',');
                strSql = string.Format("insert into  CLZC({0}) values({1})", strFn, strVa);
            }
            return strSql;
        }
        /// <summary>
        /// Turns each model into its insert statement and sends the whole list to DbHelper in one
        /// call. Returns true when that call reports more than zero affected rows.
        /// </summary>
        public virtual bool Insert(List<BaseModel> list)
        {
            List<string> dic = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                dic.Add(GenergalInsertSql(list[i]));
            }
            if (DbHelper.ExecuteNonQuery(dic, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the row whose CLID and ParentID both match. Both arguments are ints, so
        /// they are formatted into the SQL without quotes.
        /// </summary>
        public bool Delete(int clId, int parentId)
        {
            bool result = false;
            string strSql = string.Empty;
            strSql = string.Format("delete from CLZC where CLID={0} and ParentID={1}", clId, parentId);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Removes every row under the fixed ParentID written into the statement. Returns true when
        /// at least one row was deleted.
        /// </summary>
        public bool DeleteEncumbrance()
        {
            bool result = false;
            string strSql = string.Empty;
            strSql = string.Format("delete from CLZC where ParentID=-1648801814", new object[0]);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// clIdList is a comma-separated list of ids, normalized by IdListText before it goes into
        /// the in clause. An empty list becomes in(0).
        /// </summary>
        public virtual bool DeleteList(string clIdList, int parentId)
        {
            bool result = false;
            string strSql = string.Empty;
            strSql = string.Format("delete from CLZC where CLID in({0}) and ParentID={1}", IdListText(clIdList), parentId);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Reads at most one row for the CLID and ParentID pair and maps it with DataRowToModel.
        /// Returns null when no row matches.
        /// </summary>
        public virtual RaldaZa.QD2013.Data.Core.Material.Model.BaseModel GetModel(int clId, int parentId)
        {

            RaldaZa.QD2013.Data.Core.Material.Model.BaseModel model = null;
            string strSql = string.Empty;
            strSql = string.Format("select * from CLZC where CLID={0} and ParentID={1} limit 1", clId, parentId);
            DataTable dt = DbHelper.ExecuteDataTable(strSql);
            if (dt.Rows.Count > 0)
            {
                model = DataRowToModel(dt.Rows[0]);
            }
            return model;
        }
        /// <summary>
        /// Returns true as soon as the query yields any row for the pair. It selects the constant 1
        /// only, so no column values are read.
        /// </summary>
        public virtual bool Exists(int cl_id, int parent_id)
        {
            bool result = false;
            string str = string.Empty;
            str = string.Format("select 1 from CLZC where CLID={0} and ParentID={1}", cl_id, parent_id);
            if (DbHelper.ExecuteDataTable(str).Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }
        public virtual bool InsertAt(BaseModel model)
        {         
            return false;
        }

        /// <summary>
        /// Always returns a new Model.CLZC, left at its defaults when row is null. CLID and
        /// ParentID are parsed as int. HL and Sort are set only when their text is non-empty, so a
        /// DBNull value, whose text is empty, leaves them at the model default.
        /// </summary>
        public virtual BaseModel DataRowToModel(DataRow row)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CLZC model = new RaldaZa.QD2013.Data.Core.Material.Model.CLZC();
            if (row != null)
            {
                if (row["CLID"] != null)
                {
                    model.CLID = int.Parse(row["CLID"].ToString());
                }
                if (row["ParentID"] != null)
                {
                    model.ParentID = int.Parse(row["ParentID"].ToString());
                }
                if (row["CLBH"] != null)
                {
                    model.CLBH = row["CLBH"].ToString();
                }
                if (row["CLMC"] != null)
                {
                    model.CLMC = row["CLMC"].ToString();
                }
                if (row["HL"] != null && !string.IsNullOrEmpty(row["HL"].ToString()))
                {
                    model.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["Sort"] != null && !string.IsNullOrEmpty(row["Sort"].ToString()))
                {
                    model.Sort = int.Parse(row["Sort"].ToString());
                }
            }
            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public virtual DataTable GetList(string strWhere)
        {
            // strWhere is trimmed and, when not blank, appended after where as raw SQL. A blank
            // string returns every row. strWhere must not be null, because Trim is called on it.
            string strSql = "select  *  from CLZC  " + (string.IsNullOrEmpty(strWhere.Trim()) ? "" : "where " + strWhere.Trim());
            return DbHelper.ExecuteDataTable(strSql);
        }

        /// <summary>
        /// Returns CLB rows whose CLBH does not yet appear in CLZC. When strWhere is not blank, it
        /// is added with and.
        /// </summary>
        public DataTable GetCLBList(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select *  from CLB where ");
            sb.Append("  CLBH  not in(select CLBH from CLZC )");
            if (strWhere.Trim() != "")
            {
                sb.Append(" and " + strWhere);
            }
            return DbHelper.ExecuteDataTable(sb.ToString());
        }
        /// <summary>
        /// Builds exactly the same query as GetCLBList.
        /// </summary>
        public DataTable GetCLBListNew(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select *  from CLB where ");
            sb.Append("  CLBH  not in(select CLBH from CLZC )");
            if (strWhere.Trim() != "")
            {
                sb.Append(" and " + strWhere);
            }
            return DbHelper.ExecuteDataTable(sb.ToString());
        }
        /// <summary>
        /// Returns CLZC rows whose parentID is the JYID of a JY row with bh equal to parent_bh.
        /// SqlText doubles any single quotes in parent_bh first.
        /// </summary>
        public DataTable GetCLZCByCLBH(string parent_bh)
        {
            string str = string.Format("select * from CLZC  where parentID in (select JYID from JY where  bh='{0}')", SqlText(parent_bh));
            return DbHelper.ExecuteDataTable(str);
        }
        /// <summary>
        /// Returns rows whose parentID equals parent_id, with the number written inside quotes in
        /// the SQL text.
        /// </summary>
        public DataTable GetCLZCByCLID(int parent_id)
        {
            string str = string.Format("select * from CLZC  where parentID ='{0}'", parent_id);
            return DbHelper.ExecuteDataTable(str);
        }
        /// <summary>
        /// Delegates to Insert(list), so it returns whatever that batch insert returns.
        /// </summary>
        public virtual bool InsertAt(List<BaseModel> list)
        {
            return Insert(list);
        }

        /// <summary>
        /// Runs the same lookup as GetCLZCByCLID, but against the CLZCLocal table.
        /// </summary>
        public DataTable GetCLZCByCLID2012(int parent_id)
        {
            string str = string.Format("select * from CLZCLocal  where parentID ='{0}'", parent_id);
            return DbHelper.ExecuteDataTable(str);
        }

        /// <summary>
        /// Works like Insert, but goes through GenergalInsertSqlNew, so the caller's CLID is
        /// written instead of being left out.
        /// </summary>
        public bool InsertNew(RaldaZa.QD2013.Data.Core.Material.Model.CLZC model)
        {
            string strSql = GenergalInsertSqlNew(model);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Differs from GenergalInsertSql only by adding CLID to the columns and writing model.CLID
        /// unquoted after CLMC. For CLID 7 and HL 2, the values read ('A','B',7,2).
        /// </summary>
        public string GenergalInsertSqlNew(BaseModel baseModel)
        {
            string strSql = string.Empty;
            RaldaZa.QD2013.Data.Core.Material.Model.CLZC model = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CLZC;
            string strFn = string.Empty, strVa = string.Empty;
            if (model != null)
            {
                strFn += "CLBH,CLMC,CLID";
                if (model.HL != null)
                {
                    strFn += ",HL";
                }
                strFn = strFn.TrimEnd(',');

                strVa += string.Format("'{0}','{1}',{2}", SqlText(model.CLBH), SqlText(model.CLMC), model.CLID);
                if (model.HL != null)
                {
                    strVa += string.Format(",{0}", model.HL);
                }
                strVa = strVa.TrimEnd(',');
                strSql = string.Format("insert into  CLZC({0}) values({1})", strFn, strVa);
            }
            return strSql;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal; for example,
        /// O'K becomes O''K. Null stays null, and string.Format then writes it as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Blank or null input yields 0. Otherwise each comma-separated item is trimmed, parsed as
        /// a long with the invariant culture and written back, so " 3, 12" becomes 3,12. An empty
        /// or non-numeric item makes long.Parse throw a FormatException.
        /// </summary>
        private static string IdListText(string idList)
        {
            if (string.IsNullOrEmpty(idList) || idList.Trim().Length == 0)
            {
                return "0";
            }
            string[] items = idList.Split(',');
            List<string> ids = new List<string>();
            for (int i = 0; i < items.Length; i++)
            {
                ids.Add(long.Parse(items[i].Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids.ToArray());
        }
	}
}
