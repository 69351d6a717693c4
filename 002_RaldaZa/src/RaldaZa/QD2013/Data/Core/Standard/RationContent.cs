/*
 * Reads and writes rows of the SQLite table RationContent, each tying a RatID and a DEID to a
 * material code MatBH with an Idx order and the values HL and ZC, plus SHDJ, SQDJ and the Cl
 * columns in the wider queries. Writes go through DbHelper, either as parameterised commands or,
 * for batch inserts, as literal SQL text built by GenergalInsertSql. New rows get their ID and Idx
 * from max queries over the table (GetMaxId, GetMaxIdx and GetMaxField), and all of these report 1
 * when there is no value. Reads turn DataRows into models through DataRowToModel or
 * DataRowToModelNew. GetList first attaches a second database as InfoPrice so price data can be
 * joined by MatBH, and several query methods take raw WHERE text from the caller.
 */
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Resources.ComposeResource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using RationContentModel = RaldaZa.QD2013.Data.Core.Standard.Model.RationContent;

namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// 数据层:工程量清单-组价方案(计算式)维护的数据访问
    /// </summary>
    public class RationContent : BaseSqliteDbDal, IRationContent
    {
        /// <summary>
        /// 数据包的路径
        /// </summary>
        public string DatabagPath { get; set; }
        public RationContent() { }
        /// <summary>
        /// path and pwd go to BaseSqliteDbDal; GetList later passes the inherited _path and _pwd to
        /// DBInfoBll and reuses _pwd as the KEY of the database it attaches.
        /// </summary>
        public RationContent(string path, string pwd) : base(path, pwd) { }
        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // Maximum ID over the whole table with no filter; an empty table gives 1, so
            // Insert(List) hands out 2 as the first ID in that case.
            return GetMaxField("ID", "");
        }
        /// <summary>
        /// 设置数据库的路径
        /// </summary>
        /// <param name="path"></param>
        public void SetDatabagPath(string path)
        {
            DatabagPath = path;
        }
        /// <summary>
        /// 获取该定额下最大的序号
        /// </summary>
        /// <param name="deID"></param>
        /// <returns></returns>
        public int GetMaxIdx(string deID)
        {
            // Returns the largest Idx among rows with this DEID, using a bound parameter. When
            // there are no rows, max() yields NULL, which arrives as DBNull and maps to 1, the
            // same value a DEID whose only row has Idx 1 would give.
            string strSQL = "";
            object obj = null;
            strSQL = "select max(Idx) from RationContent where DEID = @DEID;";
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@DEID", DbType.String) };
            parameters[0].Value = deID;
            obj = DbHelper.ExecuteScalar(strSQL, parameters);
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
                // The scalar is parsed from its text form, so a stored Idx that is not an integer
                // makes int.Parse throw here.
                return int.Parse(obj.ToString());
            }
        }
        #region 基础方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Insert(BaseModel baseModel)
        {
            // The as cast yields null for any model that is not a RationContent model, and the
            // property reads below would then throw NullReferenceException.
            RationContentModel model = baseModel as RationContentModel;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RationContent(");
            strSql.Append("ID,RatID,DEID,Idx,HL,MatBH,ZC)");
            strSql.Append(" values (");
            strSql.Append("@ID,@RatID,@DEID,@Idx,@HL,@MatBH,@ZC)");
            // Writes only the seven core columns. ID and Idx are taken from the model as given,
            // unlike Insert(List), which assigns them itself.
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@RatID", DbType.Int32,8),
					new SQLiteParameter("@DEID", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@HL", DbType.Decimal,4),
					new SQLiteParameter("@MatBH", DbType.String),
					new SQLiteParameter("@ZC", DbType.String)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.RatID;
            parameters[2].Value = model.DEID;
            parameters[3].Value = model.Idx;
            parameters[4].Value = model.HL;
            parameters[5].Value = model.MatBH;
            parameters[6].Value = model.ZC;
            // The result is whatever scalar DbHelper.ExecuteScalar yields for the insert,
            // converted to int; a null result maps to 0.
            var obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return 0;
            }
        }
        public virtual int InsertNew(BaseModel baseModel)
        {
            // Like Insert, but it also stores the price and material columns SHDJ, SQDJ, ClDw and
            // ClMc taken from the model.
            RationContentModel model = baseModel as RationContentModel;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RationContent(");
            strSql.Append("ID,RatID,DEID,Idx,HL,MatBH,ZC,SHDJ,SQDJ,ClDw,ClMc)");
            strSql.Append(" values (");
            strSql.Append("@ID,@RatID,@DEID,@Idx,@HL,@MatBH,@ZC,@SHDJ,@SQDJ,@ClDw,@ClMc)");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@RatID", DbType.Int32,8),
					new SQLiteParameter("@DEID", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@HL", DbType.Decimal,4),
					new SQLiteParameter("@MatBH", DbType.String),
                    new SQLiteParameter("@ZC",DbType.String),
                    new SQLiteParameter("@SHDJ",DbType.Decimal,4),
                    new SQLiteParameter("@SQDJ", DbType.Decimal,4),
                    new SQLiteParameter("@ClDw" , DbType.String),
                    new SQLiteParameter("@ClMc",DbType.String),
                    new SQLiteParameter("@ClLb",DbType.String)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.RatID;
            parameters[2].Value = model.DEID;
            parameters[3].Value = model.Idx;
            parameters[4].Value = model.HL;
            parameters[5].Value = model.MatBH;
            parameters[6].Value = model.ZC;
            parameters[7].Value = model.SHDJ;
            parameters[8].Value = model.SQDJ;
            parameters[9].Value = model.ClDw;
            parameters[10].Value = model.ClMc;
            parameters[11].Value = model.ClLb;
            var obj = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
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
        /// <param name="list"></param>
        public virtual int Insert(List<BaseModel> list)
        {
            List<string> sqlist = new List<string>();
            int idx = 0;
            int id = 0;
            // Keys are assigned in list order before any SQL is built. The first item takes the
            // current max ID plus one and the current max Idx of its DEID, and each later item
            // increments both. With max ID 20 and max Idx 5, three items get (ID 21, Idx 5), (22,
            // 6) and (23, 7). Only the first item's DEID is queried, so later items with another
            // DEID continue the same Idx run. The models in the list are changed in place, so the
            // caller sees the new keys.
            for (int i = 0; i < list.Count; i++)
            {
                RationContentModel model = list[i] as RationContentModel;
                if (i == 0)
                {
                    idx = GetMaxIdx((list[0] as RationContentModel).DEID);
                    id = GetMaxId();
                    model.ID = ++id;
                    model.Idx = idx;
                }
                else
                {
                    model.Idx = ++idx;
                    model.ID = ++id;
                }
                sqlist.Add(GenergalInsertSql(list[i]));
            }
            // The generated statements go to DbHelper in one call with no parameters, because
            // their values are already written in as literals. An empty list sends an empty batch
            // without running the max queries.
            return DbHelper.ExecuteNonQuery(sqlist, null);
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        public virtual bool Update(BaseModel baseModel)
        {
            // Rows are matched on both ID and RatID, so a model whose RatID differs from the
            // stored one changes nothing and returns false; RatID itself is never rewritten.
            // SQLite parameters bind by name, so the array order below need not follow the SQL.
            RationContentModel model = baseModel as RationContentModel;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update RationContent set ");
            strSql.Append("DEID=@DEID");
            strSql.Append(",");
            strSql.Append("Idx=@Idx");
            strSql.Append(",");
            strSql.Append("HL=@HL");
            strSql.Append(",");
            strSql.Append("MatBH=@MatBH");
            strSql.Append(",");
            strSql.Append("ZC=@ZC");
            strSql.Append(" ");
            strSql.Append("where ");
            strSql.Append("ID=@ID AND RatID=@RatID");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@RatID", DbType.Int32,8),
					new SQLiteParameter("@DEID", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@HL", DbType.Decimal,4),
					new SQLiteParameter("@MatBH", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8),
                    new SQLiteParameter("@ZC", DbType.String),
            };
            parameters[0].Value = model.RatID;
            parameters[1].Value = model.DEID;
            parameters[2].Value = model.Idx;
            parameters[3].Value = model.HL;
            parameters[4].Value = model.MatBH;
            parameters[5].Value = model.ID;
            parameters[6].Value = model.ZC;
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
        /// 更新一条数据
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            // fieldName is written into the SQL text as the column name, so it must be an existing
            // RationContent column. Only the value and the ID are bound, both as strings. Returns
            // true when at least one row changed.
            string strSql = "Update RationContent Set " + fieldName + "=@FieldValue Where ID=@ID";
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@FieldValue", DbType.String), new SQLiteParameter("@ID", DbType.String) };
            parameters[0].Value = fieldValue;
            parameters[1].Value = id;
            if (DbHelper.ExecuteNonQuery(strSql, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int Update(List<string> list)
        {
            try
            {
                // Runs SQL statements built by the caller through DbHelper. Any exception is
                // caught and reported as -1, which callers can tell apart from the result DbHelper
                // returns on success.
                return DbHelper.ExecuteNonQuery(list, null);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // The value is matched against RatID, not ID, so every content row under that RatID is
            // removed. Returns true when at least one row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RationContent where RatID=@RatID");

            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@RatID", DbType.Int32, 4) };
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
        /// 删除预算费用
        /// </summary>
        /// <returns></returns>
        public bool DeleteEncumbrance()
        {
            var strSql = new StringBuilder();
            // Targets rows with a RatID above zero and an empty DEID. Rows whose DEID is NULL do
            // not match ='' and are kept.
            strSql.Append("delete from RationContent where RatID>0 And DEID=''");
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
        /// 批量删除数据
        /// </summary>
        public virtual bool Delete(string IDlist)
        {
            // The list holds DEID values, not row IDs. Both this method and DeleteByDEBHRange pass
            // the text to DeleteByDeidList.
            return DeleteByDeidList(IDlist);
        }
        /// <summary>
        /// 删除范围内的数据
        /// </summary>
        /// <param name="DEBHRange"></param>
        /// <returns></returns>
        public bool DeleteByDEBHRange(string DEBHRange)
        {
            return DeleteByDeidList(DEBHRange);
        }
        /// <summary>
        /// 按DEID列表删除数据
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        private bool DeleteByDeidList(string idList)
        {
            // Splits the comma list and strips spaces and surrounding single quotes from each
            // entry. For example, the text 'A01', 'A02' becomes two values bound to @DEID0 and
            // @DEID1 in an IN list. Null or empty input still yields one empty-string value, which
            // deletes the rows whose DEID is ''.
            string[] ids = (idList ?? string.Empty).Split(',').Select(s => s.Trim().Trim('\'')).ToArray();
            string[] names = new string[ids.Length];
            SQLiteParameter[] parameters = new SQLiteParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@DEID" + i;
                parameters[i] = new SQLiteParameter(names[i], DbType.String) { Value = ids[i] };
            }
            string strSql = "delete from RationContent where DEID in (" + string.Join(",", names) + ")";
            // Returns true only when at least one row was deleted.
            return DbHelper.ExecuteNonQuery(strSql, parameters) > 0;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual BaseModel GetModel(int ID)
        {
            // The argument is compared with RatID, and only the first returned row becomes the
            // model. No match gives null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RatID,DEID,Idx,HL,MatBH,ZC from RationContent ");
            strSql.Append(" where RatID=@RatID");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@RatID", DbType.Int32,8)			};
            parameters[0].Value = ID;
            RationContentModel model = new RationContentModel();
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
        /// 特殊制作
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public virtual BaseModel GetModelNew(int ID)
        {
            // Same RatID lookup as GetModel(int), but it also selects SHDJ, SQDJ and the Cl
            // columns, all of which DataRowToModelNew needs to find in the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RatID,DEID,Idx,HL,MatBH,ZC, SHDJ,SQDJ,ClDw,ClGg,ClMc,ClLb from RationContent ");
            strSql.Append(" where RatID=@RatID");
            var parameters = new List<SQLiteParameter> { new SQLiteParameter("@RatID", DbType.Int32, 8) { Value = ID } };
            var ds = DbHelper.ExecuteDataTable(strSql.ToString(), parameters.ToArray());
            return ds.Rows.Count > 0
                ? DataRowToModelNew(ds.Rows[0])
                : null;
        }
        /// <summary>
        /// 根据编码获取model
        /// </summary>
        public virtual BaseModel GetModel(string clbh, string deid)
        {
            // Looks up by material code and DEID together. When several rows match, the first row
            // the query returns is used.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RatID,DEID,Idx,HL,MatBH,ZC from RationContent ");
            strSql.Append(" where MatBH=@MatBH and deid=@deid ");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@MatBH", DbType.String), new SQLiteParameter("@deid", DbType.String) };
            parameters[0].Value = clbh;
            parameters[1].Value = deid;
            RationContentModel model = new RationContentModel();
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
        /// 得到一个对象实体
        /// </summary>
        public virtual BaseModel DataRowToModel(DataRow row)
        {
            // A null row gives a model with default values. The row must contain ID, RatID, DEID,
            // Idx, HL, MatBH and ZC, because the DataRow indexer throws for a missing column.
            // Numeric columns are parsed only when their text is non-empty; a database NULL
            // arrives as DBNull, whose text is empty, so the model keeps its default. String
            // columns take the text even for NULL, which makes them empty strings.
            RationContentModel model = new RationContentModel();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["RatID"] != null && row["RatID"].ToString() != "")
                {
                    model.RatID = int.Parse(row["RatID"].ToString());
                }
                if (row["DEID"] != null)
                {
                    model.DEID = row["DEID"].ToString();
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["HL"] != null && row["HL"].ToString() != "")
                {
                    model.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["MatBH"] != null)
                {
                    model.MatBH = row["MatBH"].ToString();
                }
                if (row["ZC"] != null)
                {
                    model.ZC = row["ZC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 特殊行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public virtual BaseModel DataRowToModelNew(DataRow row)
        {
            // Same mapping as DataRowToModel, plus SHDJ, SQDJ, ClDw, ClGg, ClMc and ClLb, all of
            // which must exist in the row. Unlike DEID, MatBH and ZC, the Cl text columns are
            // assigned only when non-empty, so a NULL or empty value leaves the model's default in
            // place.
            var model = new RationContentModel();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["RatID"] != null && row["RatID"].ToString() != "")
                {
                    model.RatID = int.Parse(row["RatID"].ToString());
                }
                if (row["DEID"] != null)
                {
                    model.DEID = row["DEID"].ToString();
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["HL"] != null && row["HL"].ToString() != "")
                {
                    model.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["MatBH"] != null)
                {
                    model.MatBH = row["MatBH"].ToString();
                }
                if (row["ZC"] != null)
                {
                    model.ZC = row["ZC"].ToString();
                }
                if (row["SHDJ"] != null && row["SHDJ"].ToString() != "")
                {
                    model.SHDJ = decimal.Parse(row["SHDJ"].ToString());
                }
                if (row["SQDJ"] != null && row["SQDJ"].ToString() != "")
                {
                    model.SQDJ = decimal.Parse(row["SQDJ"].ToString());
                }
                if (row["ClDw"] != null && row["ClDw"].ToString() != "")
                {
                    model.ClDw = row["ClDw"].ToString();
                }
                if (row["ClGg"] != null && row["ClGg"].ToString() != "")
                {
                    model.ClGg = row["ClGg"].ToString();
                }
                if (row["ClMc"] != null && row["ClMc"].ToString() != "")
                {
                    model.ClMc = row["ClMc"].ToString();
                }
                if (row["ClLb"] != null && row["ClLb"].ToString() != "")
                {
                    model.ClLb = row["ClLb"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 资材表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public virtual BaseModel DataZcRowToModel(DataRow row)
        {
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public virtual DataSet GetList(string strWhere)
        {
            // Builds one batch: an ATTACH of the material database under the schema name
            // InfoPrice, followed by a select that left-joins RationContent to
            // InfoPrice.PriceContent on MatBH, so rows without a matching price still appear. Any
            // failure, including the exception thrown below, ends in the catch and returns null.
            try
            {
                var strSql = new StringBuilder();
                // The attached file is the MaterialDB of the first record DBInfoBll returns for
                // the current database. With no record the name is empty, and the combined path is
                // just the application base directory.
                var dbInfo = new DBInfoBll(_path, _pwd).GetModelList("").FirstOrDefault();
                string strPath;//挂的材料表部分
                if (dbInfo == null)
                {
                    strPath = string.Empty;
                }
                else
                {
                    strPath = dbInfo.MaterialDB;
                }
                // Path.Combine returns MaterialDB unchanged when it is already an absolute path;
                // otherwise it resolves it under the application base directory.
                strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strPath);

                // The KEY clause depends on how SqLiteDbHelper.IsSqliteOrgFile judges the two
                // files. When it accepts both, the attach has no key. When it accepts the main
                // file only, or neither file, the attach passes _pwd as KEY. When it accepts the
                // attached file but not the main one, an exception is thrown.
                if (SqLiteDbHelper.IsSqliteOrgFile(_path))
                {
                    if (SqLiteDbHelper.IsSqliteOrgFile(strPath))
                    {
                        // Single quotes in the path and key are doubled because both are written
                        // inside SQL string literals.
                        strSql.Append("Attach '" + strPath.Replace("'", "''") + "' As InfoPrice ");
                    }
                    else
                    {
                        strSql.Append("Attach '" + strPath.Replace("'", "''") + "' As InfoPrice " + " KEY '" + (_pwd ?? "").Replace("'", "''") + "'");
                    }
                }
                else if (SqLiteDbHelper.IsSqliteOrgFile(strPath))
                {
                    throw new Exception("打开的资源库不是有效的数据库文件");
                }
                else
                {
                    strSql.Append("Attach '" + strPath.Replace("'", "''") + "' As InfoPrice " + " KEY '" + (_pwd ?? "").Replace("'", "''") + "'");
                }
                strSql.Append("; select RationContent.ID,RatID,RationContent.DEID,RationContent.Idx,HL,RationContent.MatBH,ZC,SHDJ,SQDJ,ClDw,ClMc,ClLb");
                strSql.Append(" from RationContent Left Join  InfoPrice.PriceContent on RationContent.MatBH = InfoPrice.PriceContent.MatBH ");

                // strWhere is appended as raw SQL and must not be null, since Trim is called on
                // it. Blank text means no filter.
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                // The attach and the select run as one batch, and "prices" is the name passed with
                // it to DbHelper.ExecuteDataSet.
                return DbHelper.ExecuteDataSet(strSql.ToString(), "prices");
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 返回明细表中所有与deid有关的字段
        /// </summary>
        /// <param name="deid"></param>
        /// <returns></returns>
        public virtual IDataReader GetContentDetail(string deid)
        {
            // The DEID is written into the query as a literal with single quotes doubled. A null
            // deid formats as an empty string, which gives Where DEID = ''. Exceptions return null
            // instead of a reader.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from RationContent");
                strSql.Append(string.Format(" Where DEID = '{0}'", deid == null ? null : deid.Replace("'", "''")));
                return DbHelper.ExecuteReader(strSql.ToString());
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 最完整的预算费用查询方法 返回定额清单与计价行库的信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual IDataReader GetFullRationContent(string strWhere)
        {
            try
            {
                // Joins CommonRation to its RationContent rows by DEID and left-joins
                // InfoPrice.PriceContent by MatBH, summing the cost columns and looking up DWJJMC
                // from MaterialPriceUnit_Base for each DWJJID. Nothing is attached here, so the
                // connection DbHelper uses must already know the InfoPrice schema; otherwise the
                // query fails and null is returned.
                string strSql = @"Select CommonRation.DEBH,CommonRation.DEID,DEMC,RationContent.ID,RationContent.MatBH,RationContent.HL,RationContent.Idx,JldwMC," +
                    @"PriceContent.DWJJID,sum(MatFY) As MatFY,sum(MatCost) As MatCost,sum(SHDJ) As ShDJ,sum(MatSF) As MatSF,sum(SQDJ) As SQDJ,sum(EquaFY) As EquaFY,sum(ManFY) As ManFY,(Select DWJJMC From MaterialPriceUnit_Base Where MaterialPriceUnit_Base.DWJJID=PriceContent.DWJJID) As DWJJMC" +
                    @" from  CommonRation Inner Join RationContent on CommonRation.DEID = RationContent.DEID" +
                    @" left outer Join InfoPrice.PriceContent ON InfoPrice.PriceContent.MatBH = RationContent.MatBH";

                if (strWhere.Trim() != "")
                {
                    strSql = strSql + " Where " + strWhere;
                }
                return DbHelper.ExecuteReader(strSql);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 仅仅只返回明细行中的数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual IDataReader GetReader(string strWhere)
        {
            // Plain select of every RationContent column with an optional raw WHERE. Unlike
            // GetContentDetail, it has no catch, so query errors reach the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from RationContent ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.ExecuteReader(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListWithoutClb(string strWhere)
        {
            try
            {
                // Reads the same column list as GetList, but from RationContent alone with no
                // attached database, so SHDJ, SQDJ and the Cl values come from RationContent's own
                // columns. Errors return null.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select RationContent.ID,RatID,RationContent.DEID,RationContent.Idx,HL,RationContent.MatBH,ZC,SHDJ,SQDJ,ClDw,ClMc,ClLb ");
                strSql.Append("from RationContent ");
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                return DbHelper.ExecuteDataSet(strSql.ToString(), "prices");
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 更新计算式中的计价行的价格信息
        /// </summary>
        /// <returns></returns>
        public bool UpdatePrice()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// 获取指定字段的最大值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetMaxField(string FieldName, string strWhere)
        {
            // FieldName and strWhere are written into the SQL text as given, so both must be valid
            // SQL fragments from the caller. A NULL or missing result maps to 1, as in
            // GetMaxIdx(string), and a maximum that is not an integer makes int.Parse throw.
            string strSql = @"select max(" + FieldName + ") from RationContent";
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql = strSql + " where " + strWhere;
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
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// 得到最大序号
        /// </summary>
        public int GetMaxIdx()
        {
            // Table-wide maximum Idx across every DEID, unlike GetMaxIdx(string), which filters by
            // one DEID.
            return GetMaxField("Idx", "");
        }
        /// <summary>
        /// 生成通用的insertsql
        /// </summary>
        public virtual string GenergalInsertSql(BaseModel baseModel)
        {
            // Produces a literal INSERT instead of a parameterised one, because Insert(List) sends
            // its statements to DbHelper with no parameters. Each included value is written as a
            // quoted SQL string, and text values have their single quotes doubled.
            RationContentModel model = baseModel as RationContentModel;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RationContent(");
            string tmp = string.Empty;
            string values = string.Empty;
            // A column is listed only when the model holds a non-null value for it, and MatBH and
            // ZC are also left out when empty. Omitted columns receive whatever the table defines
            // for them.
            if (model.ID != null)
            {
                tmp += "ID,";
                values += "'" + model.ID + "',";
            }
            if (model.RatID != null)
            {
                tmp += "RatID,";
                values += "'" + model.RatID + "',";
            }
            if (model.DEID != null)
            {
                tmp += "DEID,";
                values += "'" + model.DEID.Replace("'", "''") + "',";
            }
            if (model.Idx != null)
            {
                tmp += "Idx,";
                values += "'" + model.Idx + "',";
            }
            if (model.HL != null)
            {
                tmp += "HL,";
                values += "'" + model.HL + "',";
            }
            if (!string.IsNullOrEmpty(model.MatBH))
            {
                tmp += "MatBH,";
                values += "'" + model.MatBH.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.ZC))
            {
                tmp += "ZC,";
                values += "'" + model.ZC.Replace("'", "''") + "',";
            }
            if (model.SHDJ != null)
            {
                tmp += "SHDJ,";
                values += "'" + model.SHDJ + "',";
            }
            if (model.SQDJ != null)
            {
                tmp += "SQDJ,";
                values += "'" + model.SQDJ + "',";
            }
            if (model.ClDw != null)
            {
                tmp += "ClDw,";
                values += "'" + model.ClDw.Replace("'", "''") + "',";
            }
            if (model.ClGg != null)
            {
                tmp += "ClGg,";
                values += "'" + model.ClGg.Replace("'", "''") + "',";
            }
            if (model.ClMc != null)
            {
                tmp += "ClMc,";
                values += "'" + model.ClMc.Replace("'", "''") + "',";
            }
            if (model.ClLb != null)
            {
                tmp += "ClLb,";
                values += "'" + model.ClLb.Replace("'", "''") + "',";
            }
            else if (model.Idx == null)
            {
                tmp += "Idx,";
                values += "'" + GetMaxIdx() + "',";
            }
            // Removes the trailing comma left by the last appended column and value before each
            // list is closed.
            strSql.Append(tmp.TrimEnd(','));
            strSql.Append(") values (");
            strSql.Append(values.TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }
        #region IRationContent 成员


        public virtual DataSet GetZcList(string strWhere)
        {
            return null;
        }

        public virtual bool DeleteZc(string idlist)
        {
            return false;
        }

        public virtual bool UpdateZc(BaseModel model)
        {
            return false;
        }

        #endregion
    }
}
