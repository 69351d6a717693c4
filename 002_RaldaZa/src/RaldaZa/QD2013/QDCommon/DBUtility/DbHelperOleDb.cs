using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace RaldaZa.QD2013.QDCommon.DBUtility
{
    /// <summary>
    /// OLE DB 数据访问
    /// </summary>
    public static class DbHelperOleDb
    {
        /// <summary>
        /// ExecuteSql 与 ExecuteSqlTran 所用的连接字符串
        /// </summary>
        public static string connectionString;

        /// <summary>
        /// The reader closes its connection when it is disposed.
        /// </summary>
        public static OleDbDataReader ExecuteReader(string connStr, string sql)
        {
            var conn = new OleDbConnection(connStr);
            var cmd = new OleDbCommand(sql, conn);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static DataTable QueryTable(string connStr, string sql)
        {
            var dt = new DataTable();
            using (var adapter = new OleDbDataAdapter(sql, connStr))
                adapter.Fill(dt);
            return dt;
        }

        public static int ExecuteSql(string sql)
        {
            using (var conn = new OleDbConnection(connectionString))
            using (var cmd = new OleDbCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs every statement in one transaction; any failure rolls all back and rethrows.
        /// </summary>
        public static void ExecuteSqlTran(ArrayList sqlList)
        {
            using (var conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                using (var tx = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (string sql in sqlList)
                            using (var cmd = new OleDbCommand(sql, conn, tx))
                                cmd.ExecuteNonQuery();
                        tx.Commit();
                    }
                    catch
                    {
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
