/*
 * Data access for the SQLite table Ration: single-row parameterized insert, update, delete and
 * lookup by ID or BH, batch inserts that assign IDs and Idx values in memory, batch MC and DW
 * updates keyed by BH, list queries with caller-built WHERE text, and per-deid cost sums limited
 * to the current course. Batch methods build literal SQL text through GenergalInsertSql and
 * EscapeSql and send the whole list to DbHelper in one call. Row results are turned into models by
 * DataRowToModel. Lookups in the MC and SubRation tables first check the database schema and
 * return null when the table is absent.
 */
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using RaldaZa.QD2013.Data.Common.Utils.NPOIEx;
using RationModel = RaldaZa.QD2013.Data.Core.Standard.Model.Ration;
namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// RaldaZa.QD2013.Data.Core.Standard.Ration
    /// </summary>
    public class Ration : BaseSqliteDbDal, IRation
    {
        /// <summary>
        /// 子清单所属的工程的id
        /// </summary>
        private readonly string _devId = SystemConfigInfo.GetInstance().CurrentCourseId.ToString();
        #region  BasicMethod

        /// <summary>
        /// Builds the data layer through the base class's parameterless constructor; no further
        /// setup happens here.
        /// </summary>
        public Ration()
            : base()
        {
            
        }

        /// <summary>
        /// Passes the database path and password to the base class unchanged.
        /// </summary>
        public Ration(string path, string pwd)
            : base(path, pwd)
        {
        }

        public int GetMaxId()
        {
            // Highest ID in the whole table, or 1 when the table is empty (see GetMaxField);
            // Insert(List) adds 1 to it to get the first new ID.
            return this.GetMaxField("ID");
        }

        public int GetMaxIdx()
        {
            // Highest Idx over every row, whatever its deid, or 1 when the table is empty.
            return this.GetMaxField("Idx");
        }

        /// <summary>
        /// 得到最大排序字段
        /// </summary>
        /// <returns></returns>
        public int GetMaxIdx(string deid)
        {
            // Despite the method name, the query takes the smallest Idx among rows with this deid.
            // Insert(List) uses that value as the Idx of the first new item.
            string sql = "select Min(Idx) from Ration where deid=@deid ";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@deid", DbType.String)           };
            parameters[0].Value = deid;

            // SQLite returns a single NULL row when no row matches. That arrives as DBNull and is
            // mapped to 1 below, so a deid with no rows starts at Idx 1.
            object max = DbHelper.ExecuteScalar(sql, parameters);
            if (max == null)
                return 1;
            if (max is DBNull)
                return 1;
            // int.Parse on the scalar's text, so an Idx value that is not a whole number makes
            // this throw.
            return int.Parse(max.ToString());
        }

        public int GetMaxIdx(string from, string to)
        {
            // Smallest Idx among rows whose deid equals from, with rows equal to to excluded. When
            // from and to are the same string, no row can match and the method returns 1.
            string sql = "select Min(Idx) from Ration where deid=@from and deid<>@to ";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@from", DbType.String),
                    new SQLiteParameter("@to", DbType.String)             };
            parameters[0].Value = from;
            parameters[1].Value = to;

            object max = DbHelper.ExecuteScalar(sql, parameters);
            if (max == null)
                return 1;
            if (max is DBNull)
                return 1;
            return int.Parse(max.ToString());
        }

        /// <summary>
        /// 向数据表中插入一行数据
        /// </summary>
        public virtual int Insert(BaseModel baseModel)
        {
            // A hard cast, so a BaseModel of any other type throws InvalidCastException before any
            // SQL runs.
            RationModel ration = (RationModel)baseModel;
            StringBuilder strSql = new StringBuilder();

            #region 拼接sql语句

            strSql.Append("insert into Ration(");
            strSql.Append("ID,Idx,BH,MC,DW,RGF,CLF,JXF,DJ,ZHJ,PYM,PTID,RCID,Workid,Descr,BhBm,dwxs,GLF,GRHL,jbdw,LR,DELY,BZ) ");
            strSql.Append(" values (");
            // Every column is written, including ID and Idx exactly as the model holds them; this
            // overload neither allocates nor checks them.
            strSql.Append("@ID,@Idx,@BH,@MC,@DW,@RGF,@CLF,@JXF,@DJ,@ZHJ,@PYM,@PTID,@RCID,@Workid,@Descr,@BhBm,@dwxs,@GLF,@GRHL,@jbdw,@LR,@DELY,@BZ) ");
            #endregion
            #region 指定参数
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32,8),
                    new SQLiteParameter("@Idx", DbType.Int32,8),
                    new SQLiteParameter("@BH", DbType.String),
                    new SQLiteParameter("@MC", DbType.String),
                    new SQLiteParameter("@DW", DbType.String),
                    new SQLiteParameter("@RGF", DbType.Decimal,4),
                    new SQLiteParameter("@CLF", DbType.Decimal,4),
                    new SQLiteParameter("@JXF", DbType.Decimal,4),
                    new SQLiteParameter("@DJ", DbType.Decimal,4),
                    new SQLiteParameter("@ZHJ", DbType.Decimal,4),
                    new SQLiteParameter("@PYM", DbType.String),
                    new SQLiteParameter("@PTID", DbType.Int32,8),
                    new SQLiteParameter("@RCID", DbType.Int32,8),
                    new SQLiteParameter("@Workid", DbType.Int32,8),
                    new SQLiteParameter("@Descr", DbType.String),
                    new SQLiteParameter("@BhBm", DbType.String),
                    new SQLiteParameter("@dwxs", DbType.Int32,8),
                    new SQLiteParameter("@GLF", DbType.Decimal,4),
                    new SQLiteParameter("@GRHL", DbType.Decimal,4),
                    new SQLiteParameter("@jbdw",DbType.String),
                    new SQLiteParameter("@LR", DbType.Decimal,4),
                    new SQLiteParameter("@DELY", DbType.String),
                    new SQLiteParameter("@BZ", DbType.String)
            };

            // Values are assigned by array position, so each index must match the order of the
            // parameter array above. The parameters themselves bind by their @ names in the SQL.
            parameters[0].Value = ration.ID;
            parameters[1].Value = ration.Idx;
            parameters[2].Value = ration.BH;
            parameters[3].Value = ration.MC;
            parameters[4].Value = ration.DW;
            parameters[5].Value = ration.RGF;
            parameters[6].Value = ration.CLF;
            parameters[7].Value = ration.JXF;
            parameters[8].Value = ration.DJ;
            parameters[9].Value = ration.ZHJ;
            parameters[10].Value = ration.PYM;
            parameters[11].Value = ration.PTID;
            parameters[12].Value = ration.RCID;
            parameters[13].Value = ration.Workid;
            parameters[14].Value = ration.Descr;
            parameters[15].Value = ration.BhBm;
            parameters[16].Value = ration.dwxs;
            parameters[17].Value = ration.glf;
            parameters[18].Value = ration.grhl;
            parameters[19].Value = ration.jbdw;
            parameters[20].Value = ration.lr;
            parameters[21].Value = ration.DELY;
            parameters[22].Value = ration.BZ;
            #endregion
            // Returns the affected-row count from DbHelper, normally 1 for a successful insert.
            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
        }


        public virtual int Insert(List<BaseModel> list)
        {
            // Builds one literal INSERT per model and runs them all in a single DbHelper call.
            // Each model's ID and Idx are overwritten in place, so the caller sees the values that
            // were assigned.
            List<string> sqlList = new List<string>();
            int maxIdx = 0;
            int maxId = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // The as cast yields null for a non-RationModel item, and the next ration.ID
                // access then throws NullReferenceException.
                RationModel ration = list[i] as RationModel;
                if(i == 0) // 如果数据集合的第一个是子子清单，则他的idx和id需要特殊处理。
                {
                    // The first item's RCID is matched against the deid column to find the
                    // starting Idx. Example: max ID 40 and smallest Idx 5 for that deid give the
                    // items (ID 41, Idx 5), (42, 6), (43, 7).
                    maxIdx = this.GetMaxIdx((list[0] as RationModel).RCID.ToString());
                    maxId = this.GetMaxId();
                    ration.ID = ++maxId;
                    // The first item reuses the smallest existing Idx rather than taking a new one
                    // past it. Later items count upward from there.
                    ration.Idx = maxIdx;
                }
                else
                {
                    // Both counters are advanced only in memory after the first item's single
                    // read, so IDs in one batch are consecutive and the database is not queried
                    // again.
                    ration.Idx = ++maxIdx;
                    ration.ID = ++maxId;
                }
                sqlList.Add(this.GenergalInsertSql(list[i]));
            }
            // With an empty list the loop never runs and an empty statement list is passed to
            // DbHelper.
            return DbHelper.ExecuteNonQuery(sqlList, null);
        }

        /// <summary>
        /// Same ID and Idx allocation as Insert(List), but this method is not virtual, so
        /// subclasses cannot replace it.
        /// </summary>
        public int InsertNew(List<BaseModel> list)
        {
            List<string> sqlList = new List<string>();
            int maxIdx = 0;
            int maxId = 0;
            for (int i = 0; i < list.Count; i++)
            {
                RationModel ration = list[i] as RationModel;
                if (i == 0) // 如果数据集合的第一个是子子清单，则他的idx和id需要特殊处理。
                {
                    maxIdx = this.GetMaxIdx((list[0] as RationModel).RCID.ToString());
                    maxId = this.GetMaxId();
                    ration.ID = ++maxId;
                    ration.Idx = maxIdx;
                }
                else
                {
                    ration.Idx = ++maxIdx;
                    ration.ID = ++maxId;
                }
                sqlList.Add(this.GenergalInsertSql(list[i]));
            }
            return DbHelper.ExecuteNonQuery(sqlList, null);
        }

        /// <summary>
        /// Inserts the models with the IDs they already carry. GenergalInsertSql still fills in Idx
        /// when a model's Idx is null.
        /// </summary>
        public int InsertNewWithoutNewId(List<BaseModel> list)
        {
            List<string> sqlList = new List<string>();
            for (int i = 0; i < list.Count; i++)               
            {
                sqlList.Add(this.GenergalInsertSql(list[i]));
            }
            return DbHelper.ExecuteNonQuery(sqlList, null);
        }


        /// <summary>
        /// 更新一行数据
        /// </summary>
        public virtual bool Update(BaseModel baseModel)
        {
            // Overwrites every column of the row whose ID matches ration.ID. Fields left at their
            // default on the model are written as those defaults.
            RationModel ration = (RationModel)baseModel;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Ration set ");
            strSql.Append("Idx=@Idx,");
            strSql.Append("BH=@BH,");
            strSql.Append("MC=@MC,");
            strSql.Append("DW=@DW,");
            strSql.Append("RGF=@RGF,");
            strSql.Append("CLF=@CLF,");
            strSql.Append("JXF=@JXF,");
            strSql.Append("DJ=@DJ,");
            strSql.Append("ZHJ=@ZHJ,");
            strSql.Append("PYM=@PYM,");
            strSql.Append("PTID=@PTID,");
            strSql.Append("RCID=@RCID,");
            strSql.Append("Workid=@Workid,");
            strSql.Append("Descr=@Descr,");
            strSql.Append("BhBm=@BhBm,");
            strSql.Append("dwxs=@dwxs,");
            strSql.Append("GLF=@GLF,");
            strSql.Append("GRHL=@GRHL,");
            strSql.Append("jbdw=@jbdw,");
            strSql.Append("LR=@LR,");
            strSql.Append("DELY=@DELY ,");
            strSql.Append("BZ=@BZ ");
            strSql.Append(" where ID=@ID ");

            // @ID comes last in the array because it is used only in the WHERE clause. The index
            // assignments below follow that order.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Idx", DbType.Int32,8),
                    new SQLiteParameter("@BH", DbType.String),
                    new SQLiteParameter("@MC", DbType.String),
                    new SQLiteParameter("@DW", DbType.String),
                    new SQLiteParameter("@RGF", DbType.Decimal,4),
                    new SQLiteParameter("@CLF", DbType.Decimal,4),
                    new SQLiteParameter("@JXF", DbType.Decimal,4),
                    new SQLiteParameter("@DJ", DbType.Decimal,4),
                    new SQLiteParameter("@ZHJ", DbType.Decimal,4),
                    new SQLiteParameter("@PYM", DbType.String),
                    new SQLiteParameter("@PTID", DbType.Int32,8),
                    new SQLiteParameter("@RCID", DbType.Int32,8),
                    new SQLiteParameter("@Workid", DbType.Int32,8),
                    new SQLiteParameter("@Descr", DbType.String),
                    new SQLiteParameter("@BhBm", DbType.String),
                    new SQLiteParameter("@dwxs", DbType.Int32,8),
                    new SQLiteParameter("@GLF", DbType.Decimal,4),
                    new SQLiteParameter("@GRHL", DbType.Decimal,4),
                    new SQLiteParameter("@jbdw", DbType.String),
                    new SQLiteParameter("@LR", DbType.Decimal,4),
                    new SQLiteParameter("@DELY",DbType.String),
                    new SQLiteParameter("@BZ",DbType.String),
                    new SQLiteParameter("@ID", DbType.Int32,8)
            };

            parameters[0].Value = ration.Idx;
            parameters[1].Value = ration.BH;
            parameters[2].Value = ration.MC;
            parameters[3].Value = ration.DW;
            parameters[4].Value = ration.RGF;
            parameters[5].Value = ration.CLF;
            parameters[6].Value = ration.JXF;
            parameters[7].Value = ration.DJ;
            parameters[8].Value = ration.ZHJ;
            parameters[9].Value = ration.PYM;
            parameters[10].Value = ration.PTID;
            parameters[11].Value = ration.RCID;
            parameters[12].Value = ration.Workid;
            parameters[13].Value = ration.Descr;
            parameters[14].Value = ration.BhBm;
            parameters[15].Value = ration.dwxs;
            parameters[16].Value = ration.glf;
            parameters[17].Value = ration.grhl;
            parameters[18].Value = ration.jbdw;
            parameters[19].Value = ration.lr;
            parameters[20].Value = ration.DELY;
            parameters[21].Value = ration.BZ;
            parameters[22].Value = ration.ID;

            // True only when a row with that ID existed. An ID with no row returns false without
            // an error.
            int rowsAffected = DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Update(string fieldName, string fieldValue, string id)
        {
            // fieldName is concatenated into the statement text unquoted, so it must be an exact
            // Ration column name. Only the value and the ID are bound as parameters, both as
            // strings.
            string strSql = "update Ration set " + fieldName + "=@fieldValue where ID=@id";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@fieldValue", DbType.String),
                    new SQLiteParameter("@id", DbType.String)             };
            parameters[0].Value = fieldValue;
            parameters[1].Value = id;
            int rowsAffected = DbHelper.ExecuteNonQuery(strSql, parameters);
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public bool UpdateMcByBh(List<RationModel> list)
        {
            List<string> sqlList = new List<string>();
            // Items with an empty MC or BH are skipped. Every row that shares a BH gets the same
            // MC, so duplicate BH values in the list leave the last item's MC in place.
            foreach (var item in list.Where(x => !string.IsNullOrEmpty(x.MC) && !string.IsNullOrEmpty(x.BH)))
            {
                sqlList.Add("update Ration set MC='" + EscapeSql(item.MC) + "' where BH='" + EscapeSql(item.BH) + "' ");
            }
            // True when DbHelper reports a positive count for the batch; an empty filtered list
            // gives whatever DbHelper returns for no statements.
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
                return true;
            return false;
        }

        public bool UpdateDwByBh(List<RationModel> list)
        {
            List<string> sqlList = new List<string>();
            // Only BH has to be non-empty here. A null DW passes through EscapeSql as null, and C#
            // concatenation turns it into an empty string, so the statement writes DW=''.
            foreach (var item in list.Where(x => !string.IsNullOrEmpty(x.BH)))
            {
                sqlList.Add("update Ration set DW='" + EscapeSql(item.DW) + "' where BH='" + EscapeSql(item.BH) + "' ");
            }
            if (DbHelper.ExecuteNonQuery(sqlList, null) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 删除一行数据
        /// </summary>
        public bool Delete(int ID)
        {
            // The ID parameter is declared with size 4 here, while the other methods use 8.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Ration ");
            strSql.Append(" where ID=@ID ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32,4)          };
            parameters[0].Value = ID;

            int rowsAffected = DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            if (rowsAffected > 0)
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
        public virtual bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Ration ");
            // IDlist is placed inside IN (...) as is, so it must be a comma-separated list of IDs
            // such as 3,5,9.
            strSql.Append(" where ID in (" + IDlist + ")  ");
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual bool DeleteByBh(string BH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Ration ");
            // The BH argument becomes the whole WHERE condition, for example BH='1-1'. It is not
            // wrapped or quoted here.
            strSql.Append(" where " + BH);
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
        public virtual BaseModel GetModel(int ID)
        {

            // Returns the first matching row as a model, or null when no row has that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Ration ");
            strSql.Append(" where ID=@ID ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32,8)          };
            parameters[0].Value = ID;

            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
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
        public virtual BaseModel GetModelByBh(string BH)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Ration ");
            // When several rows share a BH, only the first row the query returns is converted.
            strSql.Append(" where BH=@BH ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@BH", DbType.String)           };
            parameters[0].Value = BH;

            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {

                return DataRowToModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }


        public virtual BaseModel DataRowToModel(DataRow row)
        {
            // A null row yields an empty RationModel rather than null.
            RationModel model = new RationModel();
            if (row != null)
            {
                // Numeric columns are parsed only when their text is non-empty. DBNull.ToString()
                // is empty, so NULL columns keep the model's defaults. Every named column must be
                // present in the row, because indexing a missing column throws.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["BH"] != null)
                {
                    // String columns have no empty check, so a NULL value becomes an empty string
                    // on the model.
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
                if (row["RGF"] != null && row["RGF"].ToString() != "")
                {
                    model.RGF = decimal.Parse(row["RGF"].ToString());
                }
                if (row["CLF"] != null && row["CLF"].ToString() != "")
                {
                    model.CLF = decimal.Parse(row["CLF"].ToString());
                }
                if (row["JXF"] != null && row["JXF"].ToString() != "")
                {
                    model.JXF = decimal.Parse(row["JXF"].ToString());
                }
                if (row["DJ"] != null && row["DJ"].ToString() != "")
                {
                    model.DJ = decimal.Parse(row["DJ"].ToString());
                }
                if (row["ZHJ"] != null && row["ZHJ"].ToString() != "")
                {
                    model.ZHJ = decimal.Parse(row["ZHJ"].ToString());
                }
                if (row["PYM"] != null)
                {
                    model.PYM = row["PYM"].ToString();
                }
                if (row["PTID"] != null && row["PTID"].ToString() != "")
                {
                    model.PTID = int.Parse(row["PTID"].ToString());
                }
                if (row["RCID"] != null && row["RCID"].ToString() != "")
                {
                    model.RCID = int.Parse(row["RCID"].ToString());
                }
                if (row["Workid"] != null && row["Workid"].ToString() != "")
                {
                    model.Workid = int.Parse(row["Workid"].ToString());
                }
                if (row["Descr"] != null)
                {
                    model.Descr = row["Descr"].ToString();
                }
                if (row["BhBm"] != null)
                {
                    model.BhBm = row["BhBm"].ToString();
                }
                if (row["dwxs"] != null && row["dwxs"].ToString() != "")
                {
                    model.dwxs = int.Parse(row["dwxs"].ToString());
                }
                if (row["GLF"] != null && row["GLF"].ToString() != "")
                {
                    // The GLF, GRHL, JBDW and LR columns map to the lowercase model members glf,
                    // grhl, jbdw and lr.
                    model.glf = decimal.Parse(row["GLF"].ToString());
                }
                if (row["GRHL"] != null && row["GRHL"].ToString() != "")
                {
                    model.grhl = decimal.Parse(row["GRHL"].ToString());
                }
                if (row["JBDW"] != null)
                {
                    model.jbdw = row["JBDW"].ToString();
                }
                if (row["LR"] != null && row["LR"].ToString() != "")
                {
                    model.lr = decimal.Parse(row["LR"].ToString());
                }
                if (row["DELY"] != null)
                {
                    model.DELY = row["DELY"].ToString();
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public virtual DataSet GetList(string strWhere)
        {
            // strWhere is required and must not be null, because Trim is called on it. Pass an
            // empty or blank string to get every row. The result table is named Table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM Ration ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "Table");
        }

        public virtual DataSet GetListWithoutPT(string strWhere)
        {
            // The query text is the same as GetList's; the rows come back unfiltered apart from
            // strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from Ration ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "Table");
        }

        /// <summary>
        /// /// 获得数据列表
        /// 左连定额子目表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataSet GetListByLeftJoinCatalog( string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Left join on MC.bh2 = Ration.bh. Ration rows with no MC match get NULL for gcl, jlre
            // and XG. A Ration row that matches several MC rows appears once per match.
            strSql.Append("select Ration.*,MC.gcl,MC.jlre,MC.XG FROM Ration left join MC on MC.bh2=Ration.bh  ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            return DbHelper.ExecuteDataSet(strSql.ToString(), "Table");
        }

        /// <summary>
        /// 获得子清单中的人材机
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public virtual  DataTable GetRationZcByBh(string bh)
        {
            // Scans the schema rows for a TABLE_NAME equal to MC, ignoring case, so that the query
            // below runs only when that table exists.
            Func<DataTable, bool> hasMcTable = t =>
            {
                bool found = false;
                foreach (DataRow row in t.Rows)
                {
                    if (row["TABLE_NAME"].ToString().ToUpper() == "MC")
                    {
                        found = true;
                        break;
                    }
                }
                return found;
            };
            // Keeps only MC rows whose ZXSX is ZXQY or ZXZC for the given BH2, and renames the
            // columns to jsf, grf, clf, zczf and zccf.
            string sql = "SELECT MC.JXF AS jsf, MC.GRHL AS grf, MC.CLF AS clf, MC.ZXZC AS zczf, MC.ZXQY AS zccf FROM MC WHERE ((MC.ZXSX = 'ZXQY')or (MC.ZXSX = 'ZXZC')) AND (BH2 = @bh) ";
            DataTable tbl = DbHelper.GetSchema();
            if (hasMcTable(tbl))
            {
                SQLiteParameter[] parameters = {
                        new SQLiteParameter("@bh", DbType.String)         };
                parameters[0].Value = bh;
                return DbHelper.ExecuteDataTable(sql, parameters);
            }
            // Returns null rather than an empty table when there is no MC table, so callers must
            // check for null.
            return null;
        }

        /// <summary>
        /// 获得"人材机数据"下的数据列表
        /// </summary>
        public DataTable GetAbnormalList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns only six columns, so these rows cannot go through DataRowToModel, which
            // reads every column.
            strSql.Append("select RCID,PTID,BH,MC,DW,Idx  from Ration");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        #region 返回人工费

        public decimal GetRGF(string deid)
        {
            StringBuilder sb = new StringBuilder();
            // ifnull turns NULL costs into 0 before summing. SUM over no rows still gives NULL,
            // which is handled below.
            sb.Append("select Sum(ifnull(RGF,0)) from  Ration where CourseId=@courseId ");
            sb.Append("and Org_SortString!=''  ");
            // In SQL, rows with a NULL DeleteMark or a NULL Org_SortString compare as unknown and
            // are excluded, just like rows with DeleteMark 1.
            sb.Append("and deid=@deid and DeleteMark !=1 ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@courseId", DbType.String),
                    new SQLiteParameter("@deid", DbType.String)           };
            // _devId is read from SystemConfigInfo once, when this instance is created, so a later
            // change of the current course is not seen by an existing instance.
            parameters[0].Value = this._devId;
            parameters[1].Value = deid;
            object o = this.DbHelper.ExecuteScalar(sb.ToString(), parameters);
            // No matching rows gives DBNull, which returns 0. Otherwise the sum is rounded to 2
            // places with Math.Round's default to-even rule, so 12.345 becomes 12.34 and 12.355
            // becomes 12.36.
            if (o == null)
                return 0;
            else if (o is DBNull)
                return 0;
            else
                return Math.Round(decimal.Parse(o.ToString()), 2);

        }

        /// <summary>
        /// 返回机械费
        /// </summary>
        /// <param name="deid"></param>
        /// <returns></returns>
        public decimal GetJXF(string deid)
        {
            StringBuilder sb = new StringBuilder();
            // Same filter and rounding as GetRGF, summing JXF instead of RGF.
            sb.Append("select Sum(ifnull(JXF,0)) from  Ration where CourseId=@courseId ");
            sb.Append("and Org_SortString!=''  ");
            sb.Append("and deid=@deid and DeleteMark !=1 ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@courseId", DbType.String),
                    new SQLiteParameter("@deid", DbType.String)           };
            parameters[0].Value = this._devId;
            parameters[1].Value = deid;
            object o = this.DbHelper.ExecuteScalar(sb.ToString(), parameters);
            if (o == null)
                return 0;
            else if (o is DBNull)
                return 0;
            else
                return Math.Round(decimal.Parse(o.ToString()), 2);
        }

        public virtual bool Replace(List<BaseModel> models, string deleteIdList)
        {
            return false;
        }

        /// <summary>
        /// 返回材料费
        /// </summary>
        /// <param name="deid"></param>
        /// <returns></returns>
        public decimal GetCLF(string deid)
        {
            StringBuilder sb = new StringBuilder();
            // Sums CLF, but unlike GetRGF and GetJXF it filters on DeleteDate being an empty
            // string, not on DeleteMark. Rows with a NULL DeleteDate are excluded.
            sb.Append("select Sum(ifnull(CLF,0)) from  Ration where CourseId=@courseId ");
            sb.Append("and Org_SortString!=''  ");
            sb.Append("and deid=@deid and DeleteDate =''  ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@courseId", DbType.String),
                    new SQLiteParameter("@deid", DbType.String)           };
            parameters[0].Value = this._devId;
            parameters[1].Value = deid;
            object o = this.DbHelper.ExecuteScalar(sb.ToString(), parameters);
            if (o == null)
                return 0;
            else if (o is DBNull)
                return 0;
            else
                return Math.Round(decimal.Parse(o.ToString()), 2);
        }


        #endregion
        /// <summary>
        /// 得到字段的最大值
        /// </summary>
        public virtual int GetMaxField(string FieldName)
        {
            // FieldName is concatenated unquoted, so it must be an existing column. An empty table
            // yields NULL and returns 1, which cannot be told apart from a real maximum of 1. A
            // value that is not an integer makes int.Parse throw.
            string sql = "select Max(" + FieldName + ") from Ration";
            object max = DbHelper.ExecuteScalar(sql);

            if (max == null)
                return 1;
            if (max is DBNull)
                return 1;
            return int.Parse(max.ToString());
        }

        #endregion  BasicMethod

        #region  ExtensionMethod

        public virtual string GenergalInsertSql(BaseModel baseModel)
        {
            RationModel ration = (RationModel)baseModel;
            // Builds a literal INSERT that lists only the columns with values, adding each column
            // name and its quoted value at the same step so the two lists stay aligned.
            StringBuilder strSql = new StringBuilder();
            string sl = string.Empty;
            string values = string.Empty;//值部分
            strSql.Append("insert into Ration(");

            if (ration.ID != null)
            {
                strSql.Append("ID,");
                // Each value, numbers included, is written as a quoted SQL text literal such as
                // '12.5'. SQLite's column affinity converts the text to a number when the column
                // is numeric.
                values += "'" + ration.ID + "',";
            }
            if (!string.IsNullOrEmpty(ration.BH))
            {
                strSql.Append("BH,");
                // String values go through EscapeSql so that embedded quotes stay inside the
                // literal.
                values += "'" + EscapeSql(ration.BH) + "',";
            }
            if (!string.IsNullOrEmpty(ration.MC))
            {
                strSql.Append("MC,");
                values += "'" + EscapeSql(ration.MC) + "',";
            }
            if (!string.IsNullOrEmpty(ration.DW))
            {
                strSql.Append("DW,");
                values += "'" + EscapeSql(ration.DW) + "',";
            }
            if (ration.RGF != null)
            {
                strSql.Append("RGF,");
                values += "'" + ration.RGF + "',";
            }
            if (ration.CLF != null)
            {
                strSql.Append("CLF,");
                values += "'" + ration.CLF + "',";
            }
            if (ration.JXF != null)
            {
                strSql.Append("JXF,");
                values += "'" + ration.JXF + "',";
            }
            if (ration.DJ != null)
            {
                strSql.Append("DJ,");
                values += "'" + ration.DJ + "',";
            }
            if (ration.ZHJ != null)
            {
                strSql.Append("ZHJ,");
                values += "'" + ration.ZHJ + "',";
            }
            // The condition checks PYM, but the value written is PinYinHelper.FirstLetterGo
            // applied to MC, not the PYM text itself.
            if (!string.IsNullOrEmpty(ration.PYM))
            {
                strSql.Append("PYM,");
                values += "'" + EscapeSql(PinYinHelper.FirstLetterGo(ration.MC)) + "',";
            }
            if (ration.PTID != null)
            {
                strSql.Append("PTID,");
                values += "'" + ration.PTID + "',";
            }
            if (ration.RCID != null)
            {
                strSql.Append("RCID,");
                values += "'" + ration.RCID + "',";
            }
            if (ration.Workid != null)
            {
                strSql.Append("Workid,");
                values += "'" + ration.Workid + "',";
            }
            if (!string.IsNullOrEmpty(ration.Descr))
            {
                strSql.Append("Descr,");
                values += "'" + EscapeSql(ration.Descr) + "',";
            }
            if (!string.IsNullOrEmpty(ration.BhBm))
            {
                strSql.Append("BhBm,");
                values += "'" + EscapeSql(ration.BhBm) + "',";
            }
            if (ration.dwxs != null)
            {
                strSql.Append("dwxs,");
                values += "'" + ration.dwxs + "',";
            }
            if (ration.glf != null)
            {
                strSql.Append("GLF,");
                values += "'" + ration.glf + "',";
            }
            if (ration.grhl != null)
            {
                strSql.Append("GRHL,");
                values += "'" + ration.grhl + "',";
            }
            if (!string.IsNullOrEmpty(ration.jbdw))
            {
                strSql.Append("jbdw,");
                values += "'" + EscapeSql(ration.jbdw) + "',";
            }
            if (ration.lr != null)
            {
                strSql.Append("LR,");
                values += "'" + ration.lr + "',";
            }
            if (!string.IsNullOrEmpty(ration.DELY))
            {
                strSql.Append("DELY,");
                values += "'" + EscapeSql(ration.DELY) + "',";
            }
            if (!string.IsNullOrEmpty(ration.BZ))
            {
                strSql.Append("BZ,");
                values += "'" + EscapeSql(ration.BZ) + "',";
            }
            // Idx is always included. When the model's Idx is null, the current table-wide maximum
            // is used as is, not maximum plus one. With a maximum Idx of 17, the new row also gets
            // 17, at the cost of one extra query.
            if (ration.Idx != null)
            {
                strSql.Append("Idx,");
                values += "'" + ration.Idx + "',";
            }
            else
            {
                strSql.Append("Idx,");
                values += "'" + GetMaxField("Idx") + "',";
            }
            // TrimEnd removes the trailing comma from both lists. Example result: insert into
            // Ration(ID,BH,Idx) values('41','1-1','5').
            sl = strSql.ToString().TrimEnd(',') + ") " + " values(" + values.TrimEnd(',') + ") ";
            return sl;
        }

        public virtual DataSet GetRation(int rationId)
        {
            // Delegates to GetList with an ID filter. The id is an int, so only digits reach the
            // SQL text.
            return this.GetList("ID=" + rationId);
        }

        public List<string> GetWorkId()
        {
            StringBuilder strSql = new StringBuilder();
            // Returns each distinct Workid as text. A NULL Workid comes back as an empty string
            // through DBNull.ToString().
            strSql.Append("select distinct Workid from Ration ");
            List<string> list = new List<string>();
            IDataReader reader = DbHelper.ExecuteReader(strSql.ToString());
            while (reader.Read())
            {
                list.Add(reader[0].ToString());
            }
            return list;
        }

        public virtual DataSet GetSubRationList(int masterRationId)
        {
            // Checks the schema for a table named SubRation, ignoring case. A null schema or a
            // missing table makes the method return null.
            DataTable tbl = DbHelper.GetSchema();
            bool exists = false;
            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    string tableName = row.ValueAs<string>("TABLE_NAME");
                    if (!string.IsNullOrEmpty(tableName) && tableName.ToLower() == "subration")
                    {
                        exists = true;
                    }
                }
            }
            if (!exists)
                return null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from SubRation where MasterRationId=" + masterRationId);
            // The result table is named SubRation and holds the rows whose MasterRationId equals
            // the given id.
            return DbHelper.ExecuteDataSet(strSql.ToString(), "SubRation");
        }

        private static string EscapeSql(string value)
        {
            // Doubles every single quote, so 5'x becomes 5''x inside a quoted SQL literal. A null
            // input stays null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion  ExtensionMethod
    }
}
