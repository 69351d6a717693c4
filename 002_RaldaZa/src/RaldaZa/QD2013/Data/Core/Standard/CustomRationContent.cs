/*
 * Data access for the customration_content_part table of content rows and the customration_zc_part
 * table of detail rows that belong to them, on SQLite through DbHelper. Most writes are built as
 * lists of SQL strings and run together through DbHelper.ExecuteNonQuery. After each change,
 * GetUpdateLxSql recomputes a content row's lx1..lx5 from its detail rows, and GetUpdateRatSql
 * then rolls the lx columns of all content rows up into the ZDJS_LX columns of the owning
 * customration row. Lookups such as GetRationId and GetContentId run at once, while the statements
 * are only being queued, so they still read the rows as they were before the batch.
 */
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// Content-row repository that overrides the RationContent base, with extra handling for the
    /// detail rows of each content row.
    /// </summary>
    public class CustomRationContent : RationContent
    {
        public CustomRationContent()
        {
        }

        /// <summary>
        /// Passes the database path and password on to the base class.
        /// </summary>
        public CustomRationContent(string path, string pwd) : base(path, pwd)
        {
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        public override int Insert(BaseModel baseModel)
        {
            // Parameterized insert of six content columns, followed by last_insert_rowid() in the
            // same command so that ExecuteScalar returns the new row id, or 0 when nothing comes
            // back.
            Model.CustomRationContent model = baseModel as Model.CustomRationContent;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [customration_content_part](");
            strSql.Append("ID,RatId,MatBH,Idx,ZC,HL)");
            strSql.Append(" VALUES(");
            strSql.Append("@ID,@RatId,@MatBH,@Idx,@ZC,@HL);select last_insert_rowid()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@RatId", DbType.Int32,8),
					new SQLiteParameter("@MatBH", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@ZC", DbType.String),
					new SQLiteParameter("@HL", DbType.Decimal,4)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.RatID;
            parameters[2].Value = model.MatBH;
            parameters[3].Value = model.Idx;
            parameters[4].Value = model.ZC;
            parameters[5].Value = model.HL;
            object o = DbHelper.ExecuteScalar(strSql.ToString(), parameters);
            if (o == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// 获取insert集合
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ratId"></param>
        /// <returns></returns>
        public List<string> GetInsertList(List<Model.CustomRationContent> list, int ratId)
        {
            // Builds insert statements for a batch without running them. Each content row's
            // statement comes before those of its detail rows.
            List<string> sqlList = new List<string>();
            int idx = 0;
            int id = 0;
            // Detail IDs continue from the value GetMaxZCId returns, across every content row in
            // the list.
            int zcId = GetMaxZCId();
            for (int i = 0; i < list.Count; i++)
            {
                var model = list[i];
                model.RatID = ratId;
                // The first row takes the ID from GetMaxId and the Idx from GetMaxIdx for this
                // ratId. Each later row adds one to both, so three rows starting at ID 10 and Idx
                // 4 get (10,4), (11,5) and (12,6).
                if (i == 0)
                {
                    idx = GetMaxIdx(list[0].RatID.ToString());
                    id = GetMaxId();
                    model.ID = id;
                    model.Idx = idx;
                }
                else
                {
                    model.Idx = ++idx;
                    model.ID = ++id;
                }

                sqlList.Add(GenergalInsertSql(list[i]));
                // Links each detail row to its content row's ID and gives it the next detail ID.
                foreach (var zc in model.CustomRationContentZcList)
                {
                    zc.ParentId = model.ID;
                    zc.ID = zcId;
                    zcId++;
                    sqlList.Add(GenergalInsertZcSql(zc));
                }
            }
            return sqlList;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public override int Insert(List<BaseModel> list)
        {
            // Inserts a batch of content rows with their detail rows, then recomputes the ration
            // totals. An Idx of -1 means the row is appended after the current maximum Idx.
            List<string> strSqlList = new List<string>();
            int idx = 0;
            int id = 0;
            int zcId = GetMaxZCId();
            for (int i = 0; i < list.Count; i++)
            {
                Model.CustomRationContent model = list[i] as Model.CustomRationContent;
                //第一条信息
                if (i == 0)
                {
                    // Only the first row asks the database for an ID. The rest count up from it in
                    // memory.
                    id = GetMaxId();
                    model.ID = id;
                    if (model.Idx == -1)
                    {
                        // The append position comes from the ration of the first row only.
                        idx = GetMaxIdx(((Model.CustomRationContent)list[0]).RatID.ToString());
                        model.Idx = idx;
                    }
                    else
                    {
                        // An explicit Idx on the first row makes room for the batch. Existing rows
                        // above that position are shifted up by the number of rows inserted.
                        strSqlList.Add(GetUpdateNextIdxSql(model.Idx, list.Count));
                    }

                }
                else
                {
                    // Later rows with Idx -1 take the next consecutive position after the previous
                    // one. Other rows keep the Idx they were given.
                    if (model.Idx == -1)
                    {
                        model.Idx = ++idx;
                    }
                    model.ID = ++id;
                }

                // Running total of HL × CLDJ over the detail rows. Because it is a nullable
                // decimal, one detail with a null HL or CLDJ makes the total null.
                decimal? zczj = 0;
                foreach (var zc in model.CustomRationContentZcList)
                {
                    zc.ParentId = model.ID;
                    zc.ID = zcId;
                    zcId++;
                    strSqlList.Add(GenergalInsertZcSql(zc));
                    // For example, details (HL 2, CLDJ 3.5) and (HL 1, CLDJ 4) give 7 + 4 = 11.
                    zczj += zc.HL * zc.CLDJ;
                }
                // CLDJ is replaced by the detail total only when the row has detail rows.
                // Otherwise the caller's CLDJ is kept.
                if (model.CustomRationContentZcList.Count > 0)
                {
                    model.CLDJ = zczj;
                }
                // CLHJ = CLDJ × HL, or null if either is missing. With CLDJ 11 and HL 2 it is 22.
                model.CLHJ = model.CLDJ == null || model.HL == null ? null : model.CLDJ * model.HL;
                strSqlList.Add(GenergalInsertSql(list[i]));
            }
            // The totals update goes last, after every insert, so that the sums include the new
            // rows. An empty list adds no statement.
            if(list.Count>0)
            {
                strSqlList.Add(GetUpdateRatSql(((Model.CustomRationContent)list[0]).RatID));
            }
            return DbHelper.ExecuteNonQuery(strSqlList);
        }

        /// <summary>
        /// 更新用量明细sql
        /// </summary>
        /// <param name="ratId"></param>
        /// <returns></returns>
        private string GetUpdateRatSql(int? ratId)
        {
            // Builds an update that sets ZDJS_LX1..ZDJS_LX5 of one customration row to the sums of
            // lx1..lx5 over its content rows. CASE turns the NULL sum of an empty set into 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update customration set ");
            strSql.Append("ZDJS_LX1=(select case when sum(lx1) is null then 0 else sum(lx1) end from customration_content_part where RatId=" + ratId + "),");
            strSql.Append("ZDJS_LX2=(select case when sum(lx2) is null then 0 else sum(lx2) end from customration_content_part where RatId=" + ratId + "),");
            strSql.Append("ZDJS_LX3=(select case when sum(lx3) is null then 0 else sum(lx3) end from customration_content_part where RatId=" + ratId + "),");
            // ZDJS_LX5 is matched through the correlated customration.ID instead of the literal
            // id. With the WHERE below, it refers to the same ration.
            strSql.Append("ZDJS_LX4=(select case when sum(lx4) is null then 0 else sum(lx4) end from customration_content_part where RatId=" + ratId + "),ZDJS_LX5=(select case when sum(lx5) is null then 0 else sum(lx5) end from customration_content_part where RatId=customration.ID)");
            strSql.Append(" where ID=" + ratId);
            return strSql.ToString();
        }

        private string GetUpdateNextIdxSql(int? idx, int count)
        {
            // Shifts the Idx of existing rows to open a gap. With idx 3 and count 2, a row at Idx
            // 4 moves to 6 and one at 5 moves to 7, while the row at Idx 3 stays put.
            return string.Format(@"update customration_content_part set Idx=Idx+{0} where Idx>{1};", count, idx);
        }

        /// <summary>
        /// 获取工料最大id
        /// </summary>
        /// <returns></returns>
        public int GetMaxZCId()
        {
            // The highest existing detail id, or 1 when the table is empty (null or DBNull). It is
            // the maximum itself, not the maximum plus one.
            object obj = DbHelper.ExecuteScalar("select max(Id) from customration_zc_part");
            if (obj == null)
            {
                return 1;
            }
            if (obj is System.DBNull)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 获取插入字符串
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        public override string GenergalInsertSql(BaseModel baseModel)
        {
            // Builds a literal INSERT for one content row. A column is listed only when its value
            // is set, non-null for numbers and non-empty for strings, so omitted columns take the
            // table's defaults. The ID column is not written here.
            Model.CustomRationContent model = baseModel as Model.CustomRationContent;
            StringBuilder strSql = new StringBuilder();
            string n1 = string.Empty;
            string v1 = string.Empty;
            strSql.Append("INSERT INTO [customration_content_part](");
            if (model.RatID != null)
            {
                n1 += "RatID,";
                // Values are inlined as quoted literals. String fields double their single quotes
                // so that the literal stays closed.
                v1 += "'" + model.RatID + "',";
            }
            if (!string.IsNullOrEmpty(model.MatBH))
            {
                n1 += "MatBH,";
                v1 += "'" + model.MatBH.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.ZC))
            {
                n1 += "ZC,";
                v1 += "'" + model.ZC.Replace("'", "''") + "',";
            }
            if (model.HL != null)
            {
                n1 += "HL,";
                v1 += "'" + model.HL + "',";
            }
            // Idx is always written, so the column and value lists are never empty. A null Idx
            // falls back to the parameterless GetMaxIdx.
            if (model.Idx != null)
            {
                n1 += "Idx,";
                v1 += "'" + model.Idx + "',";
            }
            else
            {
                n1 += "Idx,";
                v1 += "'" + GetMaxIdx() + "',";
            }
            if (!string.IsNullOrEmpty(model.CLMC))
            {
                n1 += "CLMC,";
                v1 += "'" + model.CLMC.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.CLGG))
            {
                n1 += "CLGG,";
                v1 += "'" + model.CLGG.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.CLDW))
            {
                n1 += "CLDW,";
                v1 += "'" + model.CLDW.Replace("'", "''") + "',";
            }
            if (model.CLDJ != null)
            {
                n1 += "CLDJ,";
                v1 += "'" + model.CLDJ + "',";
            }
            if (model.CLHJ != null)
            {
                n1 += "CLHJ,";
                v1 += "'" + model.CLHJ + "',";
            }
            if (!string.IsNullOrEmpty(model.CLLB))
            {
                n1 += "CLLB,";
                v1 += "'" + model.CLLB.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.PP))
            {
                n1 += "PP,";
                v1 += "'" + model.PP.Replace("'", "''") + "',";
            }
            // Every fragment ends with a comma, and TrimEnd removes the last one before the lists
            // are closed.
            strSql.Append(n1.TrimEnd(','));
            strSql.Append(")");
            strSql.Append(" VALUES(");
            strSql.Append(v1.TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// 获取工料插入字符串
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        private string GenergalInsertZcSql(BaseModel baseModel)
        {
            // Builds a literal INSERT for one detail row in the same way as GenergalInsertSql.
            // ParentId is written only when it is positive, and the ID column is not written.
            CustomRationContentZc model = baseModel as CustomRationContentZc;
            StringBuilder strSql = new StringBuilder();
            string n1 = string.Empty;
            string v1 = string.Empty;
            strSql.Append("INSERT INTO [customration_zc_part](");
            if (model.ParentId > 0)
            {
                n1 += "ParentId,";
                v1 += "'" + model.ParentId + "',";
            }
            if (!string.IsNullOrEmpty(model.MatBH))
            {
                n1 += "MatBH,";
                v1 += "'" + model.MatBH.Replace("'", "''") + "',";
            }
            if (model.HL != null)
            {
                n1 += "HL,";
                v1 += "'" + model.HL + "',";
            }
            if (model.Idx != null)
            {
                n1 += "Idx,";
                v1 += "'" + model.Idx + "',";
            }
            else
            {
                n1 += "Idx,";
                // A detail row with a null Idx takes the value of the same parameterless GetMaxIdx
                // used for content rows.
                v1 += "'" + GetMaxIdx() + "',";
            }
            if (!string.IsNullOrEmpty(model.CLMC))
            {
                n1 += "CLMC,";
                v1 += "'" + model.CLMC.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.CLGG))
            {
                n1 += "CLGG,";
                v1 += "'" + model.CLGG.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.CLDW))
            {
                n1 += "CLDW,";
                v1 += "'" + model.CLDW.Replace("'", "''") + "',";
            }
            if (model.CLDJ != null)
            {
                n1 += "CLDJ,";
                v1 += "'" + model.CLDJ + "',";
            }
            if (model.CLHJ != null)
            {
                n1 += "CLHJ,";
                v1 += "'" + model.CLHJ + "',";
            }
            if (!string.IsNullOrEmpty(model.CLLB))
            {
                n1 += "CLLB,";
                v1 += "'" + model.CLLB.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.PP))
            {
                n1 += "PP,";
                v1 += "'" + model.PP.Replace("'", "''") + "',";
            }
            strSql.Append(n1.TrimEnd(','));
            strSql.Append(")");
            strSql.Append(" VALUES(");
            strSql.Append(v1.TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// 根据条件获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataSet GetList(string strWhere)
        {
            // strWhere is appended after WHERE as it is given. A blank string returns every
            // content row, and a null string throws in Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" from customration_content_part");
            if(!strWhere.Trim().Equals(""))
            {
                //条件
                strSql.Append(" WHERE " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "_table");

        }

        /// <summary>
        /// 根据ratid获取删除语句
        /// </summary>
        /// <param name="ratIdList"></param>
        /// <returns></returns>
        public List<string> GetDeleteSqlByRatId(string ratIdList)
        {
            // Returns two delete statements without running them. ratIdList is a comma-separated
            // id list placed directly inside IN (...).
            return new List<string>()
            {
               string.Format("delete from [customration_content_part] where RatId in ({0});",ratIdList),
               string.Format("delete from [customration_zc_part] where ParentId in (select ID from customration_content_part where RatId in ({0}));",ratIdList)
           };
        }

        /// <summary>
        /// 构造对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override BaseModel DataRowToModel(DataRow row)
        {
            // A null row yields an empty model. Each column is copied only when present and
            // usable. A missing column makes the DataRow indexer throw.
            Model.CustomRationContent model = new Model.CustomRationContent();
            decimal d;
            if (row != null)
            {
                // The DataRow indexer returns DBNull rather than null, so the null checks pass.
                // The empty-string checks are what skip DBNull, because DBNull converts to "".
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());
                }
                if (row["RatID"] != null && row["RatID"].ToString() != "")
                {
                    model.RatID = int.Parse(row["RatID"].ToString());
                }
                if (row["ZC"] != null && row["ZC"].ToString() != "")
                {
                    model.ZC = row["ZC"].ToString();
                }
                // MatBH has no empty check, so a DBNull value becomes "" instead of staying null.
                if (row["MatBH"] != null)
                {
                    model.MatBH = row["MatBH"].ToString();
                }
                // TryParse leaves the decimal fields null when the stored text is empty or not a
                // number.
                if (row["HL"] != null && decimal.TryParse(row["HL"].ToString(), out d))
                {
                    model.HL = d;
                }
                if (row["CLDJ"] != null && decimal.TryParse(row["CLDJ"].ToString(), out d))
                {
                    model.CLDJ = d;
                }
                if (row["CLHJ"] != null && decimal.TryParse(row["CLHJ"].ToString(), out d))
                {
                    model.CLHJ = d;
                }
                if (row["CLMC"] != null && row["CLMC"].ToString() != "")
                {
                    model.CLMC = row["CLMC"].ToString();
                }
                if (row["CLGG"] != null && row["CLGG"].ToString() != "")
                {
                    model.CLGG = row["CLGG"].ToString();
                }
                if (row["CLDW"] != null && row["CLDW"].ToString() != "")
                {
                    model.CLDW = row["CLDW"].ToString();
                }
                if (row["CLLB"] != null && row["CLLB"].ToString() != "")
                {
                    model.CLLB = row["CLLB"].ToString();
                }

                if (row["PP"] != null && row["PP"].ToString() != "")
                {
                    model.PP = row["PP"].ToString();
                }

            }
            return model;
        }

        /// <summary>
        /// 根据条件获取工料列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataSet GetZcList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" from customration_zc_part");
            if (!strWhere.Trim().Equals(""))
            {
                //条件
                strSql.Append(" WHERE " + strWhere);
            }
            return DbHelper.ExecuteDataSet(strSql.ToString(), "_table");

        }

        /// <summary>
        /// 把详细内容转换成对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override BaseModel DataZcRowToModel(DataRow row)
        {
            // Maps a detail row into a CustomRationContentZc. Unlike DataRowToModel, it uses
            // decimal.Parse, so a non-numeric HL, CLDJ or CLHJ throws instead of being skipped.
            CustomRationContentZc model = new CustomRationContentZc();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ParentId"] != null)
                {
                    // A DBNull ParentId turns into "", which Convert.ToInt32 rejects with a
                    // FormatException.
                    model.ParentId = Convert.ToInt32(row["ParentId"].ToString());
                }
                if (row["MatBH"] != null)
                {
                    model.MatBH = row["MatBH"].ToString();
                }
                if (row["HL"] != null && row["HL"].ToString() != "")
                {
                    model.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["CLDJ"] != null && row["CLDJ"].ToString() != "")
                {
                    model.CLDJ = decimal.Parse(row["CLDJ"].ToString());
                }
                if (row["CLHJ"] != null && row["CLHJ"].ToString() != "")
                {
                    model.CLHJ = decimal.Parse(row["CLHJ"].ToString());
                }
                if (row["CLMC"] != null && row["CLMC"].ToString() != "")
                {
                    model.CLMC = row["CLMC"].ToString();
                }
                if (row["CLGG"] != null && row["CLGG"].ToString() != "")
                {
                    model.CLGG = row["CLGG"].ToString();
                }
                if (row["CLDW"] != null && row["CLDW"].ToString() != "")
                {
                    model.CLDW = row["CLDW"].ToString();
                }
                if (row["CLLB"] != null && row["CLLB"].ToString() != "")
                {
                    model.CLLB = row["CLLB"].ToString();
                }
                // PP is copied even when empty, so DBNull becomes "".
                if (row["PP"] != null)
                {
                    model.PP = row["PP"].ToString();
                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = Convert.ToInt32(row["Idx"].ToString());
                }
            }
            return model;
        }

        public int GetRationId(string IDlist)
        {
            // Looks up the ration id of the given content ids. Only the scalar result is used, so
            // with several ids a single RatId is returned. Returns -1 when there is no match or
            // the value is NULL.
            object obj = DbHelper.ExecuteScalar("select RatId from customration_content_part where ID in (" + IDlist + ")");
            if (obj == null)
            {
                return -1;
            }
            if (obj is System.DBNull)
            {
                return -1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 获取关联表Id
        /// </summary>
        /// <param name="IDlist"></param>
        /// <returns></returns>
        public List<int> GetContentId(string IDlist)
        {
            // Returns the distinct ParentIds of the given detail rows in first-seen order. Returns
            // null when the table is null or when any step throws.
            try
            {
                List<int> idList = new List<int>();
                string sql = "select ParentId from customration_zc_part where ID in (" + IDlist + ");";
                var dt = DbHelper.ExecuteDataTable(sql);
                if (dt == null)
                {
                    return null;
                }
                foreach (DataRow row in dt.Rows)
                {
                    if (row["ParentId"] != null)
                    {
                        int contentId = Convert.ToInt32(row["ParentId"].ToString());
                        if (!idList.Contains(contentId))
                        {
                            idList.Add(contentId);
                        }
                    }
                }
                return idList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根据id删除数据
        /// </summary>
        /// <param name="IDlist"></param>
        /// <returns></returns>
        public override bool Delete(string IDlist)
        {
            // A null or empty id list does nothing and returns false.
            if (string.IsNullOrEmpty(IDlist))
                return false;

            List<string> strSqlList = new List<string>();
            // Deletes the content rows and then the detail rows whose ParentId is one of those
            // ids.
            strSqlList.Add("delete from customration_content_part where ID in (" + IDlist + ");");
            strSqlList.Add("delete from [customration_zc_part] where ParentId in (" + IDlist + ");");
            //删完
            int ratId = GetRationId(IDlist);
            if (ratId != -1)
            {
                strSqlList.Add(GetUpdateRatSql(ratId));
            }
            // True only when DbHelper reports more than zero affected rows for the batch.
            if (DbHelper.ExecuteNonQuery(strSqlList) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据id删除详细
        /// </summary>
        /// <param name="idlist"></param>
        /// <returns></returns>
        public override bool DeleteZc(string idlist)
        {
            if (string.IsNullOrEmpty(idlist))
            {
                return false;
            }
            var strSqlList = new List<string>();
            // Deletes the given detail rows. The parent content ids are read before the batch
            // runs, while those detail rows still exist.
            strSqlList.Add("delete from customration_zc_part where ID in (" + idlist + ");");
            var conIdList = GetContentId(idlist);
            if (conIdList != null && conIdList.Count > 0)
            {
                // Each parent's lx1..lx5 is recomputed before the ration totals, so the ration
                // sums read the new lx values.
                strSqlList.AddRange(conIdList.Select(x => GetUpdateLxSql(x)));

                //删完
                int rationId = GetRationId(conIdList[0].ToString());
                if (rationId != -1)
                {
                    strSqlList.Add(GetUpdateRatSql(rationId));
                }
            }

            if (DbHelper.ExecuteNonQuery(strSqlList) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        public override bool Update(BaseModel baseModel)
        {
            // Parameterized update that overwrites every column of one content row, including with
            // nulls, and then recomputes its ration's totals.
            Model.CustomRationContent model = baseModel as Model.CustomRationContent;
            List<string> strSqlList = new List<string>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update customration_content_part set ");
            strSql.Append("RatId=@RatId,");
            strSql.Append("MatBH=@MatBH,");
            strSql.Append("Idx=@Idx,");
            strSql.Append("ZC=@ZC,");
            strSql.Append("HL=@HL,");
            strSql.Append("CLMC=@CLMC,");
            strSql.Append("CLGG=@CLGG,");
            strSql.Append("CLDW=@CLDW,");
            strSql.Append("CLDJ=@CLDJ,");
            strSql.Append("CLLB=@CLLB,");
            strSql.Append("CLHJ=@CLHJ,");
            strSql.Append("PP=@PP");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@RatId", DbType.Int32,8),
					new SQLiteParameter("@MatBH", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@ZC", DbType.String),
					new SQLiteParameter("@HL", DbType.Decimal,4),
					new SQLiteParameter("@CLMC", DbType.String),
					new SQLiteParameter("@CLGG", DbType.String),
					new SQLiteParameter("@CLDW", DbType.String),
					new SQLiteParameter("@CLDJ", DbType.Decimal,4),
					new SQLiteParameter("@CLLB", DbType.String),
					new SQLiteParameter("@CLHJ", DbType.Decimal,4),
					new SQLiteParameter("@PP", DbType.String),
					new SQLiteParameter("@ID", DbType.Int32,8)};
            parameters[0].Value = model.RatID;
            parameters[1].Value = model.MatBH;
            parameters[2].Value = model.Idx;
            parameters[3].Value = model.ZC;
            parameters[4].Value = model.HL;
            parameters[5].Value = model.CLMC;
            parameters[6].Value = model.CLGG;
            parameters[7].Value = model.CLDW;
            parameters[8].Value = model.CLDJ;
            parameters[9].Value = model.CLLB;
            parameters[10].Value = model.CLHJ;
            parameters[11].Value = model.PP;
            parameters[12].Value = model.ID;
            strSqlList.Add(strSql.ToString());
            strSqlList.Add(GetUpdateRatSql(model.RatID));
            // Each statement in the batch is paired with one parameter array. The totals statement
            // is literal SQL, so it gets null.
            if (DbHelper.ExecuteNonQuery(strSqlList, new List<IDataParameter[]>() { parameters, null }) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parameterized update of one detail row, followed by recomputing its parent's lx columns
        /// and then the ration totals, in that order.
        /// </summary>
        public override bool UpdateZc(BaseModel baseModel)
        {
            var strSqlList = new List<string>();
            var model = baseModel as CustomRationContentZc;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [customration_zc_part] set ");
            strSql.Append("ParentId=@ParentId,");
            strSql.Append("MatBH=@MatBH,");
            strSql.Append("CLMC=@CLMC,");
            strSql.Append("Idx=@Idx,");
            strSql.Append("HL=@HL,");
            strSql.Append("CLGG=@CLGG,");
            strSql.Append("CLDW=@CLDW,");
            strSql.Append("CLDJ=@CLDJ,");
            strSql.Append("CLLB=@CLLB,");
            strSql.Append("CLHJ=@CLHJ,");
            strSql.Append("PP=@PP");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ParentId", DbType.Int32,8),
					new SQLiteParameter("@MatBH", DbType.String),
					new SQLiteParameter("@CLMC", DbType.String),
					new SQLiteParameter("@Idx", DbType.Int32,8),
					new SQLiteParameter("@HL", DbType.Decimal,4),
					new SQLiteParameter("@CLGG", DbType.String),
					new SQLiteParameter("@CLDW", DbType.String),
					new SQLiteParameter("@CLDJ", DbType.Decimal,4),
					new SQLiteParameter("@CLLB", DbType.String),
					new SQLiteParameter("@CLHJ", DbType.Decimal,4),
					new SQLiteParameter("@PP", DbType.String),
                    new SQLiteParameter("@ID", DbType.Int32,8)};

            parameters[0].Value = model.ParentId;
            parameters[1].Value = model.MatBH;
            parameters[2].Value = model.CLMC;
            parameters[3].Value = model.Idx;
            parameters[4].Value = model.HL;
            parameters[5].Value = model.CLGG;
            parameters[6].Value = model.CLDW;
            parameters[7].Value = model.CLDJ;
            parameters[8].Value = model.CLLB;
            parameters[9].Value = model.CLHJ;
            parameters[10].Value = model.PP;
            parameters[11].Value = model.ID;
            strSqlList.Add(strSql.ToString());
            strSqlList.Add(GetUpdateLxSql(model.ParentId));
            // ParentId is a content-row id, which is what GetRationId looks up.
            int ratId = GetRationId(model.ParentId.ToString());
            if (ratId != -1)
            {
                strSqlList.Add(GetUpdateRatSql(ratId));
            }
            // Three statements are paired with three entries. If no ration was found, only two
            // statements are queued, and the third null entry is left unmatched.
            if (DbHelper.ExecuteNonQuery(strSqlList, new List<IDataParameter[]>() { parameters, null, null }) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取update语句
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        private string GetUpdateLxSql(int? parentId)
        {
            // Sets lx1..lx5 of one content row to the sum of HL over its detail rows whose ZC ends
            // in the digits 1 to 5. SUBSTR(ZC,-1,1) takes the last character. For example, details
            // "A1" HL 2, "B1" HL 3 and "C3" HL 4 give lx1 5 and lx3 4.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update customration_content_part set ");
            strSql.Append("lx1=(select sum(HL) from customration_zc_part where SUBSTR(ZC,-1,1)='1' and ParentId=" + parentId + "),lx2=(select sum(HL) from customration_zc_part where SUBSTR(ZC,-1,1)='2' and ParentId=" + parentId + "),");
            // lx4 and lx5 use the correlated customration_content_part.ID, which the WHERE clause
            // limits to the same row. With no matching detail, sum gives NULL rather than 0.
            strSql.Append("lx3=(select sum(HL) from customration_zc_part where SUBSTR(ZC,-1,1)='3' and ParentId=" + parentId + "),lx4=(select sum(HL) from customration_zc_part where SUBSTR(ZC,-1,1)='4' and ParentId=customration_content_part.ID),lx5=(select sum(HL) from customration_zc_part where SUBSTR(ZC,-1,1)='5' and ParentId=customration_content_part.ID) where ID=" + parentId + ";");
            return strSql.ToString();
        }
    }
}
