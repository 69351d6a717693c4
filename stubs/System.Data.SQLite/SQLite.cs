// Stand-in for System.Data.SQLite: its names, handing the work on to Mono.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using M = Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteException : DbException
    {
        public SQLiteException(string message, Exception inner = null) : base(message, inner) { }

        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (M.SqliteException e) { throw new SQLiteException(e.Message, e); }
        }

        internal static void Run(Action f) => Run(() => { f(); return 0; });
    }

    public class SQLiteConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }
        string Get(string key) => TryGetValue(key, out var v) ? v as string : null;
    }

    public class SQLiteConnection : DbConnection
    {
        internal readonly M.SqliteConnection Inner = new M.SqliteConnection();
        string _cs;

        public SQLiteConnection() { }
        public SQLiteConnection(string connectionString) { ConnectionString = connectionString; }

        public static void CreateFile(string databaseFileName) => M.SqliteConnection.CreateFile(databaseFileName);

        public override string ConnectionString
        {
            get => _cs;
            set
            {
                _cs = value;
                // Debian's libsqlite3 has no encryption, so a password is not handed on.
                var b = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                b.Remove("Password");
                Inner.ConnectionString = b.ConnectionString;
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => SQLiteException.Run(Inner.Open);
        public override void Close() => Inner.Close();
        public new SQLiteTransaction BeginTransaction() => (SQLiteTransaction)base.BeginTransaction();
        protected override DbTransaction BeginDbTransaction(IsolationLevel il) =>
            new SQLiteTransaction(this, SQLiteException.Run(() => Inner.BeginTransaction(il)));
        public new SQLiteCommand CreateCommand() => new SQLiteCommand(this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        public override DataTable GetSchema() => Inner.GetSchema();
        public override DataTable GetSchema(string collectionName) => Inner.GetSchema(collectionName);
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) => Inner.GetSchema(collectionName, restrictionValues);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SQLiteTransaction : DbTransaction
    {
        internal readonly M.SqliteTransaction Inner;
        readonly SQLiteConnection _conn;

        internal SQLiteTransaction(SQLiteConnection conn, M.SqliteTransaction inner) { _conn = conn; Inner = inner; }

        protected override DbConnection DbConnection => _conn;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => SQLiteException.Run(Inner.Commit);
        public override void Rollback() => SQLiteException.Run(Inner.Rollback);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SQLiteCommand : DbCommand
    {
        public SQLiteCommand() { }
        public SQLiteCommand(SQLiteConnection connection) { Connection = connection; }
        public SQLiteCommand(string commandText, SQLiteConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public new SQLiteConnection Connection { get; set; }
        public new SQLiteTransaction Transaction { get; set; }
        public new SQLiteParameterCollection Parameters { get; } = new SQLiteParameterCollection();

        protected override DbConnection DbConnection { get => Connection; set => Connection = (SQLiteConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (SQLiteTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;
        public new SQLiteParameter CreateParameter() => new SQLiteParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();
        public override void Prepare() { }
        public override void Cancel() { }

        M.SqliteCommand Build()
        {
            var c = new M.SqliteCommand(CommandText, Connection?.Inner, Transaction?.Inner) { CommandType = CommandType, CommandTimeout = CommandTimeout };
            foreach (SQLiteParameter p in Parameters) c.Parameters.Add(p.ToInner());
            return c;
        }

        public override int ExecuteNonQuery() { using (var c = Build()) return SQLiteException.Run(c.ExecuteNonQuery); }
        public override object ExecuteScalar() { using (var c = Build()) return SQLiteException.Run(c.ExecuteScalar); }
        public new SQLiteDataReader ExecuteReader() => (SQLiteDataReader)base.ExecuteReader();
        public new SQLiteDataReader ExecuteReader(CommandBehavior behavior) => (SQLiteDataReader)base.ExecuteReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Build();
            return new SQLiteDataReader(SQLiteException.Run(() => c.ExecuteReader(behavior)), c);
        }
    }

    public class SQLiteParameter : DbParameter
    {
        DbType? _dbType;

        public SQLiteParameter() { }
        public SQLiteParameter(string parameterName, DbType dbType) { ParameterName = parameterName; DbType = dbType; }
        public SQLiteParameter(string parameterName, DbType dbType, int size) : this(parameterName, dbType) { Size = size; }
        public SQLiteParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public override DbType DbType { get => _dbType ?? DbType.String; set => _dbType = value; }
        public override void ResetDbType() => _dbType = null;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        // With no DbType given, Mono's provider takes the type from the value, as System.Data.SQLite does.
        internal M.SqliteParameter ToInner()
        {
            var p = _dbType.HasValue ? new M.SqliteParameter(ParameterName, _dbType.Value) { Value = Value } : new M.SqliteParameter(ParameterName, Value);
            p.Direction = Direction; p.Size = Size; p.SourceColumn = SourceColumn; p.SourceVersion = SourceVersion;
            return p;
        }
    }

    public class SQLiteParameterCollection : DbParameterCollection
    {
        readonly List<SQLiteParameter> _list = new List<SQLiteParameter>();

        public override int Count => _list.Count;
        public override object SyncRoot => ((ICollection)_list).SyncRoot;
        public SQLiteParameter Add(SQLiteParameter parameter) { _list.Add(parameter); return parameter; }
        public override int Add(object value) { _list.Add((SQLiteParameter)value); return _list.Count - 1; }
        public void AddRange(SQLiteParameter[] values) => _list.AddRange(values);
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _list.Clear();
        public override bool Contains(object value) => _list.Contains(value as SQLiteParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _list.GetEnumerator();
        public override int IndexOf(object value) => _list.IndexOf(value as SQLiteParameter);
        public override int IndexOf(string parameterName) => _list.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => _list.Insert(index, (SQLiteParameter)value);
        public override void Remove(object value) => _list.Remove(value as SQLiteParameter);
        public override void RemoveAt(int index) => _list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _list.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => _list[index];
        protected override DbParameter GetParameter(string parameterName) => _list[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => _list[index] = (SQLiteParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _list[IndexOf(parameterName)] = (SQLiteParameter)value;
    }

    public class SQLiteDataReader : DbDataReader
    {
        readonly M.SqliteDataReader _r;
        readonly M.SqliteCommand _cmd;

        internal SQLiteDataReader(M.SqliteDataReader r, M.SqliteCommand cmd) { _r = r; _cmd = cmd; }

        public override int Depth => _r.Depth;
        public override int FieldCount => _r.FieldCount;
        public override bool HasRows => _r.HasRows;
        public override bool IsClosed => _r.IsClosed;
        public override int RecordsAffected => _r.RecordsAffected;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool Read() => SQLiteException.Run(_r.Read);
        public override bool NextResult() => SQLiteException.Run(_r.NextResult);
        // Mono's provider types REAL columns as float; System.Data.SQLite gives them as double, read at full precision.
        bool IsReal(int ordinal) => _r.GetFieldType(ordinal) == typeof(float);

        public override DataTable GetSchemaTable()
        {
            var t = _r.GetSchemaTable();
            if (t != null && t.Columns.Contains("DataType"))
                foreach (DataRow row in t.Rows)
                    if ((row["DataType"] as Type) == typeof(float)) row["DataType"] = typeof(double);
            return t;
        }
        public override void Close() { _r.Close(); _cmd.Dispose(); }
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override string GetName(int ordinal) => _r.GetName(ordinal);
        public override int GetOrdinal(string name) => _r.GetOrdinal(name);
        public override string GetDataTypeName(int ordinal) => _r.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => IsReal(ordinal) ? typeof(double) : _r.GetFieldType(ordinal);
        public override bool IsDBNull(int ordinal) => _r.IsDBNull(ordinal);
        public override object GetValue(int ordinal) => IsReal(ordinal) && !_r.IsDBNull(ordinal) ? _r.GetDouble(ordinal) : _r.GetValue(ordinal);

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override bool GetBoolean(int ordinal) => _r.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => _r.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => _r.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override DateTime GetDateTime(int ordinal) => _r.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => _r.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => _r.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => _r.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => _r.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => _r.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => _r.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => _r.GetInt64(ordinal);
        public override string GetString(int ordinal) => _r.GetString(ordinal);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter(SQLiteCommand cmd) { SelectCommand = cmd; }
        public new SQLiteCommand SelectCommand { get => (SQLiteCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
