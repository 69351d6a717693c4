using System.Data;
using System.Data.SQLite;
using System.IO;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Report.GenerateData
{
    /// <summary>
    /// 生成报表数据：在报表数据库中按数据源配置的 Sql 重建各报表数据表
    /// </summary>
    public class GenerateDataHelper
    {
        public IDocumentWorkspace Workspace { get; set; }
        public string DbFile { get; private set; }
        public bool IsGenerateData { get; set; }
        public GcCatalog FocusedCatalog { get; set; }
        public GcCatalog ActiveCatalog { get; set; }
        public PrintSetup PrintSetup { get; set; } = new PrintSetup();

        public void InitDb(string dbFile)
        {
            DbFile = dbFile;
            if (!File.Exists(dbFile))
            {
                SQLiteConnection.CreateFile(dbFile);
            }
        }

        public void GenerateData(WaitDialogChanger waiter, string dataFile, string reportStyle)
        {
            DataSourceConfig.Register();
            using (var conn = Open(DbFile ?? dataFile))
            {
                foreach (DataElement data in DataSourceConfig.DataElements.Values)
                {
                    if (string.IsNullOrEmpty(data.Sql)) continue;
                    if (waiter != null) waiter.SetDescription(data.Name);
                    Execute(conn, "DROP TABLE IF EXISTS [" + data.Name + "]");
                    Execute(conn, "CREATE TABLE [" + data.Name + "] AS " + data.Sql);
                }
            }
            IsGenerateData = true;
        }

        /// <summary>
        /// 执行查询，返回结果表的列
        /// </summary>
        public DataColumnCollection GetColumns(string dbFile, string sql, out DataTable table)
        {
            table = new DataTable();
            using (var conn = Open(dbFile))
            using (var cmd = new SQLiteCommand(sql, conn))
            using (var reader = cmd.ExecuteReader())
            {
                table.Load(reader);
            }
            return table.Columns;
        }

        private static SQLiteConnection Open(string dbFile)
        {
            var conn = new SQLiteConnection("Data Source=" + dbFile);
            conn.Open();
            return conn;
        }

        private static void Execute(SQLiteConnection conn, string sql)
        {
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
