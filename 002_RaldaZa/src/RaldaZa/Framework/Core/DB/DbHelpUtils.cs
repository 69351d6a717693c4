/*
 * Maps a database kind to its ADO.NET provider factory, either by invariant provider name or
 * through an extension method on DbProviderType.
 */
using System.Data.Common;

namespace RaldaZa.Framework.Core.DB
{
    public static class DbHelpUtils
    {
        public static DbProviderFactory GetDbProviderFactory(string providername)
        {
            return DbProviderFactories.GetFactory(providername);
        }
        /// <summary>
        /// Each case resolves a fixed invariant name through DbProviderFactories, which throws if
        /// that provider is not registered. Both SQL Server kinds share SqlClient.
        /// </summary>
        public static DbProviderFactory GetDbProviderFactory(this DbProviderType dbProviderType)
        {
            DbProviderFactory a = null;
			switch (dbProviderType)
            {
                case DbProviderType.SqLite:
                    a = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SQLite");
                    break;
                case DbProviderType.SqlServer2000:
                case DbProviderType.SqlServer:
                    a = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient");
                    break;
                case DbProviderType.Oracle:
                    a = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OracleClient");
                    break;
                case DbProviderType.OleDb:
                    a = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
                    break;
                // Any unlisted DbProviderType value falls back to the SqlClient factory instead of
                // failing.
                default:
                    a = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient");
                    break;
            }
            return a;
        }
    }
}
