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
                WriteCatalogData(conn, FocusedCatalog ?? ActiveCatalog ?? (Workspace == null ? null : Workspace.ActiveCatalog));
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
        /// 报表的基础数据：目录下的清单项（清单）及其造价汇总表的费用（造价汇总）
        /// </summary>
        private static void WriteCatalogData(SQLiteConnection conn, GcCatalog catalog)
        {
            Execute(conn, "DROP TABLE IF EXISTS [清单]");
            Execute(conn, "CREATE TABLE [清单] (XH INTEGER, BH TEXT, MC TEXT, DW TEXT, SL REAL, DJ REAL, HJ REAL)");
            Execute(conn, "DROP TABLE IF EXISTS [造价汇总]");
            Execute(conn, "CREATE TABLE [造价汇总] (XH INTEGER, BH TEXT, MC TEXT, HJ REAL)");
            if (catalog == null) return;
            using (var tran = conn.BeginTransaction())
            {
                int xh = 0;
                catalog.ForEachXmItems(x =>
                {
                    if (x.IsQdx())
                        Insert(conn, "INSERT INTO [清单] VALUES (@XH, @BH, @MC, @DW, @SL, @DJ, @HJ)", ++xh, x.BH, x.MC, x.DW, x.SL, x.DJ, x.HJ);
                });
                xh = 0;
                foreach (FyTable table in catalog.FyTables)
                {
                    if (table.FyType != FyTableType.FyZjhz) continue;
                    table.FyItems.ForEachFyItems(fy => Insert(conn, "INSERT INTO [造价汇总] VALUES (@XH, @BH, @MC, @HJ)", ++xh, fy.BH, fy.MC, fy.HJ));
                }
                tran.Commit();
            }
        }

        private static void Insert(SQLiteConnection conn, string sql, params object[] values)
        {
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                var names = System.Text.RegularExpressions.Regex.Matches(sql, "@[A-Z]+");
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.Add(new SQLiteParameter(names[i].Value, values[i] ?? System.DBNull.Value));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 报表的参数表达式：目录各计算变量的 名=值，以 $ 分隔
        /// </summary>
        public string MakeReportParamExpression(Document document, GcCatalog catalog)
        {
            if (catalog == null || catalog.CalcedInfo == null) return "";
            var pairs = new System.Collections.Generic.List<string>();
            foreach (var item in catalog.CalcedInfo.GetInfoItems())
                pairs.Add(item.Code + "=" + item.Value);
            return string.Join("$", pairs);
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
