/*
 * Reads and writes rows of the CLZC table in a SQLite database through the inherited DbHelper,
 * converting between model objects and table rows. Insert and both InsertAt overloads hand out
 * fresh IDs starting from GetMaxId. The InsertAt overloads first shift the Sort values of
 * same-parent siblings so that the new rows can take the freed positions. Inserts are built as
 * literal SQL text by GenergalInsertSql, while Update and the GetModel lookups bind SQLite
 * parameters. Reads pass each result row through DataRowToModel, and listings order by sort, then
 * CLBH.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Material.Model;

namespace RaldaZa.QD2013.Data.Core.Material
{
    /// <summary>
    /// Every cast uses the fully qualified model name because the model type shares this class's
    /// simple name.
    /// </summary>
    public class CustomCLZC : CLZC
    {
        public CustomCLZC()
        {
        }

        public CustomCLZC(string path, string pwd)
            : base(path, pwd)
        {
        }

        /// <summary>
        /// Gives the models consecutive ID and Sort values, then runs all inserts as one batch. For
        /// example, if GetMaxSort returns 7 and GetMaxId returns 12, three items get (ID 12, Sort
        /// 7), (13, 8) and (14, 9). Returns true when the batch reports more than zero affected
        /// rows.
        /// </summary>
        public override bool Insert(List<BaseModel> list)
        {
            List<string> sqllist=new List<string>();
            int sort = 0;
            int maxID = 0;
            for (int i = 0; i < list.Count; i++)
            {
                RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC temp = list[i] as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
                // The maximums are queried only for the first item, because none of this batch is
                // in the table until the batch runs. Querying again for each item would return the
                // same values every time.
                if (i == 0)
                {
                    sort = GetMaxSort();
                    maxID = GetMaxId();
                    temp.ID = maxID;
                    temp.Sort = sort;
                }
                else
                {
                    // Pre-increment, so each later item gets one more than the item before it.
                    temp.Sort = ++sort;
                    temp.ID = ++maxID;
                }
                sqllist.Add(GenergalInsertSql(list[i]));
            }
            // The cast selects the overload that executes a list of statements together.
            if (DbHelper.ExecuteNonQuery((IList<string>)sqllist) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Inserts a batch at the position given by the first model's existing Sort, which this
        /// method never changes, so callers must set the target Sort values. IDs are assigned
        /// consecutively from GetMaxId, and items of another model type do not advance the counter.
        /// </summary>
        public override bool InsertAt(List<BaseModel> list)
        {
            List<string> sqllist =new List <string> ();
            int id = 0;
            for (int i = 0; i < list.Count; i++)
            {
                RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC temp = list[i] as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
                if (i == 0)
                {
                    id = GetMaxId();
                    if (temp != null)
                        temp.ID = id;
                }
                else if(temp!=null)
                {
                    id++;
                    temp.ID = id;
                }
                // Inserting at index i is the same as appending, because the list grows in step
                // with i.
                sqllist.Insert(i, GenergalInsertSql(list[i]));

            }
            if (list.Count > 0)
            {
                // The shift statement must run before the inserts. If it ran after them, the new
                // rows, whose Sort is at or above the target, would be shifted as well. For
                // example, with Sort 3, two items and ParentID 5, every row under parent 5 with
                // Sort 3 or more moves up by 2, freeing positions 3 and 4. An empty list adds no
                // shift and produces an empty batch.
                sqllist.Insert(0, SqlBefore(list[0], list.Count));
            }
            if (DbHelper.ExecuteNonQuery((IList<string>)sqllist) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns one more than the largest ID, so this is the next ID to use rather than the
        /// current maximum. A largest ID of 41 gives 42.
        /// </summary>
        public override int GetMaxId()
        {
            return GetMaxField("ID") + 1;
        }

        /// <summary>
        /// Builds one literal INSERT that lists only the columns that have values: string fields
        /// when non-empty, other fields when not null. Every value is wrapped in single quotes, and
        /// string fields double any embedded quote, so O'Neil is written as 'O''Neil'.
        /// </summary>
        public override string GenergalInsertSql(BaseModel baseModel)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC temp = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
            StringBuilder strSql = new StringBuilder();
            StringBuilder strValues = new StringBuilder();
            string strFiled = string.Empty;
            // A model of another type yields an empty string, not null.
            if (temp == null)
                return strSql.ToString();
            strSql.Append("insert into CLZC(");
            if (temp.ID != null)
            {
                strFiled += "ID,";
                strValues.Append("'" + temp.ID + "',");
            }
            if (!string.IsNullOrEmpty(temp.CLBH))
            {
                strFiled += "CLBH,";
                strValues.Append("'" + temp.CLBH.Replace("'", "''") + "',");
            }
            if (!string.IsNullOrEmpty(temp.CLMC))
            {
                strFiled += "CLMC,";
                strValues.Append("'" + temp.CLMC.Replace("'", "''") + "',");
            }
            if (!string.IsNullOrEmpty(temp.CLGG))
            {
                strFiled += "CLGG,";
                strValues.Append("'" + temp.CLGG.Replace("'", "''") + "',");
            }
            if (temp.CLDJ != null)
            {
                strFiled += "CLDJ,";
                strValues.Append("'" + temp.CLDJ + "',");
            }
            if (temp.CLHJ != null)
            {
                strFiled += "CLHJ,";
                strValues.Append("'" + temp.CLHJ + "',");
            }
            if (!string.IsNullOrEmpty(temp.CLDW))
            {
                strFiled += "CLDW,";
                strValues.Append("'" + temp.CLDW.Replace("'", "''") + "',");
            }
            if (!string.IsNullOrEmpty(temp.CLLB))
            {
                strFiled += "CLLB,";
                strValues.Append("'" + temp.CLLB.Replace("'", "''") + "',");
            }
            if (temp.ParentID != null)
            {
                strFiled += "ParentID,";
                strValues.Append("'" + temp.ParentID + "',");
            }
            if (!string.IsNullOrEmpty(temp.PP))
            {
                strFiled += "PP,";
                strValues.Append("'" + temp.PP.Replace("'", "''") + "',");
            }
            if (temp.HL != null)
            {
                strFiled += "HL,";
                strValues.Append("'" + temp.HL + "',");
            }
            if (temp.CLSL != null)
            {
                strFiled += "CLSL,";
                strValues.Append("'" + temp.CLSL + "',");
            }
            // Trailing commas are trimmed from both lists; if no field is set, the text is "insert
            // into CLZC() values ()".
            strSql.Append(strFiled.TrimEnd(','));
            strSql.Append(") values (");
            strSql.Append(strValues.ToString().TrimEnd(','));
            strSql.Append(")");
            return strSql.ToString();
        }

        /// <summary>
        /// Overwrites every editable column, including Sort and ParentID, of the row with a
        /// matching ID. Values are bound as parameters, so no quoting is needed. Parameters are
        /// matched by name, so their order in the array does not have to follow the SET list.
        /// Returns false when no row has that ID.
        /// </summary>
        public override bool Update(BaseModel baseModel)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC temp = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLZC set ");
            strSql.Append("CLBH=@CLBH,");
            strSql.Append("CLMC=@CLMC,");
            strSql.Append("CLGG=@CLGG,");
            strSql.Append("CLDJ=@CLDJ,");
            strSql.Append("CLHJ=@CLHJ,");
            strSql.Append("CLDW=@CLDW,");
            strSql.Append("CLLB=@CLLB,");
            strSql.Append("ParentID=@ParentID,");
            strSql.Append("Sort=@Sort,");
            strSql.Append("PP=@PP,");
            strSql.Append("HL=@HL,");
            strSql.Append("CLSL=@CLSL");
            strSql.Append(" where");
            System.Data.SQLite.SQLiteParameter[] parameters = {
					new System.Data.SQLite.SQLiteParameter("@HL", DbType.Decimal,4),
					new System.Data.SQLite.SQLiteParameter("@CLBH", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@CLMC", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@CLGG", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@CLDW", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@CLDJ", DbType.Decimal,4),
					new System.Data.SQLite.SQLiteParameter("@CLSL", DbType.Decimal,4),
					new System.Data.SQLite.SQLiteParameter("@CLHJ", DbType.Decimal,4),
					new System.Data.SQLite.SQLiteParameter("@CLLB", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@PP", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@Sort", DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@ParentID", DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@ID", DbType.Int32,8)};
            // The leading space joins this to the preceding " where" to form "where ID=@ID".
            strSql.Append(" ID=@ID");
            parameters[0].Value = temp.HL;
            parameters[1].Value = temp.CLBH;
            parameters[2].Value = temp.CLMC;
            parameters[3].Value = temp.CLGG;
            parameters[4].Value = temp.CLDW;
            parameters[5].Value = temp.CLDJ;
            parameters[6].Value = temp.CLSL;
            parameters[7].Value = temp.CLHJ;
            parameters[8].Value = temp.CLLB;
            parameters[9].Value = temp.PP;
            parameters[10].Value = temp.Sort;
            parameters[11].Value = temp.ParentID;
            parameters[12].Value = temp.ID;
            if (DbHelper.ExecuteNonQuery(strSql.ToString(), parameters) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Finds one row that matches both ID and ParentID, or returns null. Rn is computed after
        /// the WHERE filter, so it ranks only the matching rows, not the row's place in the whole
        /// table. DataRowToModel does not read Rn.
        /// </summary>
        public override BaseModel GetModel(int id, int parentID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  (ROW_NUMBER() OVER ( ORDER BY z.sort,z.CLBH)) AS Rn,z.* from  CLZC z where");
            strSql.Append(" z.ID=@ID and z.ParentID=@ParentID limit 1");
            System.Data.SQLite.SQLiteParameter[] parameters = {
					new System.Data.SQLite.SQLiteParameter("@ID", DbType.String),
					new System.Data.SQLite.SQLiteParameter("@ParentID", DbType.String)};
            parameters[0].Value = id;
            parameters[1].Value = parentID;
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
                return DataRowToModel(dt.Rows[0]);
            return null;
        }

        /// <summary>
        /// The same lookup without the ParentID filter. It is not an override, so it can be reached
        /// only through this type.
        /// </summary>
        public BaseModel GetModel(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  (ROW_NUMBER() OVER ( ORDER BY z.sort,z.CLBH)) AS Rn,z.* from  CLZC z where");
            strSql.Append(" z.ID=@ID limit 1");
            System.Data.SQLite.SQLiteParameter[] parameters = {		new System.Data.SQLite.SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = id;
            DataTable dt = DbHelper.ExecuteDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
                return DataRowToModel(dt.Rows[0]);
            return null;
        }

        /// <summary>
        /// Copies columns by name into a new model, so the row must contain every one of these
        /// columns or the indexer throws. Numeric columns are parsed only when their text is
        /// non-empty, so a DBNull, whose text is empty, leaves the property at its default. Text
        /// columns are always copied, so a DBNull becomes an empty string. A null row gives an
        /// empty model, not null.
        /// </summary>
        public override BaseModel DataRowToModel(DataRow row)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC val = new RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    val.ID = int.Parse(row["ID"].ToString());
                }
                if (row["CLBH"] != null)
                {
                    val.CLBH = row["CLBH"].ToString();
                }
                if (row["CLMC"] != null)
                {
                    val.CLMC = row["CLMC"].ToString();
                }
                if (row["CLGG"] != null)
                {
                    val.CLGG = row["CLGG"].ToString();
                }
                if (row["CLDJ"] != null && row["CLDJ"].ToString() != "")
                {
                    val.CLDJ = decimal.Parse(row["CLDJ"].ToString());
                }
                if (row["CLHJ"] != null && row["CLHJ"].ToString() != "")
                {
                    val.CLHJ = decimal.Parse(row["CLHJ"].ToString());
                }
                if (row["CLDW"] != null)
                {
                    val.CLDW = row["CLDW"].ToString();
                }
                if (row["CLLB"] != null)
                {
                    val.CLLB = row["CLLB"].ToString();
                }
                if (row["ParentID"] != null && row["ParentID"].ToString() != "")
                {
                    val.ParentID = int.Parse(row["ParentID"].ToString());
                }
                if (row["Sort"] != null && row["Sort"].ToString() != "")
                {
                    val.Sort = int.Parse(row["Sort"].ToString());
                }
                if (row["PP"] != null)
                {
                    val.PP = row["PP"].ToString();
                }
                if (row["HL"] != null && row["HL"].ToString() != "")
                {
                    val.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["CLSL"] != null && row["CLSL"].ToString() != "")
                {
                    val.CLSL = decimal.Parse(row["CLSL"].ToString());
                }
            }
            return val;
        }

        /// <summary>
        /// Returns all rows ordered by sort, then CLBH, optionally narrowed by strWhere. The "1=1"
        /// lets the optional condition always be joined with "and". strWhere is inserted as raw SQL
        /// text, and a null or whitespace-only value returns the whole table.
        /// </summary>
        public override DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  (ROW_NUMBER() OVER ( ORDER BY z.sort,z.CLBH)) AS Rn, * from  CLZC z ");
            strSql.Append(" where 1=1 ");
            if (strWhere != null && strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" ORDER BY sort,CLBH ");
            return DbHelper.ExecuteDataTable(strSql.ToString());
        }

        /// <summary>
        /// Shifts same-parent siblings at or after the model's Sort up by one, then inserts the
        /// model with a fresh ID. The two statements run separately: the shift's row count is
        /// ignored, and only the insert decides the result.
        /// </summary>
        public override bool InsertAt(BaseModel baseModel)
        {
            string sql = null;
            if (baseModel != null)
            {
                RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC Item = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
                Item.ID = GetMaxId();
            }
            sql = SqlBefore(baseModel, 1);
            DbHelper.ExecuteNonQuery(sql);
            sql = GenergalInsertSql(baseModel);
            if (DbHelper.ExecuteNonQuery(sql) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds the UPDATE that opens a gap of count positions at temp.Sort within temp's
        /// ParentID. For example, Sort 4, count 3 and ParentID 2 give "update CLZC set Sort=Sort+3
        /// where Sort&gt;=4 and ParentID=2". Returns null for a model of another type.
        /// </summary>
        private string SqlBefore(BaseModel baseModel, int count = 1)
        {
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC temp = baseModel as RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;
            if (temp == null)
                return null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CLZC set ");
            strSql.Append($"Sort=Sort+{count} ");
            strSql.Append($"where Sort>={temp.Sort}");
            strSql.Append($" and ParentID={temp.ParentID}");
            return strSql.ToString();
        }

        /// <summary>
        /// Deletes rows whose CLBH, not ID, appears in clIdList and whose ParentID equals parentId.
        /// clIdList is placed inside the IN parentheses as given, so it must be a comma-separated
        /// list of SQL literals such as 'A01','A02'. Returns true if at least one row was removed.
        /// </summary>
        public override bool DeleteList(string clIdList, int parentId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from CLZC ");
            strSql.Append("where CLBH in (" + clIdList + ")");
            strSql.Append(" and ParentID=" + parentId);
            if (DbHelper.ExecuteNonQuery(strSql.ToString()) > 0)
                return true;
            return false;
        }
    }
}
