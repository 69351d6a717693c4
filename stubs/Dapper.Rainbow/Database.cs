// Stand-in for the Dapper.Rainbow library (no registry here serves it): a database whose table
// properties are filled by name, over Dapper; only the members the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace Dapper.Rainbow
{
    public abstract class Database<TDatabase> : IDisposable where TDatabase : Database<TDatabase>, new()
    {
        public class Table<T>
        {
            protected Database<TDatabase> database;
            private readonly string likelyTableName;

            public Table(Database<TDatabase> database, string likelyTableName)
            {
                this.database = database;
                this.likelyTableName = likelyTableName;
            }

            public string TableName
            {
                get { return likelyTableName; }
            }

            public virtual long? Insert(object data)
            {
                var names = GetParamNames(data);
                names.Remove("Id");
                names.Remove("ID");
                return database.InsertAndGetId("insert into " + TableName + " (" + string.Join(",", names) + ") values (" + string.Join(",", names.Select(p => "@" + p)) + ")", data);
            }

            public int Update(long id, object data)
            {
                var param = new DynamicParameters(data);
                param.Add("Id", id);
                var names = GetParamNames(data).Where(p => !string.Equals(p, "Id", StringComparison.OrdinalIgnoreCase));
                return database.Execute("update " + TableName + " set " + string.Join(",", names.Select(p => p + " = @" + p)) + " where Id = @Id", param);
            }

            public bool Delete(long id)
            {
                return database.Execute("delete from " + TableName + " where Id = @id", new { id }) > 0;
            }

            public IEnumerable<T> All()
            {
                return database.Query<T>("select * from " + TableName);
            }

            public IEnumerable<T> Select(string where)
            {
                var w = where.TrimStart().StartsWith("where", StringComparison.OrdinalIgnoreCase) ? where : "where " + where;
                return database.Query<T>("select * from " + TableName + " " + w);
            }

            protected static List<string> GetParamNames(object o)
            {
                var dp = o as DynamicParameters;
                if (dp != null)
                    return dp.ParameterNames.ToList();
                return o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .Where(p => p.GetGetMethod(false) != null).Select(p => p.Name).ToList();
            }
        }

        private static Action<TDatabase> tableConstructor;
        private DbConnection connection;
        private int commandTimeout;
        public DbTransaction transaction;

        protected Database()
        {
        }

        protected Database(DbConnection connection)
        {
            InitDatabase(connection, 0);
        }

        protected virtual string IdentitySql
        {
            get { return "select @@IDENTITY"; }
        }

        protected void InitDatabase(DbConnection connection, int commandTimeout)
        {
            this.connection = connection;
            this.commandTimeout = commandTimeout;
            if (tableConstructor == null)
                tableConstructor = CreateTableConstructorForTable();
            tableConstructor((TDatabase)this);
        }

        public virtual Action<TDatabase> CreateTableConstructorForTable()
        {
            return CreateTableConstructor(typeof(Table<>));
        }

        protected Action<TDatabase> CreateTableConstructor(Type tableType)
        {
            var props = typeof(TDatabase).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.CanWrite && p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == tableType).ToList();
            return db =>
            {
                foreach (var p in props)
                    p.SetValue(db, Activator.CreateInstance(p.PropertyType, db, p.Name), null);
            };
        }

        private DbTransaction Tx
        {
            get { return transaction != null && transaction.Connection != null ? transaction : null; }
        }

        public void BeginTransaction(IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            transaction = connection.BeginTransaction(isolation);
        }

        public int Execute(string sql, object param = null)
        {
            return connection.Execute(sql, param, Tx, commandTimeout > 0 ? commandTimeout : null);
        }

        public IEnumerable<T> Query<T>(string sql, object param = null, bool buffered = true)
        {
            return connection.Query<T>(sql, param, Tx, buffered, commandTimeout > 0 ? commandTimeout : null);
        }

        /// <summary>
        /// Keeps the connection open across the insert and the identity query, which reads the last id of this connection.
        /// </summary>
        private long? InsertAndGetId(string sql, object param)
        {
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
                connection.Open();
            try
            {
                Execute(sql, param);
                return Query<long?>(IdentitySql).FirstOrDefault();
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }

        public int Insertxxj(string sql)
        {
            return Execute(sql);
        }

        public int InsertCLLB(string sql)
        {
            return Execute(sql);
        }

        public DataTable QueryTable(string sql, object param = null)
        {
            var table = new DataTable();
            using (var reader = connection.ExecuteReader(sql, param, Tx))
                table.Load(reader);
            return table;
        }

        public void Dispose()
        {
            if (connection == null)
                return;
            if (connection.State != ConnectionState.Closed)
            {
                if (Tx != null)
                    transaction.Rollback();
                connection.Close();
            }
            connection.Dispose();
            connection = null;
        }
    }
}

namespace Dapper.Rainbow.Sqlite
{
    public abstract class Database<TDatabase> : Dapper.Rainbow.Database<TDatabase> where TDatabase : Database<TDatabase>, new()
    {
        protected Database()
        {
        }

        protected Database(DbConnection connection) : base(connection)
        {
        }

        protected override string IdentitySql
        {
            get { return "select last_insert_rowid()"; }
        }
    }
}

namespace Dapper.Rainbow.Access
{
    public abstract class Database<TDatabase> : Dapper.Rainbow.Database<TDatabase> where TDatabase : Database<TDatabase>, new()
    {
        protected Database()
        {
        }

        protected Database(DbConnection connection) : base(connection)
        {
        }
    }
}
