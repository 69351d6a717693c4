/*
 * Reads and writes rows of the CLLB table in a SQLite database, with the columns ID, LBBM, CLLB,
 * LBMC, ParentID and Sort. Each method builds SQL text and passes it to DbHelper. Updates, single
 * deletes and GetModel bind their values as SQLiteParameters. Inserts and the parent filter build
 * literal text with single quotes doubled, and the list queries append the caller's where text as
 * given. DataRowToModel turns rows of that column set back into the model, and GetModel uses it.
 * The class declares no fields, so calls share nothing but the database and need no order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;
using CLLB_Model = RaldaZa.QD2013.Data.Core.Material.Model.CLLB;
using RaldaZa.QD2013.Data.Core.Material.Interface;

namespace RaldaZa.QD2013.Data.Core.Material
{
    /// <summary>
    /// 材料类别数据访问类
    /// </summary>
    public class CLLB : BaseSqliteDbDal, ICLLB
    {
        #region 构造

        /// <summary>
        /// Both arguments go straight to BaseSqliteDbDal; this class adds no state of its own.
        /// </summary>
        public CLLB(string path,string pwd) : base(path, pwd) { }


        #endregion

        #region 基本信息

        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // Returns 1 for an empty table as well as for a table whose largest ID is 1, so
            // callers cannot tell those two cases apart.
            return GetMaxField("ID");
        }

        /// <summary>
        /// 获取最大排序号
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortId()
        {
            // Takes the maximum over the whole table, not per parent; GetMaxSortByParentId gives
            // the per-parent value.
            return GetMaxField("Sort");
        }

        /// <summary>
        /// 更新排序号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public bool UpdateSort(int id, int sort)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLLB set ");
            strSql.Append("Sort=@Sort");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Sort", System.Data.DbType.Int32,8),
					new SQLiteParameter("@ID", System.Data.DbType.Int32,8)};
            parameters[0].Value = sort;
            parameters[1].Value = id;

            // True only when the helper reports more than zero affected rows; no row is inserted
            // when the ID is absent.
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
        /// 更新材料名称
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateName(int id, string name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLLB set ");
            strSql.Append("CLLB=@CLLB");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CLLB", System.Data.DbType.String),
					new SQLiteParameter("@ID", System.Data.DbType.Int32,8)};
            parameters[0].Value = name;
            parameters[1].Value = id;

            // The new name goes to the CLLB column, which the model exposes as CLLB1.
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
        /// 根据条件获取指定的材料类别信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetListById(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,LBBM,CLLB,LBMC,ParentID,Sort ");
            strSql.Append(" from CLLB");
            // strWhere must not be null, because Trim is called on it. Blank or whitespace-only
            // text returns every row. Any other text is appended after "where" exactly as given.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows always come back in ascending Sort order; GetList is the variant that can drop
            // this ordering.
            strSql.Append(" order by Sort asc");
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        /// 更新材料类别
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(CLLB_Model model)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLLB set ");
            strSql.Append("LBBM=@LBBM,");
            strSql.Append("CLLB=@CLLB,");
            strSql.Append("LBMC=@LBMC,");
            strSql.Append("ParentID=@ParentID,");
            strSql.Append("Sort=@Sort");
            strSql.Append(" where ID=@ID");
            // All five columns are overwritten from the model, so a model with a field left unset
            // overwrites the stored value too.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@LBBM", System.Data.DbType.String),
					new SQLiteParameter("@CLLB", System.Data.DbType.String),
					new SQLiteParameter("@LBMC", System.Data.DbType.String),
					new SQLiteParameter("@ParentID", System.Data.DbType.Int32,8),
					new SQLiteParameter("@Sort", System.Data.DbType.Int32,8),
					new SQLiteParameter("@ID", System.Data.DbType.Int32,8)};
            parameters[0].Value = model.LBBM;
            parameters[1].Value = model.CLLB1;
            parameters[2].Value = model.LBMC;
            parameters[3].Value = model.ParentID;
            parameters[4].Value = model.Sort;
            parameters[5].Value = model.ID;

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
        /// 获取最大序列号
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int GetMaxField(string FieldName)
        {
            // FieldName is placed into the SQL as a column expression, so it must name a column of
            // CLLB. For example, GetMaxField("Sort") runs "select max(Sort) as AutoID from CLLB".
            string strsql = "select max(" + FieldName + ") as AutoID from CLLB";
            object obj = DbHelper.ExecuteScalar(strsql);
            // max() over zero rows yields SQL NULL, which arrives as DBNull; that case maps to 1.
            // Otherwise the text form of the scalar is parsed, so a value that is not an integer
            // makes int.Parse throw.
            if (obj == null || obj is System.DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }

        }

        /// <summary>
        /// 获取最大序列号
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortByParentId(string pId)
        {
            // A null pId is treated as an empty string, and quotes are doubled. For example, pId
            // "a'b" gives the filter ParentID='a''b'. The result follows the same NULL-to-1 rule
            // as GetMaxField, here for a parent with no children.
            string strsql = "select max(Sort) as AutoID from CLLB where ParentID='" + (pId ?? "").Replace("'", "''") + "'";
            object obj = DbHelper.ExecuteScalar(strsql);
            if (obj == null || obj is System.DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        #endregion

        #region  BasicMethod
        #region 表操作
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public bool Insert(CLLB_Model model)
        {
            // model.ID is ignored here; the generated SQL computes the ID itself.
            string strSql = GenergalInsertSql(model);
            if (DbHelper.ExecuteNonQuery(strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public string InsertAndSelectLastId(CLLB_Model model)
        {
            string strSql = GenergalInsertSql(model);
            // Uses the same generated SQL as Insert, so the stored ID is one above the table maximum
            // rather than model.ID; the returned string comes from the helper.
            return DbHelper.ExecuteInsertQuery(strSql, null);
        }

        /// <summary>
        /// 生成插入SQL
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GenergalInsertSql(CLLB_Model model)
        {
            StringBuilder strSql = new StringBuilder();

            StringBuilder column = new StringBuilder();
            string sqlvalue = string.Empty;

            // Each string field is added only when it is non-empty, so null or "" leaves that
            // column out and lets the database default apply. Values are quoted with inner quotes
            // doubled.
            if (!string.IsNullOrEmpty(model.LBBM))
            {
                column.Append("LBBM" + ",");
                sqlvalue = sqlvalue + "'" + model.LBBM.Replace("'", "''") + "'" + ",";

            }
            if (!string.IsNullOrEmpty(model.CLLB1))
            {
                column.Append("CLLB" + ",");
                sqlvalue = sqlvalue + "'" + model.CLLB1.Replace("'", "''") + "'" + ",";

            }
            if (!string.IsNullOrEmpty(model.LBMC))
            {
                column.Append("LBMC" + ",");
                sqlvalue = sqlvalue + "'" + model.LBMC.Replace("'", "''") + "'" + ",";

            }
            // ParentID and Sort are written as quoted text, for example '2'. Each is left out only
            // when its ToString is empty.
            if (!string.IsNullOrEmpty(model.ParentID.ToString()))
            {
                column.Append("ParentID" + ",");
                sqlvalue = sqlvalue + "'" + model.ParentID + "'" + ",";

            }
            if (!string.IsNullOrEmpty(model.Sort.ToString()))
            {
                column.Append("Sort" + ",");
                sqlvalue = sqlvalue + "'" + model.Sort + "'" + ",";

            }

            if (!string.IsNullOrEmpty(model.ID.ToString()))
            {
                column.Append("ID" + ",");
                // The ID column is always filled with max(ID)+1 at execution time, not with
                // model.ID, because an int's ToString is never empty; each row of a batch thus
                // gets its own ID, and on an empty table it gets 1.
                sqlvalue = sqlvalue + "(select ifnull(max(ID),0)+1 from CLLB)" + ",";

            }

            if (!string.IsNullOrEmpty(sqlvalue))
            {
                sqlvalue = sqlvalue.TrimEnd(',');
                // Columns and values are appended in the same order, so their positions line up.
                // For example, LBBM="A'1", LBMC="x", ParentID=0, Sort=2 with CLLB1 null gives:
                // insert into CLLB(LBBM,LBMC,ParentID,Sort,ID)values('A''1','x','0','2',(select
                // ifnull(max(ID),0)+1 from CLLB)).
                strSql.AppendFormat("insert into CLLB({0})", column.ToString().TrimEnd(','));
                strSql.Append("values");
                strSql.Append(string.Concat("(", sqlvalue, ")"));
            }
            return strSql.ToString();
        }


        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Insert(List<CLLB_Model> list)
        {
            // One insert statement is built per model, in list order, and all of them go to the
            // helper in a single call. The result is true when the helper's returned count is
            // above zero.
            List<string> sqllist = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                sqllist.Add(GenergalInsertSql(list[i]));
            }
            if (DbHelper.ExecuteNonQuery(sqllist, null) > 0)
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
        /// <returns></returns>
        public bool Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from CLLB");
            strSql.Append(" where ID=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", System.Data.DbType.Int32,8)};
            parameters[0].Value = ID;

            // True only when the helper reports more than zero affected rows.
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
        /// <returns></returns>
        public bool Delete(string IDlist)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder names = new StringBuilder();
            // A null list counts as empty. Each comma-separated item has spaces and surrounding
            // single quotes trimmed, and blank items are skipped. For example, "1, '2',,3" yields
            // @ID0=1, @ID1=2 and @ID2=3.
            foreach (string item in (IDlist ?? "").Split(','))
            {
                string value = item.Trim().Trim('\'').Trim();
                if (value == "")
                {
                    continue;
                }
                string name = "@ID" + parameters.Count;
                SQLiteParameter parameter = new SQLiteParameter(name, System.Data.DbType.Int32, 8);
                // A non-numeric item makes int.Parse throw before any SQL runs, so the delete is
                // all-or-nothing with respect to parsing.
                parameter.Value = int.Parse(value);
                parameters.Add(parameter);
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
            }
            // No usable IDs means no query is sent at all, and the method reports false.
            if (parameters.Count == 0)
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from CLLB ");
            // Only the generated parameter names appear in the SQL text; the ID values themselves
            // travel as bound parameters.
            strSql.Append(" where ID in (" + names.ToString() + ")  ");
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
        /// 清空表
        /// </summary>
        /// <returns></returns>
        public bool DeleteEncumbrance()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from CLLB ");
            // The second statement removes the table's entry in SQLite's AUTOINCREMENT counter
            // table, sqlite_sequence. The inserts here do not rely on it, because they compute IDs
            // from max(ID).
            strSql.Append(";delete from SQLITE_SEQUENCE where name='CLLB'");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 实体



        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public CLLB_Model GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("ID,LBBM,CLLB,LBMC,ParentID,Sort");
            strSql.Append(" from CLLB ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", System.Data.DbType.Int32,8)};
            parameters[0].Value = ID;

            RaldaZa.QD2013.Data.Core.Material.Model.CLLB model = new RaldaZa.QD2013.Data.Core.Material.Model.CLLB();
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // Returns null when no row has that ID, so callers must check the result before use.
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
        /// <returns></returns>
        public CLLB_Model DataRowToModel(DataRow row)
        {
            CLLB_Model model = new CLLB_Model();
            // A null row returns a freshly constructed model rather than null.
            if (row != null)
            {
                // A NULL column arrives as DBNull, whose ToString is "". The empty check therefore
                // leaves numeric fields at their model defaults instead of parsing. String fields,
                // by contrast, receive "" for NULL.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["LBMC"] != null)
                {
                    model.LBMC = row["LBMC"].ToString();
                }
                if (row["CLLB"] != null)
                {
                    model.CLLB1 = row["CLLB"].ToString();
                }
                if (row["LBBM"] != null)
                {
                    model.LBBM = row["LBBM"].ToString();
                }
                if (row["ParentID"] != null && row["ParentID"].ToString() != "")
                {
                    model.ParentID = int.Parse(row["ParentID"].ToString());
                }
                if (row["Sort"] != null && row["Sort"].ToString() != "")
                {
                    model.Sort = int.Parse(row["Sort"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>  
        public DataTable GetList(string strWhere, bool ignoreOrder = false)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,LBBM,CLLB,LBMC,ParentID,Sort ");
            strSql.Append(" FROM CLLB ");
            // Same where rules as GetListById: strWhere must be non-null, and blank text selects
            // all rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // With ignoreOrder true, no order by clause is added, and row order is whatever SQLite
            // returns.
            if (!ignoreOrder)
            {
                strSql.Append(" order by Sort asc");
            }
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }
        #endregion
        #endregion
    }
}
