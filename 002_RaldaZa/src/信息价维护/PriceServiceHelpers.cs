using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护
{
    // Helpers the price window's pieces call by these names.
    internal static class Debug
    {
        internal static void LogException(Exception exception) => System.Diagnostics.Trace.WriteLine(exception);
    }

    internal static class PriceServiceExtensions
    {
        internal static void SetTooltip(this ToolStripItem item, string text) => item.ToolTipText = text;

        // A row's columns copied to the writable properties of the same name.
        internal static T ToModel<T>(this DataRow row) where T : new()
        {
            T model = new T();
            foreach (DataColumn column in row.Table.Columns)
            {
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName);
                if (property == null || !property.CanWrite || row[column] == DBNull.Value)
                    continue;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(model, Convert.ChangeType(row[column], type), null);
            }
            return model;
        }
    }

    // The string switch's hash (FNV-1a), as the compiler's own helper computes it.
    internal static class StringHashHelper
    {
        internal static uint ComputeStringHash(string s)
        {
            uint hash = 2166136261;
            if (s != null)
            {
                foreach (char c in s)
                    hash = (c ^ hash) * 16777619;
            }
            return hash;
        }
    }

    // Runs a statement with its parameters inside the caller's transaction.
    internal static class DBHelper_PS2
    {
        internal static int ExecuteNonQuery(string sql, List<SQLiteParameter> parameters, SQLiteTransaction tx)
        {
            using (var cmd = new SQLiteCommand(sql, (SQLiteConnection)tx.Connection) { Transaction = tx })
            {
                foreach (SQLiteParameter parameter in parameters)
                    cmd.Parameters.Add(parameter);
                return cmd.ExecuteNonQuery();
            }
        }
    }

    // Where the price files of each area are kept.
    internal static class XxjFileGenerator
    {
        internal static string GetXxjXqwPath() => QdPath.GetSystemInfoPricePath();
    }

    // The price database the window starts with.
    internal static class StartFileClass
    {
        internal static string QD2013Connection => QdPath.GetXXJDbPath();
    }
}
