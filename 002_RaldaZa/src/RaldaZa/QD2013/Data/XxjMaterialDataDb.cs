/*
 * Builds SQL text for the 材料表, XXJCLLB and sjbVer tables and hands it to the table store held in
 * XXjMaterialData, which runs the updates, inserts, deletes and reads. String values are put into
 * the SQL by EscapeSql, which doubles single quotes, or by ToSqlValue, which also chooses between
 * a bare number, NULL and a quoted literal. XXjMaterialData must be set before any call, since
 * only GetVer and DeleteLBBAll check it for null. Batch inserts first turn each entity into a SQL
 * fragment or statement, then send the whole list in one call.
 */
namespace RaldaZa.QD2013.Data
{
    using RaldaZa.QD2013.Data.Entity;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Text;

    public partial class XxjMaterialDataDb : MyAccessDb<XxjMaterialDataDb>
    {
        public XxjMaterialDataDb()
        {
        }

        public XxjMaterialDataDb(string conStr) : base(conStr)
        {
        }

        public XxjMaterialDataDb(string file, string pwd) : base(file, pwd)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and null concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Decides how a string value appears in SQL: as an unquoted number, as the NULL keyword,
        /// or as a quoted, escaped literal.
        /// </summary>
        private static string ToSqlValue(string value)
        {
            decimal number;
            // Parsing uses the invariant culture and allows exponents, so " 12.50 " is written as
            // 12.50 and "1e2" as 100.
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // The text "null" in any letter case becomes the keyword NULL and not the literal
            // 'null'.
            if (value != null && string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase))
            {
                return "NULL";
            }
            // Anything else is quoted, e.g. abc becomes 'abc'. A null value reaches here and
            // yields ''.
            return "'" + EscapeSql(value) + "'";
        }

        public void UpdateXxjbPrice(string clbh, string jgm, decimal? cldj, decimal? bhscldj, string fdj, string bhsfdj, Array array = null)
        {
            // JGM, FDJ, BHSFDJ and the CLBH key go through ToSqlValue, so numeric text is written
            // unquoted. The two price values are concatenated directly, and no parameter array is
            // passed.
            this.XXjMaterialData.UpdateBySql("update 材料表 set JGM=" + ToSqlValue(jgm) + ",CLDJ=" + cldj + ",BHSCLDJ=" + bhscldj + ",BHSFDJ=" + ToSqlValue(bhsfdj) + ",FDJ=" + ToSqlValue(fdj) + " where CLBH=" + ToSqlValue(clbh) + "", null);
        }

        public void UpdateXxjbPrice2(string clm, string jgm, decimal? cldj, decimal? bhscldj, string fdj, string bhsfdj, string clbh, string bz, Array array = null)
        {
            // Matches rows by CLM instead of CLBH and may rewrite CLBH. BZ and CLM are always
            // quoted, even when they hold numeric text.
            this.XXjMaterialData.UpdateXXJbysql("update 材料表 set JGM=" + ToSqlValue(jgm) + ",CLDJ=" + cldj + ",BHSCLDJ=" + bhscldj + ",BHSFDJ=" + ToSqlValue(bhsfdj) + ",FDJ=" + ToSqlValue(fdj) + ",CLBH=" + ToSqlValue(clbh) + ",BZ='" + EscapeSql(bz) + "' where CLM='" + EscapeSql(clm) + "'");
        }

        public void UpdateXXJCLLB(string lbmc, string lbbm)
        {
            // LBMC is always quoted, while LBBM goes through ToSqlValue, so a numeric code is
            // compared as a number.
            this.XXjMaterialData.UpdateXXJbysql("update XXJCLLB set LBMC='" + EscapeSql(lbmc) + "' where LBBM=" + ToSqlValue(lbbm) + "");
        }

        public void UpdateXXJIdxByID(int sortid, int id)
        {
            this.XXjMaterialData.UpdateXXJbysql("update XXJCLLB set sortid=" + sortid + " where id =" + id + "");
        }

        public void UpdateXxjbPrice(Array array)
        {
            // The values come from array through the named parameters, so array must supply @JGM,
            // @CLDJ, @BHSCLDJ, @FDJ, @BHSFDJ and @CLBH.
            this.XXjMaterialData.UpdateBySql("update 材料表 set JGM=@JGM,CLDJ=@CLDJ,BHSCLDJ=@BHSCLDJ,FDJ=@FDJ,BHSFDJ=@BHSFDJ where CLBH=@CLBH", array);
        }

        public void UpdateBcpPrice(string clbh, decimal? cldj, decimal? bhscldj)
        {
            // Changes only the two price columns of the row with this CLBH.
            this.XXjMaterialData.UpdateBySql(string.Concat(new object[] { "update 材料表 set CLDJ=", cldj, ",BHSCLDJ=", bhscldj, " where CLBH=", ToSqlValue(clbh), "" }), null);
        }

        public bool UpdateXxjbMcGgDwByList(List<Dictionary<string, string>> listDic)
        {
            return this.XXjMaterialData.Update(listDic);
        }

        public void UpdateXXJVer(string ver)
        {
            // Has no where clause, so every row of sjbVer gets this version.
            this.XXjMaterialData.UpdateXXJbysql("update sjbVer set ver='" + EscapeSql(ver) + "'");
        }

        public bool InsertInfoIntoXxjbByList(List<XXJB> xxjList)
        {
            List<string> list = new List<string>();
            foreach (XXJB xxjb in xxjList)
            {
                string clbh = xxjb.CLBH;
                decimal? cldj = xxjb.CLDJ;
                decimal? nullable2 = xxjb.bhscldj;
                string jgm = xxjb.JGM;
                // Gives the 1-based position in the list. IndexOf returns the first match, so an
                // entry that appears twice gets the same number both times.
                int num = xxjList.IndexOf(xxjb) + 1;
                // Each entry becomes a value tuple such as ('A01',1.5,1.3,'X',1) in the order
                // CLBH, CLDJ, bhscldj, JGM, position.
                string item = "('" + EscapeSql(clbh) + "'," + cldj + "," + nullable2 + ",'" + EscapeSql(jgm) + "'," + num + ")";
                list.Add(item);
            }
            // With an empty list nothing is sent to the store and the result is false.
            if (list.Count == 0)
            {
                return false;
            }
            return this.XXjMaterialData.InsertXxjbByList(list);
        }

        public int InsertXXJCLLB(string lbmc, string lbbm, int parentID, int sortid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into XXJCLLB (LBMC,LBBM,ParentID,sortid) values ('" + EscapeSql(lbmc) + "','" + EscapeSql(lbbm) + "'," + parentID + "," + sortid + ")");
            return this.XXjMaterialData.InsertCLLBBysql(builder.ToString());
        }

        public bool InsertCLLBBYlist(List<XXJK> list)
        {
            List<string> list2 = new List<string>();
            foreach (XXJK xxjk in list)
            {
                string str = "";
                int id = xxjk.ID;
                int sort = xxjk.Sort;
                int parentID = xxjk.ParentID;
                string lBMC = xxjk.LBMC;
                string lBBM = xxjk.LBBM;
                string cLLB = xxjk.CLLB;
                // Without CLLB the statement inserts the given ID explicitly. With CLLB it leaves
                // ID out and adds the CLLB column.
                if (string.IsNullOrEmpty(cLLB))
                {
                    str = "INSERT INTO [XXJCLLB] (ID,[sortid],LBMC,LBBM, ParentID) VALUES (" + Convert.ToInt32(id) + "," + Convert.ToInt32(sort) + ",'" + EscapeSql(lBMC) + "','" + EscapeSql(lBBM) + "'," + Convert.ToInt32(parentID) + ");";
                }
                else
                {
                    str = "INSERT INTO [XXJCLLB] ([sortid],LBMC,CLLB,LBBM, ParentID) VALUES (" + Convert.ToInt32(sort) + ",'" + EscapeSql(lBMC) + "','" + EscapeSql(cLLB) + "','" + EscapeSql(lBBM) + "'," + Convert.ToInt32(parentID) + ");";
                }
                list2.Add(str);
            }
            // An empty input list returns false without calling the store.
            if (list2.Count == 0)
            {
                return false;
            }
            return this.XXjMaterialData.InsertCLLBbByList(list2);
        }

        public bool DeleteAll()
        {
            return this.XXjMaterialData.DeleteAll();
        }

        public DataTable SelectAll()
        {
            return (DataTable) this.XXjMaterialData.SelectAll();
        }

        public DataTable selectSortID(int Paretnid)
        {
            return (DataTable) this.XXjMaterialData.selectSortID(Paretnid);
        }

        public int GetIdx(int id)
        {
            // With no table or no rows the result stays 0.
            int num = 0;
            DataTable table = (DataTable) this.XXjMaterialData.GetIdx(id);
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Each row overwrites num, so the first column of the last row wins.
                    num = Convert.ToInt32(row[0]);
                }
            }
            return num;
        }

        public string GetVer()
        {
            string str = "";
            // Returns the empty string when the store is not set, instead of failing.
            if (this.XXjMaterialData == null)
            {
                return str;
            }
            DataTable table = (DataTable) this.XXjMaterialData.GetVer();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Each row overwrites str, so the last row's first column is the version
                    // returned.
                    str = row[0].ToString();
                }
            }
            return str;
        }

        public bool DeleteByList(string List)
        {
            return this.XXjMaterialData.DeleteByCLM(List);
        }

        public bool DeleteLBBAll()
        {
            if (this.XXjMaterialData != null)
            {
                // A missing store gives false rather than an exception.
                return this.XXjMaterialData.DeleteLLBAll();
            }
            return false;
        }

        public bool DeleteBybm(int lbbm)
        {
            return this.XXjMaterialData.DeleteBybm(lbbm);
        }

        public bool DeleteCLlistBybm(string list)
        {
            return this.XXjMaterialData.DeleteCLlistBybm(list);
        }

        /// <summary>
        /// The table store behind every query here. All methods except GetVer and DeleteLBBAll
        /// dereference it without a null check.
        /// </summary>
        public MyTable<XXJB> XXjMaterialData { get; set; }

        /// <summary>
        /// Holds one XXJCLLB row for InsertCLLBBYlist, where an empty CLLB selects the insert form
        /// that keeps ID.
        /// </summary>
        public class XXJK
        {
            public int ID;
            public int Sort;
            public string LBMC;
            public string CLLB;
            public int ParentID;
            public string LBBM;
        }
    }
}
