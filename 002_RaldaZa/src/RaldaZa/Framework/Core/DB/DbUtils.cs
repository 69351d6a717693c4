/*
 * Builds Jet OLE DB connection strings from a database file path and an optional password.
 */
namespace RaldaZa.Framework.Core.DB
{
    public static class DbUtils
    {
        public static string OleDbConnectStrFormat;
        static DbUtils()
        {
            DbUtils.OleDbConnectStrFormat = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
        }
        public static string GetOleConnectStr(string dbpath, string pwd = "")
        {
            string a = null;
            a = string.Format(DbUtils.OleDbConnectStrFormat, dbpath);
            if (!string.IsNullOrEmpty(pwd))
            {
                // A null or empty password leaves only the format with the path filled in.
                a = a + ";Jet OLEDB:Database Password=" + pwd;
            }
            return a;
        }
        public static string GetOleConnectFormatStr()
        {
            return DbUtils.OleDbConnectStrFormat;
        }
    }
}
