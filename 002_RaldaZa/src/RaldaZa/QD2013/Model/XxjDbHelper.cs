/*
 * Reads and writes the xxj table of a Jet OLE DB database file through the shared DbHelperOleDb
 * helper. Every public method first builds a connection string by filling the database path into
 * the template from CaseLinkStr. The read methods pass that string with each call, while Update,
 * XXJUpdate2, Insert, Delete and DeleteAll assign it to the static DbHelperOleDb.connectionString
 * before executing, so their SQL runs against whichever path was assigned last. GetXxj, GetXxj2
 * and GetXxjDictionary share GetXXjRows, which turns the reader into XxjRow objects, and each
 * copies those fields into material objects in its own way. Text values are placed inside quoted
 * SQL literals only after SqlText has escaped them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using RaldaZa.Framework.Core.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.DBUtility;

namespace RaldaZa.QD2013.Model
{
    public static partial class XxjDbHelper
    {
        #region Private Methods

        //判断当前系统为32位还是64位
        private static string CaseLinkStr()
        {
            // Picks one of two connection string templates by process bitness. Both keep a {0}
            // placeholder that callers fill with the database path through string.Format, and only
            // the 32-bit template carries Excel extended properties.
            if (Runtime.Is64BitProcess)
            {
                //64位
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Mode=ReadWrite;Persist Security info=False;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            }
            //32为
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties = 'Excel 8.0;HDR=NO;IMEX=1';Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        }

        //SQL 文本值转义
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, for
            // example O'Neil becomes O''Neil. Convert.ToString turns null into an empty string, so
            // a null value is written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// 获取箭头的Idx，默认为0
        /// v15.6.7.6 添加
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public static int GetMaxIdx(string dbPath)
        {
            // Reads through its own connection string and leaves the shared static connection
            // string unchanged.
            var connstr = string.Format(CaseLinkStr(), dbPath);
            var sql = "select max(idx) as MaxID from xxj";
            var idx = 0;
            using (var dr = DbHelperOleDb.ExecuteReader(connstr, sql))
            {
                // If the helper returns no reader, the method falls through and returns the
                // default of 0.
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // The aggregate yields a single row, so the loop runs at most once and idx
                        // takes that one value.
                        idx = dr[0].ToInt();
                    }
                }
            }
            return idx;
        }

        /// <summary>
        /// Holds one xxj record as produced by GetXXjRows. GetXxj, GetXxj2 and GetXxjDictionary
        /// copy its fields into material objects, each with a different mapping.
        /// </summary>
        public class XxjRow
        {
            /// <summary>
            /// 材料编号
            /// </summary>
            public string CLBH { get; set; }

            public double CLDJ { get; set; }

            public double bhscldj { get; set; }

            public double SQDJ { get; set; }

            public double SHDJ { get; set; }

            public string JGM { get; set; }

            public string FDJ { get; set; }

            public string bhsFDJ { get; set; }

            public int Idx { get; set; }

            public string CLM { get; set; }

            public string PP { get; set; }

            public string BZ { get; set; }

        }

        public class XXJCllbRow
        {
            public int ID { get; set; }

            public int SortID { get; set; }

            public string LBBM { get; set; }

            public string CLLB { get; set; }

            public int ParentID { get; set; }

            public string LBMC { get; set; }
        }


        /// <summary>
        /// Returns null, not an empty list, when the file is missing, the reader is null or the
        /// table has no rows, so each caller has to test for null. If dbPath is not a string, the
        /// as cast gives null and File.Exists(null) returns false.
        /// </summary>
        private static List<XxjRow> GetXXjRows(object dbPath)
        {
            //以下验证可能没有必要了，上级函数已经验证过
            if (!File.Exists(dbPath as string)) return null;
            //1 得到连接字符串
            //2 返回
            var connstr = string.Format(CaseLinkStr(), dbPath);
            var sql = "select * from xxj";
            using (var dr = DbHelperOleDb.ExecuteReader(connstr, sql))
            {
                if (dr != null && dr.HasRows)
                {
                    // The rows are materialised into the list before the using block disposes the
                    // reader.
                    return dr.ToList<XxjRow>();
                }
            }
            return null;
        }

        /// <summary>
        /// 获取信息价库下的所有信息价目录信息
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public static DataTable GetXxjCatalog(string dbPath)
        {
            // Returns null for a missing file; otherwise the whole xxj table is loaded into a
            // DataTable.
            if (!File.Exists(dbPath)) return null;

            var connstr = string.Format(CaseLinkStr(), dbPath);
            var sql = "select * from xxj";
            using (var dt = DbHelperOleDb.QueryTable(connstr, sql))
            {
                return dt;
            }
        }


        /// <summary>
        /// 获取数据库中信息价（信6信5）
        /// </summary>
        /// <returns></returns>
        public static List<XXJMaterialData> GetXxj2(string dbPath)
        {
            // The list is created before reading, so callers get an empty list rather than null
            // when the file is missing or holds no rows.
            var items = new List<XXJMaterialData>();

            var rows = GetXXjRows(dbPath);

            if (rows != null)
            {
                foreach (var row in rows)
                {
                    // Rows without a material name (CLM) are skipped.
                    if (string.IsNullOrEmpty(row.CLM) || string.IsNullOrEmpty(row.CLM))
                    {
                        continue;
                    }
                    // In this mapping DJ comes from CLDJ and PP is carried over. GetXxjDictionary
                    // takes DJ from SHDJ and GetXxj takes it from SQDJ.
                    var xxj = new XXJMaterialData()
                    {
                        CLINFOBH = row.JGM,
                        SQDJ = row.SQDJ,
                        DJ = row.CLDJ,
                        SHDJ = row.SHDJ,
                        FDJ = row.FDJ,
                        BHSFDJ = row.bhsFDJ,
                        BH = row.CLBH,
                        Idx = row.Idx,
                        CLM = row.CLM,
                        PP = row.PP,
                        BZ = row.BZ
                    };
                    items.Add(xxj);
                }

            }
            return items;
        }

        /// <summary>
        /// 获取数据库中信息价(信读取)
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, XXJMaterialData> GetXxjDictionary(string dbPath)
        {
            var dic = new Dictionary<string, XXJMaterialData>();

            var rows = GetXXjRows(dbPath);

            if (rows != null)
            {
                foreach (var row in rows)
                {
                    // Rows with an empty CLM are skipped because CLM is the dictionary key.
                    if (string.IsNullOrEmpty(row.CLM)) continue;
                    var clm = row.CLM;

                    // The first row wins for each CLM. For example, if rows with Idx 1 and Idx 2
                    // share CLM "steel", only the Idx 1 row is kept and the later one is ignored.
                    if (!dic.ContainsKey(clm))
                    {
                        // DJ is taken from SHDJ, and PP is not copied in this mapping.
                        var xxj = new XXJMaterialData()
                        {
                            CLINFOBH = row.JGM,
                            SQDJ = row.SQDJ,
                            DJ = row.SHDJ,
                            SHDJ = row.SHDJ,
                            FDJ = row.FDJ,
                            BHSFDJ = row.bhsFDJ,
                            CLM = clm,
                            Idx = row.Idx,
                            BH = row.CLBH,
                            BZ = row.BZ
                        };
                        dic.Add(clm, xxj);
                    }
                }
            }

            return dic;
        }


        /// <summary>
        /// 获取数据库中信息价
        /// </summary>
        /// <returns></returns>
        public static List<XXJMaterial> GetXxj(string dbPath)
        {
            //无码表时不能导入，需导入码表
            if (JjUtils.JjData == null) return null;
            //1 得到Xxj的取材料
            //2 转换为IMaterialData，并转换为XXJMaterial
            var rows = GetXXjRows(dbPath);
            // Null is returned only when JjUtils.JjData is null. Past that check the result is a
            // list, which is empty when no row resolves to a known material.
            var list = new List<XXJMaterial>();
            if (rows != null)
            {
                foreach (var row in rows)
                {
                    // Rows without a material code are dropped before conversion.
                    if (string.IsNullOrEmpty(row.CLBH)) continue;
                    // The converted code is used both to look up the material and as the BH of the
                    // result, so the item carries the converted code rather than the raw CLBH.
                    var oldCode = ClBmUtils.ToNewBm(row.CLBH);
                    if (!string.IsNullOrEmpty(oldCode))
                    {
                        // Rows whose converted code has no entry in Jj17Data are silently left
                        // out.
                        var md = JjUtils.Jj17Data.GetMaterialData(oldCode, "");
                        if (md != null)
                        {
                            // Starts from the looked-up material data and then overrides the price
                            // fields. Here DJ is set from SQDJ and QKBH is blanked.
                            var xxj = new XXJMaterial(md)
                            {
                                CLINFOBH = row.JGM,
                                SQDJ = row.SQDJ,
                                DJ = row.SQDJ,
                                SHDJ = row.SHDJ,
                                QKBH = "",
                                FDJ = row.FDJ,
                                BHSFDJ = row.bhsFDJ,
                                BH = oldCode
                            };
                            list.Add(xxj);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 判断默认的ReaderData中是否存在columnName列
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool ReaderExists(OleDbDataReader dr, string columnName)
        {

            // Scans the columns one by one with an exact, case-sensitive comparison. A reader with
            // no fields returns false.
            for (var i = 0; i < dr.FieldCount; i++)
            {
                if (dr.GetName(i).Equals(columnName))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 更新单条记录
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="xxj"></param>
        /// <param name="columnName">更新的列名，为空或不支持时不更新</param>
        /// <returns></returns>
        public static bool Update(string dbPath, IMaterialData xxj, string columnName = null)
        {
            if (!File.Exists(dbPath)) return false;
            // Sets the shared static connection string that the ExecuteSql call below relies on,
            // so it must happen before that call.
            DbHelperOleDb.connectionString = string.Format(CaseLinkStr(), dbPath);

            string sql = string.Empty;
            // Upper-casing makes the column argument case-insensitive. A null or unrecognised name
            // matches no case and leaves sql empty, so the method returns false without touching
            // the database.
            columnName = columnName?.ToUpper();
            switch (columnName)
            {
                // In this method, rows are matched by CLBH against xxj.BH.
                case "CLINFOBH":
                    sql = string.Format("update xxj set CLINFOBH='{0}' where CLBH='{1}'", SqlText(xxj.CLINFOBH), SqlText(xxj.BH));
                    break;
                case "DJ":
                    // Numeric values are formatted straight into a quoted literal, using the
                    // current culture's number format; only string values pass through SqlText.
                    sql = string.Format("update xxj set DJ='{0}' where CLBH='{1}'", xxj.DJ, SqlText(xxj.BH));
                    break;
                case "BHSFDJ":
                    sql = string.Format("update xxj set BHSFDJ='{0}' where CLBH='{1}'", SqlText(xxj.BHSFDJ), SqlText(xxj.BH));
                    break;
                case "FDJ":
                    sql = string.Format("update xxj set FDJ='{0}' where CLBH='{1}'", SqlText(xxj.FDJ), SqlText(xxj.BH));
                    break;
                case "SQDJ":
                    sql = string.Format("update xxj set SQDJ='{0}' where CLBH='{1}'", xxj.SQDJ, SqlText(xxj.BH));
                    break;

                // The CLDJ key writes the SHDJ column from xxj.SHDJ.
                case "CLDJ":
                    sql = string.Format("update xxj set SHDJ='{0}' where CLBH='{1}'", xxj.SHDJ, SqlText(xxj.BH));
                    break;
                case "IDX":
                    sql = string.Format("update xxj set Idx='{0}' where CLBH='{1}'", xxj.Idx, SqlText(xxj.BH));
                    break;
            }
            if (string.IsNullOrEmpty(sql)) return false;
            var ret = DbHelperOleDb.ExecuteSql(sql);
            // Returns true only if at least one row changed. A BH with no matching CLBH affects 0
            // rows and gives false.
            return ret > 0;
        }

        /// <summary>
        /// 更新单条记录
        /// 新的xxj接口 TEXT	REAL REAL REAL REAL TEXT TEXT TEXT TEXT INT  CLBH[TEXT], CLM[REAL] CLINFOBH[REAL] SQDJ[REAL] SHDJ[REAL] QKBH[TEXT] FDJ[TEXT] bhsFDJ[TEXT] PP[TEXT] Idx[INT]
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="xxj"></param>
        /// <param name="columnName">更新的列名，为空或不支持时不更新</param>
        /// <returns></returns>
        public static bool XXJUpdate2(string dbPath, IMaterialData xxj, string columnName = null)
        {
            if (!File.Exists(dbPath)) return false;
            // Same flow as Update, but here rows are matched by CLM, which lets the CLBH column
            // itself be rewritten.
            DbHelperOleDb.connectionString = string.Format(CaseLinkStr(), dbPath);

            string sql = string.Empty;
            columnName = columnName?.ToUpper();
            switch (columnName)
            {
                case "CLINFOBH":
                    sql = string.Format("update xxj set CLINFOBH='{0}' where CLM='{1}'", SqlText(xxj.CLINFOBH), SqlText(xxj.CLM));
                    break;
                // Writes xxj.BH into CLBH for the row whose CLM matches.
                case "CLBH":
                    sql = string.Format("update xxj set CLBH='{0}' where CLM='{1}'", SqlText(xxj.BH), SqlText(xxj.CLM));
                    break;
                case "DJ":
                    sql = string.Format("update xxj set DJ='{0}' where CLM='{1}'", xxj.DJ, SqlText(xxj.CLM));
                    break;
                case "BZ":
                    sql = string.Format("update xxj set BZ='{0}' where CLM='{1}'", SqlText(xxj.BZ), SqlText(xxj.CLM));
                    break;
                case "BHSFDJ":
                    sql = string.Format("update xxj set BHSFDJ='{0}' where CLM='{1}'", SqlText(xxj.BHSFDJ), SqlText(xxj.CLM));
                    break;
                case "FDJ":
                    sql = string.Format("update xxj set FDJ='{0}' where CLM='{1}'", SqlText(xxj.FDJ), SqlText(xxj.CLM));
                    break;
                case "SQDJ":
                    sql = string.Format("update xxj set SQDJ='{0}' where CLM='{1}'", xxj.SQDJ, SqlText(xxj.CLM));
                    break;
                // Unlike Update, the SHDJ key here writes SHDJ directly.
                case "SHDJ":
                    sql = string.Format("update xxj set SHDJ='{0}' where CLM='{1}'", xxj.SHDJ, SqlText(xxj.CLM));
                    break;
                case "IDX":
                    sql = string.Format("update xxj set Idx='{0}' where CLM='{1}'", xxj.Idx, SqlText(xxj.CLM));
                    break;
            }
            // An unsupported or null column name leaves sql empty and returns false before any SQL
            // runs.
            if (string.IsNullOrEmpty(sql)) return false;
            var ret = DbHelperOleDb.ExecuteSql(sql);
            return ret > 0;
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="xxjs"></param>
        /// <returns></returns>
        public static bool Insert(string dbPath, List<IMaterialData> xxjs)
        {
            if (!File.Exists(dbPath)) return false;

            // The statements built below run against this shared static connection string.
            DbHelperOleDb.connectionString = string.Format(CaseLinkStr(), dbPath);

            var arrayList = new ArrayList();
            foreach (var md in xxjs)
            {
                // Builds one insert per item. SHDJ, CLM, PP and BZ are not written, so those
                // columns get whatever the table supplies by default.
                arrayList.Add(string.Format("insert into xxj(CLBH,CLINFOBH,DJ,SQDJ,FDJ,BHSFDJ,Idx) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                    SqlText(md.BH), SqlText(md.CLINFOBH), md.DJ, md.SQDJ, SqlText(md.FDJ), SqlText(md.BHSFDJ), md.Idx));
            }
            // All inserts are handed to ExecuteSqlTran as one batch. An empty input list produces
            // an empty batch.
            DbHelperOleDb.ExecuteSqlTran(arrayList);
            // The return value depends only on the file check; the outcome of ExecuteSqlTran is
            // not examined.
            return true;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="xxjs"></param>
        /// <returns></returns>
        public static bool Delete(string dbPath, List<IMaterialData> xxjs)
        {
            if (!File.Exists(dbPath)) return false;

            DbHelperOleDb.connectionString = string.Format(CaseLinkStr(), dbPath);

            var arrayList = new ArrayList();
            foreach (var md in xxjs)
            {
                // Deletes by material code, so every row sharing that CLBH is removed, not just
                // one.
                arrayList.Add(string.Format("delete xxj where clbh='{0}'", SqlText(md.BH)));
            }
            DbHelperOleDb.ExecuteSqlTran(arrayList);
            return true;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public static bool DeleteAll(string dbPath)
        {
            if (!File.Exists(dbPath)) return false;

            DbHelperOleDb.connectionString = string.Format(CaseLinkStr(), dbPath);

            var arrayList = new ArrayList();
            // A batch with a single statement that removes every row of xxj.
            arrayList.Add(string.Format("delete xxj"));
            DbHelperOleDb.ExecuteSqlTran(arrayList);
            return true;
        }

        /// <summary>
        /// 读取数据库中保存的版本信息
        /// </summary>
        /// <param name="dbPath"></param>
        public static string GetVer(string dbPath)
        {
            // Returns null for a missing file, and also when the Ver table yields no rows.
            if (!File.Exists(dbPath)) return null;

            var connstr = string.Format(CaseLinkStr(), dbPath);
            var sql = "select ver from Ver";
            string ret = null;
            using (var dr = DbHelperOleDb.ExecuteReader(connstr, sql))
            {
                if (dr != null)
                {
                    // If several rows exist, the loop keeps the value from the last row read.
                    while (dr.Read())
                    {
                        ret = dr[0].ToString();
                    }
                }
            }
            return ret;
        }
        

    }
}
