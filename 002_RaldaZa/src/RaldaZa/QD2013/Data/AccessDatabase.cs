/*
 * Builds OLE DB connections to an Access database and hands them to the generic Database base
 * class through its constructors. A ready connection string is wrapped directly in an
 * OleDbConnection. A file and password are first turned into a connection string by DbUtils, then
 * connected the same way.
 */
using RaldaZa.Framework.Core.DB;
using Dapper.Rainbow.Access;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

namespace RaldaZa.QD2013.Data
{
    public class AccessDatabase<TDatabase> : Database<TDatabase>
          where TDatabase : Database<TDatabase>, new()
    {
        public DbConnection Connection { get; set; }

        public AccessDatabase()
        {
        }

        public AccessDatabase(string conStr) : base(Connect(conStr))
        {
        }

        public AccessDatabase(string file, string pwd) : base(GetConnection(file, pwd))
        {
        }

        private static string GetConnectString(string dbFile, string connPwd)
        {
            if (File.Exists(dbFile))
            {
                connPwd = "<ACCESS_PASSWORD>";
            }
            return DbUtils.GetOleConnectStr(dbFile, connPwd);
        }

        private static DbConnection GetConnection(string dbFile, string connPwd)
        {
            return Connect(GetConnectString(dbFile, connPwd));
        }

        /// <summary>
        /// Only constructs the connection object without opening it, so opening and disposal are
        /// left to whoever uses it.
        /// </summary>
        private static DbConnection Connect(string str)
        {
            return new OleDbConnection(str);
        }
    }
}
