/*
 * Reads and writes material records in the SQLite table t_GCHZRWB through DbHelper, mostly by
 * building SQL text; only Update(BaseModel) and GetModel use named parameters. Rows are
 * soft-deleted through the IsDel flag, and most lookups and the generated Sort values count only
 * rows where IsDel is '0'. New material codes come from the stored ones: GetMaxCLBH finds the code
 * in the highest-Sort row under a prefix, then GetNewCLBHByLb uses IsMaxBh and GetNextBh to build
 * the next code, moving to a second prefix when a range is full. DataRow results are mapped back
 * to MaterialModel.CLB objects, and the list queries return raw DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Material.Interface;
using RaldaZa.QD2013.Data.Core.Material.Model;
using MaterialModel = RaldaZa.QD2013.Data.Core.Material.Model;


namespace RaldaZa.QD2013.Data.Core.Material
{
    /// <summary>
    /// Implements ICLB on BaseSqliteDbDal; every statement targets t_GCHZRWB except GetAbnormalList
    /// and GetCLDJ.
    /// </summary>
    public class CLB : BaseSqliteDbDal, ICLB
    {
        /// <summary>
        /// Four-character prefixes used by GetNewCLBHByLb. cRgLbbm is a category with a single
        /// prefix. For each _1/_2 pair, _1 is the value callers pass, and _2 is the prefix searched
        /// first.
        /// </summary>
        public const string cRgLbbm = "0001";
        public const string cClLbbm_1 = "4901";
        public const string cClLbbm_2 = "4900";
        public const string cJxLbbm_1 = "9945";
        public const string cJxLbbm_2 = "9900";
        public const string cSbLbbm_1 = "7901";
        public const string cSbLbbm_2 = "7900";
        /// <summary>
        /// Suffix of the first code issued under an empty prefix, so an empty "4900" range starts
        /// at "49001001".
        /// </summary>
        public const string cBhMinStr = "1001";
        /// <summary>
        /// A code ending in this suffix counts as the last one in its range (see IsMaxBh).
        /// </summary>
        public const string cBhMaxStr = "9999";

        public CLB()
        {
        }

        /// <summary>
        /// Passes path and pwd straight to the BaseSqliteDbDal constructor.
        /// </summary>
        public CLB(string path, string pwd) : base(path, pwd)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is placed
        /// in, e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        protected static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the CLBH of the active row with the largest Sort among rows whose CLBH starts
        /// with clbh. The choice is by Sort, not by the code's own value. Returns an empty string
        /// when no such row exists, which callers treat as "range empty".
        /// </summary>
        public string GetMaxCLBH(string clbh)
        {
            var sql =
                "SELECT CLBH FROM t_GCHZRWB WHERE IsDel='0' AND Sort = (SELECT Max(Sort) FROM t_GCHZRWB WHERE IsDel='0' AND CLBH Like '" +
                EscapeSql(clbh) + "' || '%') AND CLBH Like '" + EscapeSql(clbh) + "' || '%'";
            var ds = DbHelper.ExecuteScalar(sql);
            // A scalar query that matches nothing gives null or DBNull, so both cases map to the
            // empty result.
            if (ds == null || ds is DBNull) return string.Empty;

            return ds.ToString();
        }

        /// <summary>
        /// The next free ID, which is the current maximum ID among active rows plus one.
        /// </summary>
        public int GetMaxId()
        {
            return GetMaxField("ID");
        }

        /// <summary>
        /// Builds max(FieldName)+1 over active rows, e.g. a largest ID of 41 gives 42. FieldName
        /// goes into the SQL verbatim, so it must be a real column name.
        /// </summary>
        public int GetMaxField(string FieldName)
        {
            object obj;
            string sql;
            sql = "select max(" + FieldName + ")+1 from t_GCHZRWB WHERE IsDel='0'";

            obj = DbHelper.ExecuteScalar(sql);

            // With no active rows, max() gives NULL, so the first value handed out is 1.
            if (obj == null) return 1;

            if (obj is DBNull) return 1;

            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// Unlike GetMaxField, returns the current highest Sort under the cllb prefix without
        /// adding one. Returns 1 when the prefix has no active rows.
        /// </summary>
        public int GetMaxIdx(string cllb)
        {
            string sql;

            sql = "SELECT Max(Sort) FROM t_GCHZRWB WHERE IsDel='0' AND CLBH Like '" + EscapeSql(cllb) + "' || '%'";

            object obj;

            obj = DbHelper.ExecuteScalar(sql);

            if (obj == null) return 1;

            if (obj is DBNull) return 1;

            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// Builds one INSERT with GenergalInsertSql and returns DbHelper's affected-row count.
        /// </summary>
        public int Insert(BaseModel model)
        {
            var sql = GenergalInsertSql(model);
            return DbHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Returns 0 without touching the database; being virtual, a derived type can supply the
        /// behaviour.
        /// </summary>
        public virtual int Insert(List<BaseModel> list, List<BaseModel> zcList)
        {
            return 0;
        }

        public virtual int InsertAt(List<BaseModel> list, List<BaseModel> zcList)
        {
            return 0;
        }

        /// <summary>
        /// Sends the same INSERT text to DbHelper.ExecuteInsertQuery and passes its string result
        /// through.
        /// </summary>
        public virtual string InsertAndSelectLastId(BaseModel model)
        {
            var sql = GenergalInsertSql(model);
            return DbHelper.ExecuteInsertQuery(sql, null);
        }

        /// <summary>
        /// Returns null here; derived types may override it.
        /// </summary>
        public virtual string InsertAtAndSelectLastId(BaseModel model)
        {
            return null;
        }

        /// <summary>
        /// Forwards to Insert(list), so every row gets exactly the SQL that Insert produces.
        /// </summary>
        public virtual int InsertAt(List<BaseModel> list)
        {
            return Insert(list);
        }

        /// <summary>
        /// Builds an INSERT holding only the columns the model has values for. Column names and
        /// values are appended in the same order, each followed by a comma, so the two lists stay
        /// aligned until the trailing commas are trimmed. A baseModel that is not a
        /// MaterialModel.CLB leaves model null, and the first property read then throws.
        /// </summary>
        public virtual string GenergalInsertSql(BaseModel baseModel)
        {
            MaterialModel.CLB model = null;
            var strSql = new System.Text.StringBuilder();
            var strClmc = string.Empty;
            var strVal = string.Empty;

            model = baseModel as MaterialModel.CLB;

            strSql.Append("Insert into t_GCHZRWB (");

            if (!string.IsNullOrEmpty(model.CLBH))
            {
                strClmc = strClmc + "CLBH,";
                strVal = strVal + "'" + EscapeSql(model.CLBH) + "',";
            }

            if (!string.IsNullOrEmpty(model.CLINFOBH))
            {
                strClmc = strClmc + "CLINFOBH,";
                strVal = strVal + "'" + EscapeSql(model.CLINFOBH) + "',";
            }

            if (!string.IsNullOrEmpty(model.CLMC))
            {
                strClmc = strClmc + "CLMC,";
                strVal = strVal + "'" + EscapeSql(model.CLMC) + "',";
            }

            if (!string.IsNullOrEmpty(model.CLDW))
            {
                strClmc = strClmc + "CLDW,";
                strVal = strVal + "'" + EscapeSql(model.CLDW) + "',";
            }

            if (!string.IsNullOrEmpty(model.CLGG))
            {
                strClmc = strClmc + "CLGG,";
                strVal = strVal + "'" + EscapeSql(model.CLGG) + "',";
            }

            if (!string.IsNullOrEmpty(model.CLLB))
            {
                strClmc = strClmc + "CLLB,";
                strVal = strVal + "'" + EscapeSql(model.CLLB) + "',";
            }

            // The decimal is written through its default ToString, so its text follows the current
            // culture.
            if (model.SQDJ != null)
            {
                strClmc = strClmc + "SQDJ,";
                strVal = strVal + "'" + model.SQDJ + "',";
            }

            if (model.SHDJ != null)
            {
                strClmc = strClmc + "SHDJ,";
                strVal = strVal + "'" + model.SHDJ + "',";
            }

            // Sort and RegDate are always added, either from the model or as a fallback, so the
            // column list is never empty.
            if (model.Sort != null)
            {
                strClmc = strClmc + "Sort,";
                strVal = strVal + "'" + model.Sort + "',";
            }
            else
            {
                strClmc = strClmc + "Sort,";
                // When no Sort is given, the subquery places the row after all active rows: the
                // maximum plus one, or 1 when none exist (ifnull turns NULL into 0).
                strVal = strVal + "(select ifnull(max(Sort),0)+1 from t_GCHZRWB WHERE IsDel='0'),";
            }

            // A non-empty PYM only switches the column on. The value stored is
            // PinYinHelper.FirstLetterGo applied to CLMC+CLGG+CLDW, not PYM itself.
            if (!string.IsNullOrEmpty(model.PYM))
            {
                strClmc = strClmc + "Pym,";
                strVal = strVal + "'" +
                         EscapeSql(PinYinHelper.FirstLetterGo(model.CLMC + model.CLGG + model.CLDW)) + "',";
            }

            if (!string.IsNullOrEmpty(model.RegDate))
            {
                strClmc = strClmc + "RegDate,";
                strVal = strVal + "'" + EscapeSql(model.RegDate) + "',";
            }
            else
            {
                strClmc = strClmc + "RegDate,";
                // The fallback timestamp is DateTime.Now in its default string form, which depends
                // on the current culture.
                strVal = strVal + "'" + DateTime.Now + "',";
            }

            // Removes the trailing separator left by the last column and value appended.
            strClmc = strClmc.TrimEnd(',');
            strVal = strVal.TrimEnd(',');

            strSql.Append(strClmc);

            strSql.Append(")");

            strSql.Append(" values (");

            strSql.Append(strVal);

            strSql.Append(")");

            return strSql.ToString();
        }


        /// <summary>
        /// Builds an UPDATE that sets Sort to the model's Sort and stamps ModDate, matched by ID.
        /// It returns an empty string for a model of another type, and Update(List) passes that
        /// entry on unchanged.
        /// </summary>
        public virtual string GenergalUpdateSortSql(BaseModel baseModel)
        {
            MaterialModel.CLB model = null;
            string strSort;
            int? intSort;

            model = baseModel as MaterialModel.CLB;

            if (model == null) return "";

            intSort = model.Sort;

            strSort = intSort.ToString();

            return "UPDATE t_GCHZRWB SET " + "Sort=" + strSort + "," +
                   "ModDate='" + DateTime.Now + "' where " + "ID=" +
                   model.ID + ";";
        }

        /// <summary>
        /// Runs caller-supplied SQL as is and returns the affected-row count.
        /// </summary>
        public int ExcuteSql(string strSql)
        {
            return DbHelper.ExecuteNonQuery(strSql);
        }


        /// <summary>
        /// Generates one INSERT per model in list order and hands the whole batch to DbHelper in a
        /// single call.
        /// </summary>
        public virtual int Insert(List<BaseModel> list)
        {
            var sqlList = new List<string>();
            for (var i = 0; i < list.Count; i++)
                sqlList.Add(GenergalInsertSql(list[i]));

            return DbHelper.ExecuteNonQuery(sqlList, null);
        }

        /// <summary>
        /// Overwrites the editable columns of the row with the model's ID, using named parameters
        /// so values need no quoting. ModDate and Sort are left unchanged here. Returns false for a
        /// model of another type or when no row matched.
        /// </summary>
        public virtual bool Update(BaseModel baseModel)
        {
            MaterialModel.CLB model = null;

            model = baseModel as MaterialModel.CLB;

            if (model == null) return false;

            var strSql = new System.Text.StringBuilder();

            strSql.Append(@"UPDATE t_GCHZRWB SET ");
            strSql.Append(@"CLBH = :CLBH,");
            strSql.Append(@"CLMC = :CLMC,");
            strSql.Append(@"CLDW = :CLDW,");
            strSql.Append(@"CLGG = :CLGG,");
            strSql.Append(@"SQDJ = :SQDJ,");
            strSql.Append(@"SHDJ = :SHDJ,");
            strSql.Append(@"CLLB = :CLLB,");
            strSql.Append(@"PYM = :PYM,");
            strSql.Append(@"CLINFOBH = :CLINFOBH");
            strSql.Append(@" where ID=:ID");

            var parameters = new Dictionary<string, SQLiteParameter>();

            parameters.Add(@":CLBH", new SQLiteParameter(@":CLBH", DbType.String));
            parameters.Add(@":CLMC", new SQLiteParameter(@":CLMC", DbType.String));
            parameters.Add(@":CLDW", new SQLiteParameter(@":CLDW", DbType.String));
            parameters.Add(@":CLGG", new SQLiteParameter(@":CLGG", DbType.String));
            parameters.Add(@":SQDJ", new SQLiteParameter(@":SQDJ", DbType.Decimal));
            parameters.Add(@":SHDJ", new SQLiteParameter(@":SHDJ", DbType.Decimal));
            parameters.Add(@":CLLB", new SQLiteParameter(@":CLLB", DbType.String));
            parameters.Add(@":PYM", new SQLiteParameter(@":PYM", DbType.String));
            parameters.Add(@":CLINFOBH", new SQLiteParameter(@":CLINFOBH", DbType.String));
            parameters.Add(@":ID", new SQLiteParameter(@":ID", DbType.Int32));

            parameters[@":CLBH"].Value = model.CLBH;
            parameters[@":CLMC"].Value = model.CLMC;
            parameters[@":CLDW"].Value = model.CLDW;
            parameters[@":CLGG"].Value = model.CLGG;
            parameters[@":SQDJ"].Value = model.SQDJ;
            parameters[@":SHDJ"].Value = model.SHDJ;
            parameters[@":CLLB"].Value = model.CLLB;
            parameters[@":PYM"].Value = model.PYM;
            parameters[@":CLINFOBH"].Value = model.CLINFOBH;
            parameters[@":ID"].Value = model.ID;

            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters.Values.ToArray()) > 0) return true;

            return false;
        }

        /// <summary>
        /// Sets one column and stamps ModDate. fieldValue goes in verbatim, so the caller must
        /// supply SQL literal syntax, e.g. "'abc'" for text or 12.5 for a number.
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            var sql = "UPDATE t_GCHZRWB SET " + fieldName + "= " +
                      fieldValue + ",ModDate='" + DateTime.Now + "' where ID=" + id +
                      ";";

            if (DbHelper.ExecuteNonQuery(sql) > 0) return true;

            return false;
        }


        /// <summary>
        /// Re-sorts several rows in one batch through GenergalUpdateSortSql. Returns true when
        /// DbHelper reports at least one affected row.
        /// </summary>
        public bool Update(List<BaseModel> list)
        {
            var sqlList = new List<string>();
            for (var i = 0; i < list.Count; i++)
                sqlList.Add(GenergalUpdateSortSql(list[i]));
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0) return true;

            return false;
        }

        /// <summary>
        /// First flags the row IsDel='1'. The physical delete runs only when that flag update hit a
        /// row, so the result says whether the ID existed. The result of the second statement is
        /// not checked.
        /// </summary>
        public bool Delete(int ID)
        {
            var flag = false;

            var sqlDelete = string.Format("update t_GCHZRWB set IsDel='1' where ID='{0}'", ID);

            if (DbHelper.ExecuteNonQuery(sqlDelete) > 0)
            {
                flag = true;
                var sqlDeleteD = string.Format("delete from t_GCHZRWB where ID='{0}'", ID);
                DbHelper.ExecuteNonQuery(sqlDeleteD);
            }

            return flag;
        }

        /// <summary>
        /// IDlist is inserted as the contents of an IN list, e.g. "3,5,8". The row is flagged, then
        /// removed, and only the removal's row count decides the result.
        /// </summary>
        public bool Delete(string IDlist)
        {
            var strSql = new System.Text.StringBuilder();

            var UPDATEDel = "update t_GCHZRWB set IsDel='1' where ID in (" + IDlist + ")";
            var del = "delete from t_GCHZRWB where ID in (" + IDlist + ")";

            strSql.Append(UPDATEDel);
            DbHelper.ExecuteNonQuery(strSql.ToString());

            strSql = new System.Text.StringBuilder();
            strSql.Append(del);
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0) return true;

            return false;
        }

        /// <summary>
        /// Loads one row by ID, deleted or not, and maps it with DataRowToModelWithoutZZSL. Returns
        /// null when no row has that ID.
        /// </summary>
        public virtual BaseModel GetModel(int ID)
        {
            SQLiteParameter[] parameters;

            var strSql = new System.Text.StringBuilder();
            strSql.Append("select * from t_GCHZRWB ");
            strSql.Append(" where ID=:ID");

            parameters = new[] {new SQLiteParameter(@":ID", DbType.Int32, 8)};
            parameters[0].Value = ID;


            var ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
                return DataRowToModelWithoutZZSL(ds.Rows[0]);
            return null;
        }


        /// <summary>
        /// A null row yields an empty model, not null. CLDLBID, CLLBID and SCLBH are read only if
        /// the column exists; every other column is indexed directly, and indexing a missing column
        /// throws. DataRowToModel maps fields the same way.
        /// </summary>
        public virtual BaseModel DataRowToModelWithoutZZSL(DataRow row)
        {
            MaterialModel.CLB model = null;

            model = new MaterialModel.CLB();

            if (row == null) return model;

            // A NULL column comes back as DBNull, which is never null and whose ToString is empty.
            // So the empty check is what skips NULL numbers, while NULL text columns end up as
            // empty strings.
            if (row["ID"] != null)
                if (row["ID"].ToString() != string.Empty)
                    model.ID = int.Parse(row["ID"].ToString());
            if (row["CLBH"] != null) model.CLBH = row["CLBH"].ToString();
            if (row["CLINFOBH"] != null) model.CLINFOBH = row["CLINFOBH"].ToString();
            if (row.Table.Columns.Contains("CLDLBID") && row["CLDLBID"] != null)
                if (row["CLDLBID"].ToString() != string.Empty)
                    model.CLDLBID = int.Parse(row["CLDLBID"].ToString());
            if (row.Table.Columns.Contains("CLLBID") && row["CLLBID"] != null)
                if (row["CLLBID"].ToString() != string.Empty)
                    model.CLLBID = int.Parse(row["CLLBID"].ToString());
            if (row["SQDJ"] != null)
                if (row["SQDJ"].ToString() != string.Empty)
                    model.SQDJ = decimal.Parse(row["SQDJ"].ToString());
            if (row["SHDJ"] != null)
                if (row["SHDJ"].ToString() != string.Empty)
                    model.SHDJ = decimal.Parse(row["SHDJ"].ToString());

            if (row["CLMC"] != null) model.CLMC = row["CLMC"].ToString();
            if (row["CLDW"] != null) model.CLDW = row["CLDW"].ToString();
            if (row["CLGG"] != null) model.CLGG = row["CLGG"].ToString();
            if (row["CLLB"] != null) model.CLLB = row["CLLB"].ToString();

            if (row.Table.Columns.Contains("SCLBH"))
                if (row["SCLBH"] != null)
                    model.SCLBH = row["SCLBH"].ToString();

            if (row["Sort"] != null)
                if (row["Sort"].ToString() != string.Empty)
                    model.Sort = int.Parse(row["Sort"].ToString());

            if (row["Pym"] != null) model.PYM = row["Pym"].ToString();
            if (row["RegDate"] != null) model.RegDate = row["RegDate"].ToString();

            if (row["ModDate"] != null) model.ModDate = row["ModDate"].ToString();

            if (row["IsDel"] != null) model.IsDel = row["IsDel"].ToString();

            return model;
        }

        /// <summary>
        /// Same mapping as DataRowToModelWithoutZZSL: optional columns are probed with
        /// Columns.Contains, and NULL numeric columns are left at the model's defaults.
        /// </summary>
        public virtual BaseModel DataRowToModel(DataRow row)
        {
            MaterialModel.CLB model = null;

            model = new MaterialModel.CLB();

            if (row == null) return model;

            if (row["ID"] != null)
                if (row["ID"].ToString() != string.Empty)
                    model.ID = int.Parse(row["ID"].ToString());
            if (row["CLBH"] != null) model.CLBH = row["CLBH"].ToString();
            if (row["CLINFOBH"] != null) model.CLINFOBH = row["CLINFOBH"].ToString();
            if (row.Table.Columns.Contains("CLDLBID") && row["CLDLBID"] != null)
                if (row["CLDLBID"].ToString() != string.Empty)
                    model.CLDLBID = int.Parse(row["CLDLBID"].ToString());
            if (row.Table.Columns.Contains("CLLBID") && row["CLLBID"] != null)
                if (row["CLLBID"].ToString() != string.Empty)
                    model.CLLBID = int.Parse(row["CLLBID"].ToString());
            if (row["SQDJ"] != null)
                if (row["SQDJ"].ToString() != string.Empty)
                    model.SQDJ = decimal.Parse(row["SQDJ"].ToString());
            if (row["SHDJ"] != null)
                if (row["SHDJ"].ToString() != string.Empty)
                    model.SHDJ = decimal.Parse(row["SHDJ"].ToString());

            if (row["CLMC"] != null) model.CLMC = row["CLMC"].ToString();
            if (row["CLDW"] != null) model.CLDW = row["CLDW"].ToString();
            if (row["CLGG"] != null) model.CLGG = row["CLGG"].ToString();
            if (row["CLLB"] != null) model.CLLB = row["CLLB"].ToString();

            if (row.Table.Columns.Contains("SCLBH"))
                if (row["SCLBH"] != null)
                    model.SCLBH = row["SCLBH"].ToString();

            if (row["Sort"] != null)
                if (row["Sort"].ToString() != string.Empty)
                    model.Sort = int.Parse(row["Sort"].ToString());

            if (row["Pym"] != null) model.PYM = row["Pym"].ToString();
            if (row["RegDate"] != null) model.RegDate = row["RegDate"].ToString();

            if (row["ModDate"] != null) model.ModDate = row["ModDate"].ToString();

            if (row["IsDel"] != null) model.IsDel = row["IsDel"].ToString();

            return model;
        }


        /// <summary>
        ///     获得数据列表
        /// </summary>
        public virtual DataTable GetList(string strWhere)
        {
            // Null or empty strWhere returns every row, soft-deleted ones included. strWhere is
            // appended as raw SQL.
            var strSql = new System.Text.StringBuilder();
            strSql.Append("select * from t_GCHZRWB ");
            if (!string.IsNullOrEmpty(strWhere))
                strSql.Append(" where " + strWhere);
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        ///     获得数据列表
        /// </summary>
        public DataTable UpdataIsTong(string strWhere)
        {
            // Runs the same SELECT as GetList, but strWhere must not be null because Trim is
            // called on it.
            var strSql = new System.Text.StringBuilder();

            strSql.Append(@"select * from t_GCHZRWB ");

            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        public DataTable UpdataIsNotTong(string strWhere)
        {
            // Same query shape as UpdataIsTong, with the same non-null requirement on strWhere.
            var strSql = new System.Text.StringBuilder();

            strSql.Append("select * from t_GCHZRWB ");

            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        ///     获得数据列表
        /// </summary>
        public virtual DataTable GetConvertList(string strWhere)
        {
            // Always limits the result to active rows. The caller's condition is followed by "and
            // IsDel='0'", and AND binds tighter than OR, so a condition with a top-level OR must
            // be parenthesised to be restricted as a whole.
            var strSql = new System.Text.StringBuilder();
            strSql.Append("select * from t_GCHZRWB ");
            if (strWhere.Trim() != string.Empty) strSql.Append(" where " + strWhere + " and IsDel='0'");
            else strSql.Append(" where IsDel='0'");
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        ///     获得数据列表
        /// </summary>
        public virtual DataTable GetConvertListYunNan(string strWhere)
        {
            // Does not filter on IsDel. Rows come back ordered by CLBH as text, so "49001002"
            // sorts before "4901".
            var strSql = new System.Text.StringBuilder();

            strSql.Append("select * from t_GCHZRWB ");

            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);

            strSql.Append(" order by CLBH asc");

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }


        /// <summary>
        ///     获得数据列表
        /// </summary>
        public DataTable GetAbnormalList(string strWhere)
        {
            // Reads from t_GCHZRWB_Abnormal rather than the main table; strWhere must be non-null.
            var strSql = new System.Text.StringBuilder();

            strSql.Append(@"select * from ");
            strSql.Append(@"t_GCHZRWB_Abnormal");

            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        /// Looks up CLDJ for an active row of t_GCHZRWB_Pro and rounds it to two places.
        /// Math.Round's default rounds halves to even, so 12.345 becomes 12.34. Returns 0 when the
        /// row or value is missing.
        /// </summary>
        public decimal GetCLDJ(int parentId)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT CLDJ FROM t_GCHZRWB_Pro WHERE IsDel = 0");
            strSql.Append(" AND ID = " + parentId);
            object obj;
            obj = DbHelper.ExecuteScalar(strSql.ToString());

            if (obj == null || obj is DBNull) return decimal.Zero;

            return Math.Round(decimal.Parse(obj.ToString()), 2);
        }

        /// <summary>
        ///     分析材料编码，获取下一个材料编码
        /// </summary>
        public string GetNewCLBHByLb(string cllb)
        {
            // Empty result returned for any category other than the four recognised prefixes.
            var pstrclbh = "";
            var pstrcl = "";
            var pstrclNext = "";

            // The single-prefix category never rolls over: once its highest code ends in 9999,
            // that same code is returned again.
            if (cllb == cRgLbbm)
            {
                pstrclbh = GetMaxCLBH(cRgLbbm);
                if (string.IsNullOrEmpty(pstrclbh)) return cRgLbbm + cBhMinStr;

                if (IsMaxBh(pstrclbh)) return pstrclbh;

                return GetNextBh(pstrclbh);
            }

            // For paired categories, the _2 prefix is used first. When its latest code is full
            // (e.g. "49009999"), numbering continues under the _1 prefix, starting at "49011001"
            // if that range is empty.
            if (cllb == cClLbbm_1)
            {
                pstrcl = cClLbbm_2;
                pstrclNext = cClLbbm_1;
            }
            else if (cllb == cJxLbbm_1)
            {
                pstrcl = cJxLbbm_2;
                pstrclNext = cJxLbbm_1;
            }
            else if (cllb == cSbLbbm_1)
            {
                pstrcl = cSbLbbm_2;
                pstrclNext = cSbLbbm_1;
            }
            else
            {
                return pstrclbh;
            }

            pstrclbh = GetMaxCLBH(pstrcl);
            if (string.IsNullOrEmpty(pstrclbh)) return pstrcl + cBhMinStr;

            if (!IsMaxBh(pstrclbh)) return GetNextBh(pstrclbh);

            pstrclbh = GetMaxCLBH(pstrclNext);
            if (string.IsNullOrEmpty(pstrclbh)) return pstrclNext + cBhMinStr;

            // No full-range check is made on the second prefix, so its codes keep growing past
            // 9999.
            return GetNextBh(pstrclbh);
        }

        /// <summary>
        ///     分析材料编码，获取下一个材料编码
        /// </summary>
        public string GetNewCLBHByLb1(string cllb)
        {
            // Issues the next code under any prefix as a four-digit zero-padded counter. For
            // example, prefix "4900" with latest "49000012" gives suffix "0012", then 13, then
            // "49000013". An empty range gives prefix + "0001".
            var strNo = "";
            var pstrcl = cllb;
            string pstrmaxcl;

            pstrmaxcl = GetMaxCLBH(pstrcl);
            if (string.IsNullOrEmpty(pstrmaxcl))
            {
                strNo = "0001";
            }
            else
            {
                // The LIKE prefix filter means the found code begins with cllb, so this cut leaves
                // only its suffix. A code equal to the prefix leaves an empty suffix, and the
                // prefix itself is returned.
                strNo = pstrmaxcl.Substring(pstrcl.Length, pstrmaxcl.Length - pstrcl.Length);
                if (!string.IsNullOrEmpty(strNo))
                {
                    var count = Convert.ToInt32(strNo) + 1;
                    // Padding is a minimum width only, so 9999 + 1 becomes the five-digit "10000".
                    strNo = count.ToString("0000");
                }
            }

            pstrmaxcl = pstrcl + strNo;
            return pstrmaxcl;
        }

        /// <summary>
        ///     更新税率
        ///</summary>
        public System.Data.DataTable UpdataZZS(string strWhere, double zzssl)
        {
            // Sets zzsl on the matching rows, or on every row in the table when strWhere is blank.
            // zzssl is written through double's ToString, which follows the current culture. The
            // UPDATE is sent through ExecuteDataTable, and its DataTable is returned as is.
            var strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE t_GCHZRWB SET zzsl=" + zzssl);
            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }


        /// <summary>
        ///     获得数据列表
        ///</summary>
        public System.Data.DataTable GetList2012(string strWhere)
        {
            // Same as GetList, except that a null strWhere is not accepted.
            var strSql = new System.Text.StringBuilder();
            strSql.Append("select * from t_GCHZRWB ");
            if (strWhere.Trim() != string.Empty)
                strSql.Append(" where " + strWhere);

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        #region 判断是否已经是节点最大值

        /// <summary>
        ///     判断是否已经是节点最大值
        /// </summary>
        /// <param name="clbh"></param>
        /// <returns></returns>
        public bool IsMaxBh(string clbh)
        {
            // True only for a non-empty code ending in cBhMaxStr, e.g. "49009999"; null or empty
            // gives false.
            var ok = false;
            if (!string.IsNullOrEmpty(clbh))
            {
                ok = clbh.EndsWith(cBhMaxStr);
            }

            return ok;
        }

        #endregion

        #region 取得下一个节点值

        /// <summary>
        ///     取得下一个节点值
        /// </summary>
        /// <param name="clbh"></param>
        /// <returns></returns>
        public string GetNextBh(string clbh)
        {
            // Keeps the first four characters as the prefix, converts the rest with TryToInt, adds
            // one, and appends the result unpadded. For example, "49001001" gives "4900" + 1002 =
            // "49001002". A blank code returns an empty string, and a code shorter than four
            // characters throws in Substring.
            var newClbh = "";
            var bh = clbh.Trim();
            if (string.IsNullOrEmpty(bh)) return newClbh;

            var maxValue = bh.Substring(4).TryToInt();
            maxValue++;

            var fmbh = bh.Substring(0, 4);
            newClbh = fmbh + string.Format("{0}", maxValue.ToString());

            return newClbh;
        }

        #endregion
    }
}
