/*
 * Reads the 下限 and 上限 columns of the jjzb table in an external database file into lists of a
 * caller-chosen type. Each public reader checks that the file exists and that JjUtils.JjData is
 * loaded. It then formats the query from GetSqlFromToFormat and passes it to
 * DbHelperOleDb.ExecuteReader with its own second argument. Every failure path returns null, never
 * an empty list.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon.DBUtility;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace RaldaZa.QD2013.QDCommon.Utils
{
    public static class ZpsClDbHelper
    {
        /// <summary>
        /// The 64-bit form brackets both the path and the table name, while the 32-bit form quotes
        /// the table; {0} receives the database path.
        /// </summary>
        private static string GetSqlFromToFormat()
        {
            return Runtime.Is64BitProcess ? "SELECT 下限,上限 FROM [{0}].[jjzb]" : "SELECT 下限,上限 FROM {0}.'jjzb'";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<T> GetZcData<T>(string dbPath) where T : new()
        {
            // A missing file or an unloaded JjUtils.JjData yields null, so callers must check for
            // null.
            if (!File.Exists(dbPath))
            {
                return null;
            }
            if (JjUtils.JjData == null)
            {
                return null;
            }

            // For dbPath d.mdb in a 64-bit process this gives SELECT 下限,上限 FROM [d.mdb].[jjzb].
            string fromSql = string.Format(GetSqlFromToFormat(), dbPath);
            string zpsSql = "01材料";

            using (OleDbDataReader odr = DbHelperOleDb.ExecuteReader(fromSql, zpsSql))
            {
                // A null reader or a reader without rows also returns null; the using block
                // disposes the reader on every return.
                if (odr != null && odr.HasRows)
                {
                    return odr.ToList<T>(null, null);
                }
            }
            return null;
        }

        public static List<T> GetZcCatalog<T>(string dbPath) where T : new()
        {
            if (!File.Exists(dbPath))
            {
                return null;
            }
            if (JjUtils.JjData == null)
            {
                return null;
            }

            string fromSql = string.Format(GetSqlFromToFormat(), dbPath);
            // Same steps as GetZcData; only this second argument differs.
            string zpsSql = "01人工";

            using (OleDbDataReader odr = DbHelperOleDb.ExecuteReader(fromSql, zpsSql))
            {
                if (odr != null && odr.HasRows)
                {
                    return odr.ToList<T>(null, null);
                }
            }
            return null;
        }

        public static List<T> GetChildZcData<T>(string dbPath) where T : new()
        {
            if (!File.Exists(dbPath))
            {
                return null;
            }

            if (JjUtils.JjData == null)
            {
                return null;
            }

            string fromSql = string.Format(GetSqlFromToFormat(), dbPath);
            string zpsSql = "01人工+机械";

            using (OleDbDataReader odr = DbHelperOleDb.ExecuteReader(fromSql, zpsSql))
            {
                if (odr != null && odr.HasRows)
                {
                    return odr.ToList<T>(null, null);
                }
            }

            return null;
        }



    }
}
