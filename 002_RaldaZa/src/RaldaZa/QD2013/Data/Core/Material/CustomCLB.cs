/*
 * Reads and writes rows of the CLB table in a SQLite database and, for the overloads that take a
 * second list, also writes their child rows through a CustomCLZC helper opened on the same
 * database. Before insert SQL is built, insert methods give each row consecutive ID and Sort
 * values, and Insert(list) also gives each row a CLBH code. GenergalInsertSql turns each row into
 * an INSERT statement with quoted literal values. Update and GetModel use SQLite parameters. A
 * batch is run as one list of statements through DbHelper.ExecuteNonQuery. Child rows are matched
 * to their parent by the parent's ID before it is overwritten, so that ID must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Data.Core.Material.Model;

namespace RaldaZa.QD2013.Data.Core.Material
{
    public class CustomCLB : CLB
    {
        /// <summary>
        /// Writes the child rows for the insert overloads that take zcList; only the (path, pwd)
        /// constructor opens it.
        /// </summary>
        private readonly CustomCLZC m_CustomCLZC = new CustomCLZC();

        public CustomCLB()
        {
        }

        /// <summary>
        /// The same path and password go to the base constructor and to the child helper, so both
        /// work on one database.
        /// </summary>
        public CustomCLB(string path, string pwd) : base(path, pwd)
        {
            m_CustomCLZC.OpenDb(path, pwd);
        }

        /// <summary>
        /// Next child ID to hand out; GenergalZcInsertSql increments it, and it must be loaded from
        /// the child table before that method runs.
        /// </summary>
        public int ZcMaxId { get; set; }

        /// <summary>
        /// Next child Sort to hand out; it advances together with ZcMaxId.
        /// </summary>
        public int ZcMaxSort { get; set; }

        /// <summary>
        /// Moves every child whose ParentID equals oldid onto newid and numbers it from ZcMaxId and
        /// ZcMaxSort. The items themselves are changed. Example: ZcMaxId 10, ZcMaxSort 4, two
        /// children of parent 5, newid 20 gives IDs 10 and 11, Sorts 4 and 5, ParentID 20, and
        /// leaves the counters at 12 and 6. Cast throws if an element is not a Model.CustomCLZC. A
        /// null list gives an empty result.
        /// </summary>
        public List<string> GenergalZcInsertSql(List<BaseModel> list, int oldid, int newid)
        {
            List<string> strlist = new List<string>();
            if (list != null)
                foreach (Model.CustomCLZC item in list.Cast<Model.CustomCLZC>().Where(x => x.ParentID == oldid))
                {
                    item.ParentID = newid;
                    item.ID = ZcMaxId;
                    item.Sort = ZcMaxSort;
                    ZcMaxId++;
                    ZcMaxSort++;
                    strlist.Add(m_CustomCLZC.GenergalInsertSql(item));
                }
            return strlist;
        }

        /// <summary>
        /// Numbers the rows, assigns CLBH codes and inserts all rows in one ExecuteNonQuery call,
        /// returning its result.
        /// </summary>
        public override int Insert(List<BaseModel> list)
        {
            List<string> strSqlList = new List<string>(); //存放创建SQL语句
            int newSort = 0;//存放CLB表Sort
            int newId = 0;
            var newCLBHCLDJ = "";//存放计价材料的CLBH
            var newCLBHRGF = "";//存放人工费的CLBH
            var newCLBHZCF = "";//存放主材费的CLBH
            var newCLBHOther = "";//存放非以上的CLBH

            for (int i = 0; i < list.Count; i++)
            {
                var baseModel = list[i] as Model.CustomCLB;
                // The first row takes its ID from GetMaxId and its Sort from GetMaxIdx for its own
                // CLDLBID; later rows count up by one from there, so every row's Sort follows the
                // first row's category.
                if (i == 0)
                {
                    newSort = GetMaxIdx((list[0] as Model.CustomCLB).CLDLBID.ToString());
                    newId = GetMaxId();
                    if (baseModel != null)
                    {
                        baseModel.ID = newId;
                        baseModel.Sort = newSort;
                    }
                }
                else
                {
                    if (baseModel != null)
                    {
                        newSort++;
                        newId++;
                        baseModel.Sort = newSort;
                        baseModel.ID = newId;
                    }
                }

                var model = list[i] as Model.CustomCLB;

                // Each CLLB value keeps its own running code, so codes for types 3, 2, 6 and all
                // other values advance separately within one batch. The first row of a type asks
                // GetNewCLBHByLb, and later rows step with GetNextBh.
                var type = model.CLLB;
                var newCLBH = "";
                //材料类别为主材费
                if (type == "3")
                {
                    //第一次
                    if (string.IsNullOrEmpty(newCLBHZCF))
                    {
                        newCLBHZCF = GetNewCLBHByLb(type);
                    }
                    else
                    {
                        newCLBHZCF = GetNextBh(newCLBHZCF);
                    }
                    newCLBH = newCLBHZCF;
                }
                //属于人工费
                else if (type == "2")
                {
                    //第一次
                    if (string.IsNullOrEmpty(newCLBHRGF))
                    {
                        newCLBHRGF = GetNewCLBHByLb(type);
                    }
                    //不为第一次
                    else
                    {
                        // When the running code is at its maximum per IsMaxBh and still has the
                        // 9901 prefix, it is set to the fixed value 990101 rather than stepped.
                        if (IsMaxBh(newCLBHRGF) && newCLBHRGF.StartsWith("9901"))
                        {
                            newCLBHRGF = "990101";
                        }
                        else
                        {
                            newCLBHRGF = GetNextBh(newCLBHRGF);
                        }
                    }
                    newCLBH = newCLBHRGF;
                }
                else if (type == "6")
                {
                    //第一次
                    if (string.IsNullOrEmpty(newCLBHOther))
                    {
                        newCLBHOther = GetNewCLBHByLb(type);
                    }
                    //不为第一次
                    else
                    {
                        // Same wrap rule as for type 2, using the 9902 prefix and the fixed value
                        // 990202.
                        if (IsMaxBh(newCLBHOther) && newCLBHOther.StartsWith("9902"))
                        {
                            newCLBHOther = "990202";
                        }
                        else
                        {
                            newCLBHOther = GetNextBh(newCLBHOther);
                        }
                    }
                    newCLBH = newCLBHOther;
                }
                //属于材料
                else
                {
                    //第一次
                    if (string.IsNullOrEmpty(newCLBHCLDJ))
                    {
                        // Every CLLB value not handled above is numbered as type "1".
                        newCLBHCLDJ = GetNewCLBHByLb("1");
                    }
                    //不是第一次
                    else
                    {
                        // Same wrap rule, using the 9900 prefix and the fixed value 990002.
                        if (IsMaxBh(newCLBHCLDJ) && newCLBHCLDJ.StartsWith("9900"))
                        {
                            newCLBHCLDJ = "990002";
                        }
                        else
                        {
                            newCLBHCLDJ = GetNextBh(newCLBHCLDJ);
                        }
                    }
                    newCLBH = newCLBHCLDJ;
                }
                model.CLLB = type;
                model.CLBH = newCLBH;

                strSqlList.Add(GenergalInsertSql(list[i]));
            }

            return DbHelper.ExecuteNonQuery(strSqlList, null);
        }

        /// <summary>
        /// 插入可安装的计价材料
        /// </summary>
        /// <returns></returns>
        public override int Insert(List<BaseModel> list, List<BaseModel> zcList)
        {
            List<string> strSqlList = new List<string>(); //存放创建SQL语句
            int newSort = 0;//存放CLB表Sort
            int newId = 0;

            // Child counters are reloaded from the child table on every call, so children of this
            // batch number on from the highest stored child.
            ZcMaxId = m_CustomCLZC.GetMaxId();
            ZcMaxSort = m_CustomCLZC.GetMaxSort();

            for (int i = 0; i < list.Count; i++)
            {
                var baseModel = list[i] as Model.CustomCLB;
                if (i == 0)
                {
                    newSort = GetMaxIdx((list[0] as Model.CustomCLB).CLDLBID.ToString());
                    newId = GetMaxId();
                    if (baseModel != null)
                    {
                        // Children are matched on the row's ID as it arrives, which is why this
                        // call comes before the row's ID is overwritten.
                        strSqlList.AddRange(GenergalZcInsertSql(zcList, baseModel.ID, newId));
                        baseModel.ID = newId;
                        baseModel.Sort = newSort;
                    }
                }
                else
                {
                    if (baseModel != null)
                    {
                        newSort++;
                        newId++;
                        strSqlList.AddRange(GenergalZcInsertSql(zcList, baseModel.ID, newId));
                        baseModel.Sort = newSort;
                        baseModel.ID = newId;
                    }
                }
                // Inserting at index i keeps every CLB insert ahead of all child inserts. Example
                // with two rows of one child each: [clb0, zc0], then zc1 is appended and clb1 is
                // inserted at 1, giving [clb0, clb1, zc0, zc1].
                strSqlList.Insert(i, GenergalInsertSql(list[i]));
            }

            return DbHelper.ExecuteNonQuery(strSqlList, null);
        }

        /// <summary>
        /// 插入材料到指定位置
        /// </summary>
        /// <returns></returns>
        public override int InsertAt(List<BaseModel> list, List<BaseModel> zcList)
        {
            List<string> strSqlList = new List<string>(); //存放创建SQL语句
            int newId = 0;

            ZcMaxId = m_CustomCLZC.GetMaxId();
            ZcMaxSort = m_CustomCLZC.GetMaxSort();

            for (int i = 0; i < list.Count; i++)
            {
                var baseModel = list[i] as Model.CustomCLB;
                if (i == 0)
                {
                    newId = GetMaxId();
                    if (baseModel != null)
                    {
                        strSqlList.AddRange(GenergalZcInsertSql(zcList, baseModel.ID, newId));
                        baseModel.ID = newId;
                    }
                }
                else
                {
                    if (baseModel != null)
                    {
                        newId++;
                        strSqlList.AddRange(GenergalZcInsertSql(zcList, baseModel.ID, newId));
                        baseModel.ID = newId;
                    }
                }
                strSqlList.Insert(i, GenergalInsertSql(list[i]));
            }

            // The Sort shift goes at index 0 so it runs before any insert in the batch. It shifts
            // by the row count and starts at the first row's Sort, so it opens a gap big enough
            // for the whole batch.
            if (list.Count > 0)
            {
                strSqlList.Insert(0, Reset(list[0], list.Count));
            }

            return DbHelper.ExecuteNonQuery(strSqlList, null);
        }

        /// <summary>
        /// 创建后返回插入对应的ID
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        public override string InsertAndSelectLastId(BaseModel baseModel)
        {
            string strSql;
            if (baseModel != null)
            {
                var cs = baseModel as Model.CustomCLB;
                cs.Sort = GetMaxIdx(cs.CLDLBID.ToString());
                cs.ID = GetMaxId();
            }

            strSql = GenergalInsertSql(baseModel);
            return (string)DbHelper.ExecuteInsertQuery(strSql, null);
        }

        /// <summary>
        /// The row keeps its own Sort. Existing rows at or after that Sort in the same CLDLBID are
        /// shifted by one in a separate statement before the insert runs.
        /// </summary>
        public override string InsertAtAndSelectLastId(BaseModel baseModel)
        {
            string strSql;
            if (baseModel != null)
            {
                (baseModel as Model.CustomCLB).ID = GetMaxId();
            }

            strSql = Reset(baseModel, 1);
            DbHelper.ExecuteNonQuery(strSql, null);
            strSql = GenergalInsertSql(baseModel);
            return (string)DbHelper.ExecuteInsertQuery(strSql, null);
        }

        /// <summary>
        /// Builds an UPDATE that adds count to Sort for every row in the model's CLDLBID whose Sort
        /// is at least the model's Sort. Example: Sort 5, count 3 moves rows 5 and 6 to 8 and 9.
        /// Returns null when the model is not a CustomCLB.
        /// </summary>
        private string Reset(BaseModel model, int count = 1)
        {
            Model.CustomCLB cs = model as Model.CustomCLB;
            if (cs == null)
                return null;
            else
            {
                var sb = new StringBuilder();
                sb.Append("UPDATE CLB set ");
                sb.Append("Sort = Sort + " + count);
                sb.Append(" where CLDLBID = " + cs.CLDLBID);
                sb.Append(" and Sort >= " + cs.Sort);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Builds INSERT INTO CLB(...) VALUES (...). Each value is wrapped by maxfield and
        /// endfield, and the trailing comma is trimmed from both lists. Optional columns are left
        /// out when their value is empty. Returns "" when the model is not a CustomCLB.
        /// </summary>
        public override string GenergalInsertSql(BaseModel baseModel)
        {
            var a = baseModel as Model.CustomCLB;

            if (a == null) return "";

            var sb = new StringBuilder();
            var fieldSql = string.Empty;
            var paramSql = string.Empty;
            sb.Append(sqlInsert);

            fieldSql += "ID,";
            // ID is always written, even when it is still zero.
            paramSql += maxfield + a.ID + endfield;

            if (!string.IsNullOrEmpty(a.CLBH))
            {
                fieldSql += "CLBH,";
                paramSql += maxfield + EscapeSql(a.CLBH) + endfield;
            }

            if (!string.IsNullOrEmpty(a.CLBH))
            {
                fieldSql += "CLMC,";
                paramSql += maxfield + EscapeSql(a.CLMC) + endfield;
            }

            if (!string.IsNullOrEmpty(a.CLDW))
            {
                fieldSql += "CLDW,";
                paramSql += maxfield + EscapeSql(a.CLDW) + endfield;
            }

            if (!string.IsNullOrEmpty(a.CLGG))
            {
                fieldSql += "CLGG,";
                paramSql += maxfield + EscapeSql(a.CLGG) + endfield;
            }

            if (a.CLDJ != null)
            {
                fieldSql += "CLDJ,";
                paramSql += maxfield + a.CLDJ + endfield;
            }

            if (a.Sort != null)
            {
                fieldSql += "Sort,";
                paramSql += maxfield + a.Sort + endfield;
            }
            else
            {
                fieldSql += "Sort,";
                // Without a Sort, the value comes from GetMaxField("Sort") of the base class.
                paramSql += maxfield + GetMaxField("Sort") + endfield;
            }

            // A non-empty PYM only triggers the column. The value stored in CLMCSPELL is built by
            // PinYinHelper.FirstLetterGo from the name, spec and unit joined together.
            if (!string.IsNullOrEmpty(a.PYM))
            {
                fieldSql += "CLMCSPELL,";
                paramSql += maxfield + RaldaZa.QD2013.Data.Common.Utils.PinYinHelper.FirstLetterGo(a.CLMC + a.CLGG + a.CLDW) + endfield;
            }

            if (!string.IsNullOrEmpty(a.RegDate))
            {
                fieldSql += "RegDate,";
                paramSql += maxfield + a.RegDate + endfield;
            }
            else
            {
                fieldSql += "RegDate,";
                // Missing RegDate falls back to the current time, formatted by DateTime's default
                // ToString.
                paramSql += maxfield + DateTime.Now + endfield;
            }

            if (!string.IsNullOrEmpty(a.PP))
            {
                fieldSql += "PP,";
                paramSql += maxfield + EscapeSql(a.PP) + endfield;
            }

            if (!string.IsNullOrEmpty(a.CLLB))
            {
                fieldSql += "CLLB,";
                paramSql += maxfield + a.CLLB + endfield;
            }

            if (a.CLDLBID != null)
            {
                fieldSql += "CLDLBID,";
                paramSql += maxfield + a.CLDLBID + endfield;
            }
            else
            {
                fieldSql += "CLDLBID,";
                // A null CLDLBID is written as an unquoted NULL so the column is still listed.
                paramSql += "NULL,";
            }

            sb.Append(fieldSql.TrimEnd(','));
            sb.Append(sqlfinall);
            sb.Append(sqlValues);
            sb.Append(paramSql.TrimEnd(','));
            sb.Append(sqlfinall);
            return sb.ToString();
        }

        private const string sqlInsert = "INSERT INTO CLB(";
        private const string sqlValues = " VALUES (";
        private const string sqlfinall = ")";

        //SQL语句
        private const string maxfield = "'";
        private const string endfield = "',";

        /// <summary>
        /// Overwrites every listed column of the row whose id equals a.ID, so null model fields are
        /// written as they are. Returns true only when at least one row changed.
        /// </summary>
        public override bool Update(BaseModel baseModel)
        {
            var a = baseModel as Model.CustomCLB;
            if (a == null)
            {
                return false;
            }

            var sb = new StringBuilder();
            sb.Append("UPDATE CLB set ");
            sb.Append("CLDLBID=@CLDLBID,");
            sb.Append("CLLBID=@CLLBID,");
            sb.Append("Sort=@Sort,");
            sb.Append("CLBH=@CLBH,");
            sb.Append("CLMC=@CLMC,");
            sb.Append("CLDW=@CLDW,");
            sb.Append("CLGG=@CLGG,");
            sb.Append("PP=@PP,");
            sb.Append("CLDJ=@CLDJ,");
            sb.Append("LBMC=@LBMC,");
            sb.Append("CLLB=@CLLB,");
            sb.Append("PYM=@PYM,");
            sb.Append("RegDate=@RegDate,");
            sb.Append("ModDate=@ModDate,");
            sb.Append("IsDel=@IsDel");
            sb.Append(" where id=@oldid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CLDLBID", DbType.Int32,8),
					new SQLiteParameter("@CLLBID", DbType.Int32,8),
					new SQLiteParameter("@Sort", DbType.Int32,8),
					new SQLiteParameter("@CLBH", DbType.String),
					new SQLiteParameter("@CLMC", DbType.String),
					new SQLiteParameter("@CLDW", DbType.String),
					new SQLiteParameter("@CLGG", DbType.String),
					new SQLiteParameter("@PP", DbType.String),
					new SQLiteParameter("@CLDJ", DbType.Decimal,4),
					new SQLiteParameter("@LBMC", DbType.String),
					new SQLiteParameter("@CLLB", DbType.String),
					new SQLiteParameter("@PYM", DbType.String),
					new SQLiteParameter("@RegDate", DbType.String),
					new SQLiteParameter("@ModDate", DbType.String),
					new SQLiteParameter("@IsDel", DbType.String),
					new SQLiteParameter("@oldid", DbType.Int32,8)};

            // The indices must match the order of the parameter array above; a new column needs an
            // entry in the SQL text, the array and here.
            parameters[0].Value = a.CLDLBID;
            parameters[1].Value = a.CLLBID;
            parameters[2].Value = a.Sort;
            parameters[3].Value = a.CLBH;
            parameters[4].Value = a.CLMC;
            parameters[5].Value = a.CLDW;
            parameters[6].Value = a.CLGG;
            parameters[7].Value = a.PP;
            parameters[8].Value = a.CLDJ;
            parameters[9].Value = a.LBMC;
            parameters[10].Value = a.CLLB;
            parameters[11].Value = a.PYM;
            parameters[12].Value = a.RegDate;
            parameters[13].Value = a.ModDate;
            parameters[14].Value = a.IsDel;
            parameters[15].Value = a.ID;
            if (DbHelper.ExecuteNonQuery(sb.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first matching row as a model, or null when no row has that ID.
        /// </summary>
        public override BaseModel GetModel(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM CLB");
            strSql.Append(" where ID=@oldid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@oldid", DbType.Int32,8)};
            parameters[0].Value = ID;

            var dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
           
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row gives an empty model. Numeric columns are parsed only when their text is
        /// non-empty, and int.Parse or decimal.Parse throws on any other non-numeric text. A
        /// database NULL in a text column becomes "" because DBNull's ToString returns an empty
        /// string. A column missing from the row makes the indexer throw.
        /// </summary>
        public override BaseModel DataRowToModel(DataRow row)
        {
            Model.CustomCLB modelType = new Model.CustomCLB();
            if (row == null)
            {
                return modelType;
            }
            if (row["ID"] != null && row["ID"].ToString() != "")
            {
                modelType.ID = int.Parse(row["ID"].ToString());
            }
            if (row["CLDLBID"] != null && row["CLDLBID"].ToString() != "")
            {
                modelType.CLDLBID = int.Parse(row["CLDLBID"].ToString());
            }
            if (row["CLLBID"] != null && row["CLLBID"].ToString() != "")
            {
                modelType.CLLBID = int.Parse(row["CLLBID"].ToString());
            }
            if (row["Sort"] != null && row["Sort"].ToString() != "")
            {
                modelType.Sort = int.Parse(row["Sort"].ToString());
            }
            if (row["CLBH"] != null)
            {
                modelType.CLBH = row["CLBH"].ToString();
            }
            if (row["CLMC"] != null)
            {
                modelType.CLMC = row["CLMC"].ToString();
            }
            if (row["CLDW"] != null)
            {
                modelType.CLDW = row["CLDW"].ToString();
            }
            if (row["CLGG"] != null)
            {
                modelType.CLGG = row["CLGG"].ToString();
            }
            if (row["PP"] != null)
            {
                modelType.PP = row["PP"].ToString();
            }
            if (row["CLDJ"] != null && row["CLDJ"].ToString() != "")
            {
                modelType.CLDJ = decimal.Parse(row["CLDJ"].ToString());
            }
            if (row["LBMC"] != null)
            {
                modelType.LBMC = row["LBMC"].ToString();
            }
            if (row["CLLB"] != null)
            {
                modelType.CLLB = row["CLLB"].ToString();
            }
            if (row["PYM"] != null)
            {
                modelType.PYM = row["PYM"].ToString();
            }
            if (row["RegDate"] != null)
            {
                modelType.RegDate = row["RegDate"].ToString();
            }
            if (row["ModDate"] != null)
            {
                modelType.ModDate = row["ModDate"].ToString();
            }
            if (row["IsDel"] != null)
            {
                modelType.IsDel = row["IsDel"].ToString();
            }
            return modelType;
        }

        /// <summary>
        /// strWhere is appended as given after " where ", so it must be a full SQL condition
        /// without the WHERE keyword. An empty or null value returns every row.
        /// </summary>
        public override DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM CLB");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            return DbHelper.ExecuteDataTable(strSql.ToString());
        }
    }
}
