using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace RaldaZa.QD2013.QDCommon.DatabaseSqlite
{
    /// <summary>
    /// 读取报表数据库(SQLite)：全部表，及指定的视图
    /// </summary>
    public static class ReportDatasetHelper
    {
        public static Dictionary<string, DataTable> PrepareData(string dbPath, string views)
        {
            string[] names = (views ?? "").Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
            return Load(dbPath, n => names.Contains(n, StringComparer.OrdinalIgnoreCase)).ToDictionary(t => t.TableName);
        }

        public static List<DataTable> PrepareData2(string dbPath)
        {
            return Load(dbPath, n => true);
        }

        private static List<DataTable> Load(string dbPath, Func<string, bool> takeView)
        {
            var tables = new List<DataTable>();
            using (var conn = new SQLiteConnection("Data Source=" + dbPath))
            {
                conn.Open();
                var names = new List<string>();
                using (var cmd = new SQLiteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string name = reader.GetString(0);
                        if (reader.GetString(1) == "table" || takeView(name)) names.Add(name);
                    }
                }
                foreach (string name in names)
                {
                    using (var cmd = new SQLiteCommand("SELECT * FROM [" + name + "]", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        var table = new DataTable(name);
                        table.Load(reader);
                        tables.Add(table);
                    }
                }
            }
            return tables;
        }
    }
}
