/*
 * Wraps ADO.NET provider-factory access behind one object that holds a connection, an optional
 * transaction and a queue of parameters, with SQL branches for SQL Server, Oracle, SQLite and
 * MySql. Callers queue parameters through the indexers, then call an Execute, Count or paging
 * method; PreparCommand opens or reuses the connection, attaches the transaction and moves the
 * queued parameters onto the new command, and a Do method runs it. Outside a transaction the
 * non-query, count and table Do methods dispose the connection after running, so the next call
 * opens a fresh one; inside a transaction it stays open until Commit or Rollback. Paging methods
 * rewrite the caller's SQL with provider-specific row_number, rownum or limit clauses, and for
 * late pages of large results may build a reverse-ordered query instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;

namespace RaldaZa.Framework.Core.DB
{
    /// <summary>
    /// 数据库访问基础类
    /// </summary>
    public class DbHelp
    {
        #region 私有成员

        /// <summary>
        /// Creates the connections, parameters and data adapters, so every object this class builds
        /// matches the configured provider.
        /// </summary>
        DbProviderFactory factory;
        /// <summary>
        /// Chooses the paging SQL dialect in PaginSql and ReversePaginSql; set only by SetDbType.
        /// </summary>
        DbProviderType providerType;

        /// <summary>
        /// Prefix that PreapreParm and the three-argument indexer add to parameter names that lack
        /// it; SetDbType makes it ':' for Oracle and '@' otherwise.
        /// </summary>
        char paramChar = '@';
        /// <summary>
        /// Shared by every command until Dispose; PreparCommand and BeginTransation replace it
        /// whenever it is null or not open.
        /// </summary>
        DbConnection conn;
        string strConn;
        /// <summary>
        /// When non-null, PreparCommand attaches it to each command and the Do methods skip
        /// Dispose, keeping the connection open for later calls.
        /// </summary>
        DbTransaction trans;

        /// <summary>
        /// Queue of parameters set through the indexers; PreapreParm(DbCommand) moves them onto the
        /// next prepared command and empties it, so each queued parameter is used by one command
        /// only.
        /// </summary>
        IList parms;
        /// <summary>
        /// Set when a queued parameter with a non-Input direction is attached to a command;
        /// ReadOutputParms checks and clears it.
        /// </summary>
        bool inputParmAdded;
        /// <summary>
        /// Output values by parameter name, read back through the one-argument indexer getter.
        /// </summary>
        Dictionary<string, object> parmValues;

        /// <summary>
        /// Matches optional spaces, one line break (CRLF or LF) and the tabs or spaces after it;
        /// FormatSql uses its first match to split the SQL into head and tail.
        /// </summary>
        Regex newline = new Regex(@"\x20*((\r\n)|\n)[\t\x20]*", RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Lazily captures the text between the first "select " and the next " from", so in "select
        /// a, b from t" group 0 is "select a, b from".
        /// </summary>
        Regex fields = new Regex(@"select (?<1>.*?) from", RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// True when the text ends in an order by clause made only of letters, digits, dots,
        /// underscores, commas, spaces and parentheses.
        /// </summary>
        Regex orderby = new Regex(@"^.* order by [\._0-9a-zA-Z,\x20\(\)]*$", RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public DbHelp(string connectionName = "")
        {
            // Created before anything else so the getter indexer works even before any command
            // runs.
            parmValues = new Dictionary<string, object>();
            string providerName = "";
            // An empty name takes the first connection string the configuration exposes; otherwise
            // the named entry is used.
            if (string.IsNullOrEmpty(connectionName))
            {
                ConnectionStringSettings connection = System.Configuration.ConfigurationManager.ConnectionStrings[0];
                providerName = connection.ProviderName;
                factory = DbProviderFactories.GetFactory(providerName);
                strConn = connection.ConnectionString;
            }
            else
            {
                ConnectionStringSettings connection = System.Configuration.ConfigurationManager.ConnectionStrings[connectionName];
                providerName = connection.ProviderName;
                factory = DbProviderFactories.GetFactory(providerName);
                strConn = connection.ConnectionString;
            }
            // The configured provider invariant name, such as "System.Data.SqlClient", drives the
            // dialect and parameter prefix.
            SetDbType(providerName);
            this.parms = new List<DbParameter>();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="connectionString"></param>
        public DbHelp(DbProviderFactory provider, string connectionString)
        {
            // Here the factory's type name is matched instead, e.g.
            // "System.Data.SqlClient.SqlClientFactory" starts with "System.Data.SqlClient" and
            // selects SqlServer.
            SetDbType(provider.GetType().FullName);
            this.factory = provider;
            this.parms = new List<DbParameter>();
            this.strConn = connectionString;
            parmValues = new Dictionary<string, object>();
        }
        #endregion

        #region 设置数据库类型

        /// <summary>
        /// 设置数据库类型
        /// </summary>
        /// <param name="name"></param>
        void SetDbType(string name = "")
        {
            // Exact prefixes are tried first, then case-insensitive substring matches for Oracle
            // and SQLite; a name matching none leaves providerType at its current value.
            if (name.StartsWith("System.Data.OracleClient"))
            {
                providerType = DbProviderType.Oracle;
            }
            else if (name.StartsWith("System.Data.SQLite"))
            {
                providerType = DbProviderType.SqLite;
            }
            else if (name.StartsWith("System.Data.SqlClient"))
            {
                providerType = DbProviderType.SqlServer;
            }
            else if (name.IndexOf("System.Data.OracleClient", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                providerType = DbProviderType.Oracle;
            }
            else if (name.IndexOf("System.Data.SQLite", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                providerType = DbProviderType.SqLite;
            }

            // Runs after the provider checks so the prefix always follows the final providerType.
            if (providerType == DbProviderType.Oracle)
            {
                paramChar = ':';
            }
            else
            {
                paramChar = '@';
            }
        }
        #endregion

        #region 释放连接
        /// <summary>
        /// Closes and disposes the shared connection and drops queued parameters; does nothing when
        /// no connection was ever created. A disposed connection is not null, so PreparCommand sees
        /// it as not open and creates a new one.
        /// </summary>
        public void Dispose()
        {
            if (conn != null)
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                if (parms.Count > 0)
                {
                    parms.Clear();
                }
                conn.Dispose();
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region 执行 ExecuteNonQuery
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql)
        {
            // PreparCommand consumes the queued parameters; the command is disposed on return, and
            // DoExecuteNonQuery also disposes the connection unless a transaction is active.
            using (DbCommand comm = PreparCommand(sql, CommandType.Text))
            {
                return DoExecuteNonQuery(comm);
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="storeProcedureName"></param>
        /// <returns></returns>
        public int ExecuteProceudre(string storeProcedureName)
        {
            // Same path as ExecuteNonQuery, but the text is run as a stored procedure name.
            using (DbCommand comm = PreparCommand(storeProcedureName, CommandType.StoredProcedure))
            {
                return DoExecuteNonQuery(comm);
            }
        }
        #endregion

        #region 返回DataTable
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteSql(string sql)
        {
            // DoGetDataTable fills the whole result into memory, so the connection can be released
            // before the table is returned.
            using (DbCommand comm = PreparCommand(sql, CommandType.Text))
            {
                return DoGetDataTable(comm);
            }
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="storeProcedureName"></param>
        /// <returns></returns>
        public DataTable ExecuteProc(string storeProcedureName)
        {
            using (DbCommand comm = PreparCommand(storeProcedureName, CommandType.StoredProcedure))
            {
                return DoGetDataTable(comm);
            }
        }
        #endregion

        #region 返回DataReader
        /// <summary>
        /// 返回DataReader
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DbDataReader ExecuteReader(string sql)
        {
            // DoGetDataReader opens the reader with CloseConnection, so closing the returned
            // reader closes the shared connection; the command object itself is disposed as this
            // method returns.
            using (DbCommand comm = PreparCommand(sql, CommandType.Text))
            {
                return DoGetDataReader(comm);
            }
        }

        /// <summary>
        /// 返回DataReader
        /// </summary>
        /// <param name="storeProcedureName"></param>
        /// <returns></returns>
        public DbDataReader ExecuteProcReader(string storeProcedureName)
        {
            using (DbCommand comm = PreparCommand(storeProcedureName, CommandType.StoredProcedure))
            {
                return DoGetDataReader(comm);
            }
        }
        #endregion

        #region 返回记录总数
        /// <summary>
        /// 返回记录总数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int Count(string sql)
        {
            // Expects a query whose first column of the first row parses as an int, such as a
            // select count(*) statement.
            using (DbCommand comm = PreparCommand(sql, CommandType.Text))
            {
                return DoGetCount(comm);
            }
        }
        #endregion

        #region HasConnection
        /// <summary>
        /// 是否能够成功连接数据库
        /// </summary>
        public bool HasConnection
        {
            // Opens a SqlConnection with the stored connection string whatever the factory is,
            // stores it in conn, and reports whether Open succeeded; the finally block closes it
            // either way.
            get
            {
                try
                {
                    conn = new System.Data.SqlClient.SqlConnection(this.strConn);
                    conn.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        #endregion

        #region 参数集合

        /// <summary>
        /// The getter reads values gathered by ReadOutputParms and returns null for unknown names;
        /// the setter queues an input parameter with no explicit DbType.
        /// </summary>
        public object this[string name]
        {
            get
            {
                object value = null;
                if (parmValues.TryGetValue(name, out value))
                {
                    return value;
                }
                return null;
            }

            set
            {
                this[name, DbType.Object, ParameterDirection.Input] = value;
            }
        }

        /// <summary>
        /// Queues a parameter with the given DbType for the next prepared command.
        /// </summary>
        public object this[string name, DbType dbtype]
        {
            set
            {
                this[name, dbtype, ParameterDirection.Input] = value;
            }
        }

        public object this[string name, DbType dbType, ParameterDirection direction]
        {
            set
            {
                // "id" becomes "@id" on SQL Server or ":id" on Oracle; a name already starting
                // with the prefix is kept.
                if (name[0] != paramChar)
                {
                    name = paramChar.ToString() + name;
                }

                DbParameter parm = factory.CreateParameter();

                // DbType.Object acts as "not specified", leaving the provider to infer the type
                // from the value.
                if (dbType != DbType.Object)
                {
                    parm.DbType = dbType;
                }

                parm.ParameterName = name;
                // A null value is stored as DBNull.Value, which is how ADO.NET sends SQL NULL.
                parm.Value = value == null ? DBNull.Value : value;

                parms.Add(parm);
            }
        }
        #endregion

        #region 预编译Command
        /// <summary>
        /// 预编译Command
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="comType"></param>
        /// <returns></returns>
        DbCommand PreparCommand(string sql, CommandType comType = CommandType.Text)
        {
            // Reuses the shared connection while it is open, which is what lets several commands
            // share a transaction; otherwise a new one is created from the factory.
            if (conn == null || conn.State != ConnectionState.Open)
            {
                conn = factory.CreateConnection();
                conn.ConnectionString = strConn;
                conn.Open();
            }

            DbCommand comm = conn.CreateCommand();
            comm.Connection = conn;
            comm.CommandType = comType;

            // An empty sql leaves CommandText unset, as the count paging methods do before setting
            // it themselves.
            if (!string.IsNullOrEmpty(sql))
            {
                comm.CommandText = sql;
            }

            if (trans != null)
            {
                comm.Transaction = trans;
            }

            // In ADO.NET a CommandTimeout of 0 means the command waits without a time limit.
            comm.CommandTimeout = 0;

            // Must run after the command exists: it attaches and then clears the queued
            // parameters.
            PreapreParm(comm);

            return comm;
        }

        /// <summary>
        /// PreapreParm
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="dbType"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        DbParameter PreapreParm(string name, object value, DbType dbType = DbType.Object, ParameterDirection direction = ParameterDirection.Input)
        {
            DbParameter parm = factory.CreateParameter();

            if (dbType != DbType.Object)
            {
                parm.DbType = dbType;
            }

            parm.Direction = direction;

            // Applies the same prefix rule as the indexer, so "end" becomes "@end" or ":end".
            if (name[0] != paramChar)
            {
                parm.ParameterName = paramChar.ToString() + name;
            }
            else
            {
                parm.ParameterName = name;
            }

            parm.Value = value;

            return parm;
        }
        #endregion

        #region 执行非查询
        /// <summary>
        /// 执行非查询
        /// </summary>
        /// <param name="comm"></param>
        /// <returns></returns>
        int DoExecuteNonQuery(DbCommand comm)
        {
            // On failure the connection is closed before rethrowing; the finally block disposes it
            // only outside a transaction, so a failed transactional command leaves the caller to
            // call Rollback.
            int num = 0;

            try
            {
                num = comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                throw;
            }
            finally
            {
                if (trans == null)
                {
                    Dispose();
                }
            }
            return num;
        }
        #endregion

        #region 执行Scalar
        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="comm"></param>
        /// <returns></returns>
        int DoGetCount(DbCommand comm)
        {
            try
            {
                object result = comm.ExecuteScalar();
                string sresult = result.ToString();
                int ires;
                if (!int.TryParse(sresult, out ires))
                {
                    throw new Exception("我想要执行一个查询语句Count，但却得到一个[" + sresult);
                }
                return ires;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw;
            }
            finally
            {
                if (trans == null)
                {
                    Dispose();
                }
            }
        }
        #endregion

        #region 返回DataTable
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="comm"></param>
        /// <returns></returns>
        DataTable DoGetDataTable(DbCommand comm)
        {
            // The adapter uses the prepared command as its select command; the adapter is disposed
            // on leaving the using block, and the connection follows the same transaction rule as
            // the other Do methods.
            DataTable dtReturn = null;

            try
            {
                using (DbDataAdapter adapter = factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = comm;
                    adapter.SelectCommand.CommandTimeout = 0;
                    dtReturn = new DataTable();
                    adapter.Fill(dtReturn);
                    return dtReturn;
                }
            }
            catch (Exception ex)
            {
                conn.Close();
                throw;
            }
            finally
            {
                if (trans == null)
                {
                    Dispose();
                }
            }
        }
        #endregion

        #region 返回Reader
        /// <summary>
        /// 返回Reader
        /// </summary>
        /// <param name="comm"></param>
        /// <returns></returns>
        DbDataReader DoGetDataReader(DbCommand comm)
        {
            // Unlike the other Do methods there is no finally Dispose: the connection must stay
            // open while the reader is read, and CommandBehavior.CloseConnection closes it when
            // the reader is closed.
            try
            {
                return comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                conn.Close();
                throw;
            }
        }
        #endregion

        #region 参数处理
        /// <summary>
        /// Copies every non-Input parameter's name and value into parmValues, replacing earlier
        /// results; it returns early unless PreapreParm flagged such a parameter. Two such
        /// parameters with the same name would make Dictionary.Add throw.
        /// </summary>
        void ReadOutputParms(DbParameterCollection parms)
        {
            if (!inputParmAdded)
            {
                return;
            }

            parmValues.Clear();
            foreach (DbParameter p in parms)
            {
                if (p.Direction != ParameterDirection.Input)
                {
                    parmValues.Add(p.ParameterName, p.Value);
                }
            }
            inputParmAdded = false;
        }

        /// <summary>
        /// The flag is set here, at attach time, so ReadOutputParms knows whether the command
        /// carried any non-Input parameters.
        /// </summary>
        void PreapreParm(DbCommand comm)
        {
            foreach (DbParameter parm in parms)
            {
                comm.Parameters.Add(parm);
                if (parm.Direction != ParameterDirection.Input)
                {
                    inputParmAdded = true;
                }
            }
            parms.Clear();
        }

        /// <summary>
        /// Returns the command text with each parameter name replaced by its value for display:
        /// numeric types inline, then quoted text when the prefix is '@' or the type is a string,
        /// then a parsed date between '#' marks when the prefix is ':' or the type is a date.
        /// </summary>
        string GetDebugMessage(DbCommand comm)
        {
            string sql = comm.CommandText;
            foreach (DbParameter p in comm.Parameters)
            {
                // Checks run in order, so with the '@' prefix every non-numeric parameter takes
                // the quoted branch.
                if (p.DbType == DbType.Int16
                    || p.DbType == DbType.Int32
                    || p.DbType == DbType.Int64
                    || p.DbType == DbType.UInt16
                    || p.DbType == DbType.UInt32
                    || p.DbType == DbType.UInt64
                    || p.DbType == DbType.Decimal
                    || p.DbType == DbType.Double
                    || p.DbType == DbType.Single)
                {
                    sql = sql.Replace(p.ParameterName, p.Value.ToString());
                }
                else if (paramChar == '@'
                    || p.DbType == DbType.AnsiString
                    || p.DbType == DbType.String
                    || p.DbType == DbType.StringFixedLength)
                {
                    sql = sql.Replace(p.ParameterName, "'" + p.Value.ToString() + "'");
                }
                else if (paramChar == ':'
                    || p.DbType == DbType.DateTime
                    || p.DbType == DbType.DateTime2
                    || p.DbType == DbType.DateTimeOffset)
                {
                    DateTime time;
                    if (DateTime.TryParse(p.Value.ToString(), out time))
                    {
                        sql = sql.Replace(p.ParameterName, "#" + time.ToString() + "#");
                    }
                }
            }
            return sql;
        }
        #endregion

        #region 分页查询
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public DataTable ExecuteSql(string sql, int start, int limit)
        {
            // PaginSql returns the paging parameters and puts the page query in redundancySqls[1];
            // for SQL Server the input must contain a line break, because FormatSql returns null
            // otherwise and PaginSql throws.
            string[] redundancySqls;
            DbParameter[] parameters = PaginSql(sql, out redundancySqls, start, limit);

            // Queued indexer parameters are attached by PreparCommand, then the paging parameters
            // are added to the same command.
            using (DbCommand comm = PreparCommand(redundancySqls[1], CommandType.Text))
            {
                comm.Parameters.AddRange(parameters);
                return DoGetDataTable(comm);
            }
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public DbDataReader ExecuteReader(string sql, int start, int limit)
        {
            // Same rewrite as the DataTable overload, returning a reader that closes the
            // connection when it is closed.
            string[] redundancySqls;
            DbParameter[] parameters = PaginSql(sql, out redundancySqls, start, limit);

            using (DbCommand comm = PreparCommand(redundancySqls[1], CommandType.Text))
            {
                comm.Parameters.AddRange(parameters);
                return DoGetDataReader(comm);
            }
        }

        /// <summary>
        /// 分页，并且返回数量
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public DataTable ExecuteSql(string sql, int start, int limit, out int count)
        {
            string[] redundancySqls;
            // Starts a transaction only when none is active so the count and the page run on the
            // same connection, which DoGetCount would otherwise dispose; it commits only a
            // transaction it started itself.
            bool inTransaction = trans != null;

            if (!inTransaction)
            {
                BeginTransation();
            }

            // Passing true makes PaginSql run FormatSql for every provider, so redundancySqls[0]
            // holds the select count(*) form of the query.
            DbParameter[] parameters = PaginSql(sql, out redundancySqls, start, limit, true);

            // The command first runs the count query with the queued parameters, then is reused
            // for the page query with the paging parameters added.
            using (DbCommand comm = PreparCommand(redundancySqls[0], CommandType.Text))
            {
                count = DoGetCount(comm);
                // Returns null unless the page lies in the back half of at least 100 rows and an
                // order direction was found; in that case the original paging parameters are used.
                DbParameter[] reverseParameters = ReversePaginSql(sql, ref redundancySqls, start, limit, count);
                comm.Parameters.AddRange(reverseParameters == null ? parameters : reverseParameters);
                // Switching CommandText on the same command keeps the caller's parameters attached
                // for the page query.
                comm.CommandText = redundancySqls[1];
                DataTable dtReturn = DoGetDataTable(comm);
                if (!inTransaction)
                {
                    Commit();
                }
                return dtReturn;
            }
        }

        /// <summary>
        ///  分页，并且返回数量
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public DbDataReader ExecuteReader(string sql, int start, int limit, out int count)
        {
            string[] redundancySqls;

            // A transaction is begun when none is active so the connection survives DoGetCount;
            // this method never commits it, so trans stays set after the reader is returned.
            if (trans == null)
            {
                BeginTransation();
            }

            DbParameter[] parameters = PaginSql(sql, out redundancySqls, start, limit, true);

            // Follows the same count-then-page sequence as the DataTable overload.
            using (DbCommand comm = PreparCommand(redundancySqls[0], CommandType.Text))
            {
                count = DoGetCount(comm);
                DbParameter[] reverseParameters = ReversePaginSql(sql, ref redundancySqls, start, limit, count);
                comm.Parameters.AddRange(reverseParameters == null ? parameters : reverseParameters);
                comm.CommandText = redundancySqls[1];
                return DoGetDataReader(comm);
            }
        }
        #endregion

        #region 事务封装
        /// <summary>
        /// 启动事务
        /// </summary>
        public void BeginTransation()
        {
            // Opens a connection if none is open and starts a transaction on it; commands prepared
            // until Commit or Rollback join it.
            if (conn == null || conn.State != ConnectionState.Open)
            {
                conn = factory.CreateConnection();
                conn.ConnectionString = strConn;
                conn.Open();
            }

            trans = conn.BeginTransaction();
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // Without an active transaction this is a no-op; otherwise it commits, clears trans
            // and then disposes the connection.
            if (trans == null)
            {
                return;
            }

            trans.Commit();
            trans.Dispose();
            trans = null;

            Dispose();
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        public void Rollback()
        {
            // Mirrors Commit: a no-op with no transaction, otherwise it rolls back, clears trans
            // and disposes the connection.
            if (trans == null)
            {
                return;
            }

            trans.Rollback();
            trans.Dispose();
            trans = null;

            Dispose();
        }
        #endregion

        #region 分页
        /// <summary>
        /// 分析SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        string[] FormatSql(string sql)
        {
            string[] results = new string[6];
            Match match = newline.Match(sql);
            if (!match.Success)
            {
                return null;
            }

            Group group = match.Groups[1];

            // Example: for "select id, name from users\nwhere age > 1 order by id", [2] is
            // "\nwhere age > 1 order by id".
            results[2] = sql.Substring(group.Index);

            // In both branches the line break is replaced by spaces, giving one-line text for the
            // fields regex.
            if (orderby.IsMatch(results[2]))
            {
                results[0] = sql.Substring(0, group.Index) + " " + match.Groups[1].ToString().Trim() + " " + sql.Substring(group.Index + group.Length);
            }
            else
            {
                results[0] = sql.Substring(0, group.Index) + " " + sql.Substring(group.Index + group.Length);
            }

            // Continuing the example, [3] becomes "select id, name from" and [0] becomes "select
            // count(*) from users  where age > 1 order by id".
            match = fields.Match(results[0]);
            if (match.Success)
            {
                group = match.Groups[0];

                results[3] = group.ToString();

                results[0] = results[0].Substring(0, group.Index) + "select count(*) from" + results[0].Substring(group.Index + group.Length);

                results[4] = match.Groups[4].Value;

                results[5] = match.Groups[5].Value;

                // Removes the select-list text from the tail when it appears there; in the example
                // the tail has no such text and is unchanged.
                results[2] = results[2].Replace(results[3], string.Empty);
            }
            else
            {
                // With no select ... from match, [0] keeps the one-line SQL and [3] is null.
                results[3] = null;
            }

            return results;
        }

        /// <summary>
        /// 生成分页SQL
        /// </summary>
        DbParameter[] PaginSql(string sql, out string[] redundancySqls, int start, int limit, bool needRedundancySql = false)
        {
            DbParameter[] parameters = null;
            string strOrderBy;
            redundancySqls = null;
            // SQL Server and MySql queries are built from the FormatSql pieces; Oracle and SQLite
            // wrap the whole SQL, so a two-slot array is enough unless the count query is needed.
            if (needRedundancySql || providerType == DbProviderType.SqlServer || providerType == DbProviderType.MySql)
            {
                redundancySqls = FormatSql(sql);
                if (redundancySqls == null)
                {
                    throw new Exception("SQL语句\"" + sql);
                }
            }
            else
            {
                redundancySqls = new string[2];
            }

            StringBuilder builder = new StringBuilder();
            // start is a zero-based offset and becomes the one-based first row. Example: start 20,
            // limit 10 gives end 30 and start 21, so the page is rows 21 to 30.
            int end = start + limit;
            start++;

            switch (providerType)
            {
                case DbProviderType.MySql:

                    builder.AppendFormat("select {0} {1} limit @end", redundancySqls[2], redundancySqls[3]);
                    // For later pages MySql wraps the query, takes @limit rows in reversed order,
                    // then applies the original order by; without a direction it adds no reversed
                    // order.
                    if (start > 1)
                    {
                        if (string.IsNullOrEmpty(redundancySqls[5]))
                        {
                            strOrderBy = null;
                        }
                        else if (string.Compare(redundancySqls[5], "desc", true) == 0)
                        {
                            strOrderBy = string.Format(" order by {0} asc", redundancySqls[4]);
                        }
                        else
                        {
                            strOrderBy = string.Format(" order by {0} desc", redundancySqls[4]);
                        }
                        builder.Insert(0, "select * from (select * from (");
                        builder.AppendFormat(") temptableinfo{0} limit @limit) t {1}", strOrderBy, redundancySqls[3]);
                    }
                    break;

                case DbProviderType.SqlServer:

                    // row_number numbers the rows in the order from slot [3], or "order by (select
                    // 0)" when it is empty; top (@end) keeps rows 1 to end and the outer filter
                    // keeps rows from start on.
                    builder.AppendFormat("select top (@end) row_number() over({0}) temptableid, {1} {0}", string.IsNullOrEmpty(redundancySqls[3]) ? "order by (select 0)" : redundancySqls[3], redundancySqls[2]);
                    if (start > 1)
                    {
                        builder.Insert(0, "select * from (");
                        builder.Append(") t where temptableid >= @start");
                    }
                    break;

                case DbProviderType.Oracle:

                    // rownum filters the inner query to end rows; for later pages an outer select
                    // keeps rows whose tempcolumnid is at least start.
                    builder.Append("select * from (");
                    builder.AppendFormat("select temptableinfo.*, rownum tempcolumnid from ({0}) temptableinfo", sql);
                    builder.Append(" where rownum <= :end) t");
                    if (start > 1)
                    {
                        builder.Insert(0, "select * from (");
                        builder.Append(") tt where tt.tempcolumnid >= :start");
                    }
                    break;

                case DbProviderType.SqLite:

                    // SQLite gets its values written into the text: start 21 and limit 10 give
                    // "limit 10 offset 21 - 1", i.e. rows 21 to 30.
                    builder.AppendFormat("select * from ({0}) temptableinfo limit {2} offset {1} - 1", sql, start, limit);
                    break;
            }

            redundancySqls[1] = builder.ToString();

            // MySql and SQLite get limit and end; the other providers get end alone for the first
            // page, because their SQL mentions start only when start is above 1.
            if (providerType == DbProviderType.MySql || providerType == DbProviderType.SqLite)
            {
                parameters = new DbParameter[]{
                     PreapreParm("limit", limit, DbType.Object, ParameterDirection.Input),
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            else if (start <= 1)
            {
                parameters = new DbParameter[]{
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            else
            {
                parameters = new DbParameter[]{
                     PreapreParm("start", start, DbType.Object, ParameterDirection.Input),
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            return parameters;
        }

        /// <summary>
        /// 靠后的页按倒序生成分页SQL
        /// </summary>
        DbParameter[] ReversePaginSql(string sql, ref string[] redundancySqls, int start, int limit, int count = 0)
        {
            DbParameter[] parameters = null;
            // Needs at least 100 rows and a start beyond half the count; with count 150, start 75
            // (not above 75) returns null while start 76 continues.
            if (count < 100 || start <= count / 2)
            {
                return null;
            }

            // Rebuilds the six-slot split when the caller passed the two-slot array or none at
            // all.
            if (redundancySqls == null || redundancySqls.Length != 6)
            {
                redundancySqls = FormatSql(sql);
                if (redundancySqls == null)
                {
                    throw new Exception("SQL语句\"" + sql);
                }
            }

            // Without an order direction in slot [5] there is nothing to reverse, so the forward
            // query is kept.
            if (string.IsNullOrEmpty(redundancySqls[5]))
            {
                return null;
            }

            string strOrderBy = redundancySqls[3];
            string reverseOrderBy = string.Compare(redundancySqls[5], "desc", true) == 0
                ? string.Format(" order by {0} asc", redundancySqls[4])
                : string.Format(" order by {0} desc", redundancySqls[4]);

            // Converts the forward window into reversed positions: with count 1000, start 900 and
            // limit 10, end is 100 and start is 1000 - 910 + 1 = 91, so reversed rows 91 to 100
            // are forward rows 901 to 910.
            int end = count - start;
            start = count - (start + limit) + 1;

            StringBuilder builder = new StringBuilder();
            switch (providerType)
            {
                case DbProviderType.MySql:

                    // limit @limit with offset @end - @limit takes the reversed rows just before
                    // position end, e.g. 10 rows after offset 90.
                    builder.AppendFormat("select * from (select {0} {1} limit @limit offset @end - @limit) temptableinfo ", redundancySqls[2], reverseOrderBy);
                    break;

                case DbProviderType.SqlServer:

                    // Numbers rows in reversed order, keeps the first end of them and, when start
                    // is above 1, only those from start on.
                    builder.AppendFormat("select * from (select top (@end) row_number() over({0}) temptableid, {1} {0}) t ", reverseOrderBy, redundancySqls[2]);
                    if (start > 1)
                    {
                        builder.Append("where temptableid >= @start ");
                    }
                    break;

                case DbProviderType.Oracle:

                    builder.AppendFormat("select temptableinfo.*, rownum tempcolumnid from (select {0} {1}) temptableinfo where rownum <= :end", redundancySqls[2], reverseOrderBy);
                    if (start > 1)
                    {
                        builder.Insert(0, "select * from (");
                        builder.Append(") t");
                        builder.Append(" where t.tempcolumnid >= :start ");
                    }
                    break;

                case DbProviderType.SqLite:

                    builder.AppendFormat("select * from (select {0} {1} limit @limit offset @end - @limit) temptableinfo ", redundancySqls[2], reverseOrderBy);
                    break;
            }

            // Appending the original order by puts the reversed slice back into forward order.
            builder.Append(strOrderBy);
            redundancySqls[1] = builder.ToString();

            // Parameter sets follow the same rule as PaginSql, but using the reversed start and
            // end.
            if (providerType == DbProviderType.MySql || providerType == DbProviderType.SqLite)
            {
                parameters = new DbParameter[]{
                     PreapreParm("limit", limit, DbType.Object, ParameterDirection.Input),
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            else if (start <= 1)
            {
                parameters = new DbParameter[]{
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            else
            {
                parameters = new DbParameter[]{
                     PreapreParm("start", start, DbType.Object, ParameterDirection.Input),
                     PreapreParm("end", end, DbType.Object, ParameterDirection.Input)
                };
            }
            return parameters;
        }
        #endregion
    }
}
