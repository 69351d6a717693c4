/*
 * Stores custom ration records in a SQLite table named CustomRation and keeps their content rows
 * in step through a CustomRationContent helper opened on the same database. Single records are
 * inserted, updated and read through parameterized statements. Batch Insert and Replace assign
 * consecutive IDs and Idx values in memory and build literal INSERT text for each record with
 * GenergalInsertSql. They then append the content inserts that CRCBLL generates for each new ID
 * and hand the whole command list to DbHelper in one call. Deletes pass their comma-separated IDs
 * through NormalizeIdList first and queue content deletes ahead of the ration deletes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System.Data;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;
namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// Table access for CustomRation rows; here CRCBLL is only opened and asked for content-table
    /// SQL, and every statement runs through DbHelper.
    /// </summary>
    public class CustomRation : Ration
    {
        //行情内容BLL
        CustomRationContent CRCBLL = new CustomRationContent();

        /// <summary>
        /// CRCBLL is not opened here; only the two-argument constructor calls its OpenDb.
        /// </summary>
        public CustomRation()
        {
        }

        public CustomRation(string path, string pwd) : base(path, pwd)
        {
            // Opens the content helper on the same file and password as the base, so both sides of
            // a ration work on one database.
            CRCBLL.OpenDb(path, pwd);
        }
        /// <summary>
        /// 增加信价行情
        /// </summary>
        public override int Insert(BaseModel baseModel)
        {
           // A direct cast, so passing any other BaseModel type throws InvalidCastException
           // instead of yielding null.
           Model.CustomRation model = (Model.CustomRation)baseModel;
           StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into CustomRation(");
            strSql.Append("BH,RCID,Idx,MC,DW,JXF,CLF,ZHJ,DJ,RGF,Workid,PYM,Descr,jbdw,GZNR,BZ,dwxs,LB");
            strSql.Append(") values (");
            strSql.Append("@BH,@RCID,@Idx,@MC,@DW,@JXF,@CLF,@ZHJ,@DJ,@RGF,@Workid,@PYM,@Descr,@jbdw,@GZNR,@BZ,@dwxs,@LB");
            strSql.Append(") ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@RCID", DbType.Int32,8),
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@MC",DbType.String),
					new SQLiteParameter("@DW",DbType.String),
            		new SQLiteParameter("@JXF", DbType.Decimal,4),
            		new SQLiteParameter("@CLF", DbType.Decimal,4),
                    new SQLiteParameter("@ZHJ", DbType.Decimal,4),
                    new SQLiteParameter("@DJ", DbType.Decimal,4),
                    new SQLiteParameter("@RGF", DbType.Decimal,4),
                    new SQLiteParameter("@Idx", DbType.Int32,8),
                    new SQLiteParameter("@Workid", DbType.Int32,8),
                    new SQLiteParameter("@PYM", DbType.String),
                    new SQLiteParameter("@Descr", DbType.String),
                    new SQLiteParameter("@jbdw", DbType.String),
                    new SQLiteParameter("@GZNR", DbType.String),
                    new SQLiteParameter("@BZ", DbType.String),
                    new SQLiteParameter("@dwxs", DbType.Int32,8),
                    new SQLiteParameter("@LB", DbType.String),
					};
            // Each index here must match the position of the same-named parameter in the array
            // above; adding or reordering a parameter means shifting these assignments too.
            parameters[0].Value = model.ID;//根据参数设定
            parameters[1].Value = model.RCID;//根据参数设定
            parameters[2].Value = model.BH;//根据参数设定
            parameters[3].Value = model.MC;//根据参数设定
            parameters[4].Value = model.DW;//根据参数设定
            parameters[5].Value = model.JXF;//根据参数设定
            parameters[6].Value = model.CLF;//根据参数设定
            parameters[7].Value = model.ZHJ;//根据参数设定
            parameters[8].Value = model.DJ;//根据参数设定
            parameters[9].Value = model.RGF;//根据参数设定
            parameters[10].Value = model.Idx;
            parameters[11].Value = model.Workid;
            parameters[12].Value = model.PYM;
            parameters[13].Value = model.Descr;
            parameters[14].Value = model.jbdw;
            parameters[15].Value = model.GZNR;
            parameters[16].Value = model.BZ;
            parameters[17].Value = model.dwxs;
            parameters[18].Value = model.LB;
            // Returns the statement count the helper gives: 1 once the insert ran, 0 after a SQLite
            // error.
            return DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
        }

        private string getSql(int? idx, int count)
        {
          // Copies every CustomRation row whose RCID equals idx into CustomRation_temp1, giving
          // each copy count as its Idx; note the format order, where {0} is count and {1} is idx.
          // With idx 3 and count 4, rows having RCID 3 are copied with Idx 4.
          return string.Format(@" insert into CustomRation_temp1 (ID,Idx,BH,RCID,MC,DW,JXF,CLF,ZHJ,DJ,RGF,Workid,PYM,Descr,jbdw,GZNR,BZ,dwxs) 
                    select ID, {0} as Idx,BH,RCID,MC,DW,JXF,CLF,ZHJ,DJ,RGF,workid,PYM,Descr,jbdw,GZNR,BZ,dwxs
                    from CustomRation where CustomRation.RCID={1}",count,idx);
         
        }

        /// <summary>
        /// Every element must be a Model.CustomRation: the as cast yields null otherwise, and the
        /// first member access then throws NullReferenceException.
        /// </summary>
        public override int Insert(List<BaseModel> list)
        {
            //本行情内容SQl

            string sql;
            List<string> cmdList = new List<string>();
            int i = 0;//行情项目，子集编号
            int CustomRationID = 0; //自定义行情ID
            for (int index = 0; index < list.Count; index++)
            {
                var item = list[index] as Model.CustomRation;
                if (index == 0)//主项目，获取信价行情id
                {
                    // The first item takes the ID from GetMaxId and later items count up from it,
                    // so a three-item list with GetMaxId returning 50 gets IDs 50, 51 and 52.
                    CustomRationID = GetMaxId();
                    item.ID = CustomRationID;
                    if (item.Idx == -1)
                    {
                        // Only the first item's RCID is used, so automatic Idx numbering for the
                        // whole batch starts from GetMaxIdx for that RCID; if it returns 7, later
                        // items with Idx -1 get 8, 9 and so on.
                        i = GetMaxIdx((list[0] as Model.CustomRation).RCID.ToString());
                        item.Idx = i;
                    }
                    else//导入情况下，需要修改Idx,避免从0开始
                    {
                        // Passes the item's Idx as the RCID filter and list.Count as the new Idx;
                        // this copy is queued before any insert of the batch, so it sees only rows
                        // that existed before the call. On this branch i stays 0, so later items
                        // with Idx -1 are numbered 1, 2 and onward.
                        cmdList.Add(getSql(item.Idx, list.Count));
                    }
                }
                else
                {if(item.Idx==-1)
                {
                     item.Idx  = ++i;
                }
                    // IDs are consecutive in list order whatever each item's own Idx is.
                    item.ID = ++CustomRationID;
                }
                // Built only after ID and Idx are set, since both end up in the literal SQL.
                sql = GenergalInsertSql(list[index]);//添加主行情到插入列表
                cmdList.Add(sql);
                // Content rows are keyed by item.ID, which is why the ID must be assigned before
                // this point; they follow their parent's insert in the command list.
                cmdList.AddRange(CRCBLL.GetInsertList(item.CustomRationContentList, item.ID));//添加子行情到插入列表

            }
            // All parent and content statements go to DbHelper in one list, in the order they were
            // queued.
            return DbHelper.ExecuteNonQuery(cmdList);
        }


        /// <summary>
        /// Builds literal INSERT text instead of using parameters. Text values have single quotes
        /// doubled, other values are quoted in their ToString form, and a column is written only
        /// when its value is non-null or, for strings, non-empty. ID is always included, and so is
        /// Idx, which falls back to GetMaxField("Idx") when null. Example: ID 5, MC "a'b", Idx null
        /// with table maximum Idx 9 and everything else empty gives INSERT INTO CustomRation
        /// (ID,MC,Idx) values ('5','a''b','10').
        /// </summary>
        public override string GenergalInsertSql(BaseModel baseModel)
        {
            var model = baseModel as Model.CustomRation;
            StringBuilder strSql=new StringBuilder();
            string keys = string.Empty, values = string.Empty;
            keys += "ID,";
            values += "'" + model.ID + "',";
            if (!string.IsNullOrEmpty(model.BH))
            {
                keys +="BH,";
                values +="'"+model.BH.Replace("'", "''")+"',";
            }
            if (model.RCID != null)
            {
                keys +="RCID,";
                values +=  "'" + model.RCID + "',";
            }
            if(!string.IsNullOrEmpty(model.MC))
            {
                keys += "MC,";
                values +="'" + model.MC.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.DW))
            {
                keys += "DW,";
                values +="'" + model.DW.Replace("'", "''") + "',";
            }
            if (model.JXF != null)   
            {
                keys += "JXF,";
                values += "'" + model.JXF + "',";
            }
            if (model.CLF != null)      
            {
                keys+="CLF,";
                values += "'" + model.CLF + "',";
            }
            if (model.ZHJ != null)    
            {
                keys+="ZHJ,";
                values += "'" + model.ZHJ + "',";
            }
            if (model.DJ != null)    
            {
                keys+="DJ,";
                values += "'" + model.DJ + "',";
            }
            if (model.RGF != null)    
            {
                keys+="RGF,";
                values += "'" + model.RGF + "',";
            }
            if (model.Idx != null)    
            {
                keys+="Idx,";
                values += "'" + model.Idx + "',";
            }
            else
            {
                keys += "Idx,";
                // Reads the table when the SQL is built, so records queued earlier in the same
                // batch but not yet executed are not counted.
                values += "'" + GetMaxField("Idx") + "',";
            }
            if (model.Workid != null)    
            {
                keys+="Workid,";
                values += "'" + model.Workid + "',";
            }
            if (!string.IsNullOrEmpty(model.PYM))
            {
                keys += "PYM,";
                // The stored PYM is recomputed from MC with PinYinHelper.FirstLetterGo; model.PYM
                // only decides whether the column is written, and its own text is not used.
                values += "'" + PinYinHelper.FirstLetterGo(model.MC) + "',";
            }
            //新加入
            if (!string.IsNullOrEmpty(model.Descr))
            {
                keys += "Descr,";
                values += "'" + model.Descr.Replace("'", "''") + "',";
            }

            if (!string.IsNullOrEmpty(model.jbdw))
            {
                keys += "jbdw,";
                values += "'" + model.jbdw.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.GZNR))
            {
                keys += "GZNR,";
                values += "'" + model.GZNR.Replace("'", "''") + "',";
            }
            if (!string.IsNullOrEmpty(model.BZ))
            {
                keys += "BZ,";
                values += "'" + model.BZ.Replace("'", "''") + "',";
            }
            if (model.dwxs != null)
            {
                keys += "dwxs,";
                values += "'" + model.dwxs + "',";
            }
            if (!string.IsNullOrEmpty(model.LB))
            {
                keys += "LB,";
                values += "'" + model.LB.Replace("'", "''") + "',";
            }

            strSql.Append("INSERT INTO CustomRation (");
            // TrimEnd removes the trailing comma each piece adds; keys and values stay aligned
            // because every branch appends to both.
            strSql.Append(keys.TrimEnd(','));
            strSql.Append(") values (");
            strSql.Append(values.TrimEnd(','));
             strSql.Append(")");
             string sql = strSql.ToString();
             return sql;
        }
        /// <summary>
        /// 补充定额表中字段的下一个值（空表为 1），Insert 以此为新定额的 ID
        /// </summary>
        public override int GetMaxField(string FieldName)
        {
            // FieldName is spliced into the SQL, so it must be a plain column name of
            // CustomRation. Max over an empty table or an all-NULL column is NULL, which arrives
            // as DBNull and becomes 1; with a maximum of 9 the result is 10.
            object max = DbHelper.ExecuteScalar("select Max(" + FieldName + ")+1 from CustomRation");
            return max == null || max is DBNull ? 1 : int.Parse(max.ToString());
        }

        /// <summary>
        /// 更新信价行情
        /// </summary>
        public override bool Update(BaseModel baseModel)
        {
            // Sets every listed column from the model, with none of the skipping of empty fields
            // that GenergalInsertSql does.
            var model = baseModel as Model.CustomRation;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CustomRation set ");
            strSql.Append("BH=@BH,");
            strSql.Append("RCID=@RCID,");
            strSql.Append("MC=@MC,");
            strSql.Append("DW=@DW,");
            strSql.Append("JXF=@JXF,");
            strSql.Append("CLF=@CLF,");
            strSql.Append("ZHJ=@ZHJ,");
            strSql.Append("DJ=@DJ,");
            strSql.Append("RGF=@RGF,");
            strSql.Append("Idx=@Idx,");
            strSql.Append("Workid=@Workid,");
            strSql.Append("PYM=@PYM,");
            strSql.Append("Descr=@Descr,");
            strSql.Append("jbdw=@jbdw,");
            strSql.Append("GZNR=@GZNR,");
            strSql.Append("BZ=@BZ,");
            strSql.Append("LB=@LB,");
            strSql.Append("dwxs=@dwxs");

            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters ={

					new SQLiteParameter("@ID", DbType.Int32,8),
					new SQLiteParameter("@BH", DbType.String),
					new SQLiteParameter("@MC",DbType.String),
					new SQLiteParameter("@DW",DbType.String),
            		new SQLiteParameter("@JXF", DbType.Decimal,4),
            		new SQLiteParameter("@CLF", DbType.Decimal,4),
                    new SQLiteParameter("@ZHJ", DbType.Decimal,4),
                    new SQLiteParameter("@DJ", DbType.Decimal,4),
                    new SQLiteParameter("@RGF", DbType.Decimal,4),
                    new SQLiteParameter("@Idx", DbType.Int32,8),
                    new SQLiteParameter("@Workid", DbType.Int32,8),
                    new SQLiteParameter("@PYM", DbType.String),
                     new SQLiteParameter("@Descr", DbType.String),
                    new SQLiteParameter("@jbdw", DbType.String),
                    new SQLiteParameter("@GZNR", DbType.String),
                    new SQLiteParameter("@BZ", DbType.String),
                    new SQLiteParameter("@dwxs", DbType.Int32,8),
                    new SQLiteParameter("@RCID", DbType.Int32,8),
                    new SQLiteParameter("@LB", DbType.String),
					};

            // Index positions here follow the array above, not the SET order: RCID sits at index
            // 17 and LB at 18.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.BH;
            parameters[2].Value = model.MC;
            parameters[3].Value = model.DW;
            parameters[4].Value = model.JXF;
            parameters[5].Value = model.CLF;
            parameters[6].Value = model.ZHJ;
            parameters[7].Value = model.DJ;
            parameters[8].Value = model.RGF;
            parameters[9].Value = model.Idx;
            parameters[10].Value = model.Workid;
            parameters[11].Value = model.PYM;
            parameters[12].Value = model.Descr;
            parameters[13].Value = model.jbdw;
            parameters[14].Value = model.GZNR;
            parameters[15].Value = model.BZ;
            parameters[16].Value = model.dwxs;
            parameters[17].Value = model.RCID;
            parameters[18].Value = model.LB;
            int rows = DbHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            // An ID with no matching row changes 0 rows and gives false.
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
        /// 得到一个对象实体
        /// </summary>
        public override BaseModel GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ID,BH,RCID,MC,DW,JXF,CLF,ZHJ,DJ,RGF, Idx,Workid,PYM,Descr,jbdw,GZNR,BZ,dwxs,LB from CustomRation ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,8)			};
            parameters[0].Value = ID;

            Model.CustomRation model = new Model.CustomRation();
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            // An unknown ID yields null rather than an empty model, so callers must check for
            // null.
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
        public override BaseModel DataRowToModel(DataRow row)
        {
            // Every column read below must exist in the row's table, since DataRow's string
            // indexer throws ArgumentException for a missing column; rows from GetList lack Idx,
            // PYM, Descr and LB, so they cannot be passed here.
            Model.CustomRation model = new Model.CustomRation();

            // A null row returns a model holding only defaults instead of throwing.
            if (row != null)
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so numeric fields
                // skip parsing and keep the model's default; the text fields below instead receive
                // an empty string.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());

                }
                if (row["BH"] != null)
                {
                    model.BH = (row["BH"].ToString());

                }
                if (row["RCID"] != null && row["RCID"].ToString() != "")
                {
                    model.RCID = int.Parse(row["RCID"].ToString());

                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();

                }
                if (row["DW"] != null)
                {
                    model.DW = row["DW"].ToString();

                }
                if (row["CLF"] != null && row["CLF"].ToString() != "")
                {
                    model.CLF = decimal.Parse(row["CLF"].ToString());

                }
                if (row["ZHJ"] != null && row["ZHJ"].ToString() != "")
                {
                    model.ZHJ = decimal.Parse(row["ZHJ"].ToString());

                }
                if (row["DJ"] != null && row["DJ"].ToString() != "")
                {
                    model.DJ = decimal.Parse(row["DJ"].ToString());

                }
                if (row["RGF"] != null && row["RGF"].ToString() != "")
                {
                    model.RGF = decimal.Parse(row["RGF"].ToString());

                }
                if (row["Idx"] != null && row["Idx"].ToString() != "")
                {
                    model.Idx = int.Parse(row["Idx"].ToString());

                }
                if (row["Workid"] != null && row["Workid"].ToString() != "")
                {
                    model.Workid = int.Parse(row["Workid"].ToString());

                }
                if (row["JXF"] != null && row["JXF"].ToString() != "")
                {
                    model.JXF = decimal.Parse(row["JXF"].ToString());

                }
                if (row["PYM"] != null)
                {
                    model.PYM = (row["PYM"].ToString());
                }
                if (row["Descr"] != null)
                {
                    model.Descr = (row["Descr"].ToString());
                }

                if (row["jbdw"] != null)
                {
                    model.jbdw = (row["jbdw"].ToString());

                }
                if (row["GZNR"] != null)
                {
                    model.GZNR = (row["GZNR"].ToString());

                }
                if (row["BZ"] != null)
                {
                    model.BZ = (row["BZ"].ToString());

                }
                if (row["LB"] != null)
                {
                    model.LB = (row["LB"].ToString());

                }
                if (row["dwxs"] != null && row["dwxs"].ToString() != "")
                {
                    model.dwxs = int.Parse(row["dwxs"].ToString());

                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public override DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BH,RCID,MC,DW,JXF,CLF,ZHJ,DJ,RGF,Workid,jbdw,GZNR,BZ,dwxs ");
            strSql.Append(" FROM CustomRation ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as raw SQL text, so it must already be a valid condition on
                // CustomRation columns.
                strSql.Append(" where " + strWhere);
            }
            // The result table is named "Table" and carries only the columns listed above.
            return DbHelper.ExecuteDataSet(strSql.ToString(),"Table");
        }


        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public override bool DeleteList(string IDlist)
        {
            List<string> cmdList = null;
            if (!string.IsNullOrEmpty(IDlist))
            {
                // Returns false before touching the database when any entry is not an integer or
                // none remain: "3, '7',," becomes "3,7", while "3,x" fails.
                IDlist = NormalizeIdList(IDlist);
                if (IDlist == null)
                {
                    return false;
                }
                cmdList = new List<string>();
                // Content rows for the ration IDs are queued ahead of the rations themselves, so
                // both go in one batch with the children first.
                cmdList.AddRange(CRCBLL.GetDeleteSqlByRatId(IDlist));
                cmdList.Add(@"delete from  CustomRation where ID in (" + IDlist + @")  ");
            }
            else
            {
                return false;
            }

            // True only when DbHelper reports a positive count for the batch.
            if (DbHelper.ExecuteNonQuery(cmdList) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 更新行情记录
        /// </summary>
        /// <param name="list">行情列表实体</param>
        /// <param name="deleteIdList">如果有行项目需要删除，则以","分割id</param>
        /// <returns></returns>
        public override bool Replace(List<BaseModel> list,string deleteIdList)
        {
            List<string> cmdList = new List<string>();
            if (!string.IsNullOrEmpty(deleteIdList))
            {
                deleteIdList = NormalizeIdList(deleteIdList);
                if (deleteIdList == null)
                {
                    return false;
                }
                // Same child-first delete order as DeleteList.
                cmdList.AddRange(CRCBLL.GetDeleteSqlByRatId(deleteIdList));
                cmdList.Add(@"delete from  CustomRation where ID in (" + deleteIdList + @")  ");
            }

            string sql;
            int i = 0;//行情项目，子集编号
            int CustomRationID = 0; //自定义行情ID
            // The numbering and queuing below match Insert(List<BaseModel>) step for step, placed
            // after the delete statements.
            for (int index = 0; index < list.Count; index++)
            {
                var item = list[index] as Model.CustomRation;
                if (index == 0)//主项目，获取信价行情id
                {
                    // Deletes are only queued at this point, so GetMaxId reads the table as it
                    // stands before the deletion runs.
                    CustomRationID = GetMaxId();
                    item.ID = CustomRationID;
                    if (item.Idx == -1)
                    {
                        i = GetMaxIdx((list[0] as Model.CustomRation).RCID.ToString());
                        item.Idx = i;
                    }
                    else
                    {
                        cmdList.Add(getSql(item.Idx, list.Count));
                    }
                }
                else
                {
                    if (item.Idx == -1)
                    {
                        item.Idx = ++i;
                    }
                    item.ID = ++CustomRationID;
                }
                sql = GenergalInsertSql(list[index]);//添加主行情到插入列表
                cmdList.Add(sql);
                cmdList.AddRange(CRCBLL.GetInsertList(item.CustomRationContentList, item.ID));//添加子行情到插入列表

            }
            // True only when DbHelper reports a positive count for the whole batch of deletes and
            // inserts.
            if (DbHelper.ExecuteNonQuery(cmdList) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将以","分割的id列表整理为整数列表，含非整数项时返回null
        /// </summary>
        private static string NormalizeIdList(string idList)
        {
            List<string> ids = new List<string>();
            foreach (string part in idList.Split(','))
            {
                // Spaces are trimmed, then single quotes, then spaces again, so " '12' " yields
                // 12; entries left blank are skipped.
                string s = part.Trim().Trim('\'').Trim();
                if (s.Length == 0)
                {
                    continue;
                }
                int id;
                if (!int.TryParse(s, out id))
                {
                    // One entry that int.TryParse rejects discards the whole list, so nothing
                    // partial reaches an IN clause.
                    return null;
                }
                // Re-emitting the parsed int turns forms like "007" into "7", so only digits and
                // an optional sign reach the IN clause.
                ids.Add(id.ToString());
            }
            // A list with no entries left, such as ",,", gives null just like a bad entry, and
            // callers treat both as failure.
            return ids.Count > 0 ? string.Join(",", ids.ToArray()) : null;
        }
    }
}
