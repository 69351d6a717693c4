/*
 * Wraps one SQLite database file behind IDbHelper. The constructor creates the file if it is
 * missing, chooses a password by checking whether the file starts with a fixed byte signature,
 * builds a connection string and keeps one connection that every query method shares. Each query
 * method opens that connection if it is closed, runs its command, and most close it again in a
 * finally block, so callers normally need no explicit Open. ExecuteReader is the exception: it
 * leaves the connection open for the returned reader. Write methods run in a transaction and roll
 * back on SQLiteException, while read methods print the error and return null or whatever was
 * filled so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.SQLite;
using System.Text;
using sjXAZp5EZmyEY9VjtVe;

namespace RaldaZa.QD2013.Data.Common.Utils
{
    public class SqLiteDbHelper : IDbHelper
    {
        #region === Fileds ===
        /// <summary>
        /// Built once in the constructor from mDbPath and the final mPwd, and used only to create
        /// mConnection.
        /// </summary>
        private readonly string mConnectionString;

        private readonly string mDbPath;

        /// <summary>
        /// Not readonly because GetConnectionString may clear it or replace an empty value before
        /// the connection string is built.
        /// </summary>
        private string mPwd;

        /// <summary>
        /// The single connection shared by every instance method; methods open it when its State is
        /// Closed rather than creating their own.
        /// </summary>
        private readonly SQLiteConnection mConnection;


        /// <summary>
        /// Leading bytes that IsSqliteOrgFileStream expects at the start of a file; its length also
        /// sets how many bytes are read for the check.
        /// </summary>
        private static readonly byte[] SQLiteSignature = Encoding.ASCII.GetBytes(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(70052));
        #endregion


        #region === Methods ===
        #region === Private ===
        /// <summary>
        /// Orders two byte arrays, passed as object and cast to byte[], first by length and then by
        /// the first differing byte, so 0 means identical. For example, lengths 3 and 5 give -2,
        /// and {1,2,9} against {1,2,4} gives 5.
        /// </summary>
        private static int DataCompare(object a, object b)
        {
            byte[] arr = (byte[])a;
            int ret;

            if (arr.Length != ((byte[])b).Length)
            {
                return (arr.Length - ((byte[])b).Length);
            }
            for (int j = 0; j < arr.Length; j++)
            {
                if ((ret = ((byte[])a)[j] - ((byte[])b)[j]) != 0)
                {
                    return ret;
                }
            }
            return 0;
        }
        /// <summary> 
        /// The parameter inputs the files or database path. 
        /// </summary> 
        public static bool IsSqliteOrgFile(string fileName)
        {
            // Null or empty names and paths that don't exist return false without touching the
            // disk; the stream is disposed in finally even if the check throws.
            FileStream stream = null;
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            if (File.Exists(fileName))
            {
                try
                {
                    // FileShare.ReadWrite lets the check read a file that another connection
                    // already has open for writing.
                    stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    return IsSqliteOrgFileStream(stream);
                }
                finally
                {
                    if (stream != null)
                        stream.Dispose();
                }
            }
            else
            {
                return false;
            }
        }
        private static bool IsSqliteOrgFileStream(Stream s)
        {
            if (s == null)
            {
                throw new ArgumentNullException(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(19226));
            }
            // The position is saved and restored in finally, so the caller's stream is left where
            // it was, even when Read throws.
            long streamOffset = s.Position;

            try
            {
                int length = SQLiteSignature.Length;
                byte[] bytes = new byte[length];
                // A file shorter than the signature, such as a zero-length file, gives a short
                // read and counts as not matching.
                if (s.Read(bytes, 0, length) != length)
                {
                    return false;
                }
                if (DataCompare(bytes, SQLiteSignature) != 0)
                {
                    return false;
                }
                return true;
            }
            finally
            {
                s.Position = streamOffset;
            }
        }
        /// <summary>
        /// Reports only whether the shared connection can be opened with the current connection
        /// string, returning false on SQLiteException; the connection is closed again in every
        /// case.
        /// </summary>
        public bool ChangePassword(string newPassword)
        {
            try
            {
                mConnection.Open();
            }
            catch (SQLiteException)
            {
                return false;
            }
            finally
            {
                mConnection.Close();
            }
            return true;
        }
        
        /// <summary>
        /// This will execute the specified string with parameters.
        /// </summary>
        /// <param name="sqlStr">sql Query String</param>
        /// <param name="parameters">Commands parameters, which number must match with parameters int the query string.</param>
        /// <returns>reader.</returns>
        public SQLiteDataReader ExecuteReader(string sqlStr, SQLiteParameter[] parameters)
        {
            // The command is disposed in finally as soon as the reader is returned. The connection
            // is not closed here, because the reader still reads through it.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sqlStr, mConnection);

                try
                {
                    if (parameters != null)
                    {
                        cmd.Parameters.AddRange(parameters);
                    }
                    if (mConnection.State == ConnectionState.Closed)
                    {
                        // Opening only when Closed lets this run on a connection the caller
                        // already opened with Open.
                        mConnection.Open();
                    }
                    return (SQLiteDataReader)cmd.ExecuteReader();
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }
            }
            catch (SQLiteException se)
            {
                // SQL errors are printed along with the query text, and null is returned, so
                // callers must check for null before reading.
                Console.WriteLine(se.Message);
                Console.WriteLine(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218890), sqlStr);
             
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Passes an empty password, so GetConnectionString decides the password from the file
        /// itself.
        /// </summary>
        public SqLiteDbHelper(string dbPath)
            : this(dbPath, "")
        {
        }


        public SqLiteDbHelper(string dbPath, string pwd)
        {
            mDbPath = dbPath;
            mPwd = pwd;
            // The file is created before the connection string is built, because
            // GetConnectionString chooses the password only when the file exists. A null or empty
            // path skips creation.
            if (!string.IsNullOrEmpty(dbPath) && !File.Exists(dbPath))
            {
                CreateDbFile();
            }
            mConnectionString = GetConnectionString();
            // The connection is only constructed here; it is opened later, on first use.
            mConnection = CreateConnection();
        }

        public void CreateTables()
        {
            
        }
        public void CreateDbFile()
        {
            CreateDbFile(mDbPath);
        }
        /// <summary>
        /// An existing file is left untouched, so calling this twice does not truncate the data.
        /// </summary>
        public void CreateDbFile(string dbPath)
        {
            if (File.Exists(dbPath))
            {

            }
            else
            {
                SQLiteConnection.CreateFile(dbPath);
            }
        }
        public void Open()
        {
            mConnection.Open();
        }
        /// <summary>
        /// Closes and also disposes the shared connection, which every other method of this
        /// instance relies on.
        /// </summary>
        public void Close()
        {
            mConnection.Close();
            mConnection.Dispose();
        }

        /// <summary>
        /// Wraps a single statement into one-element lists so it runs through the transactional
        /// list overload. Null parameters leave the parameter list empty, so the statement runs
        /// with no parameters.
        /// </summary>
        public int ExecuteNonQuery(string sqlStr, IDataParameter[] parameters)
        {
            List<string> query = new List<string> { sqlStr };

            List<IDataParameter[]> commands = new List<IDataParameter[]>();

            if (parameters != null)
            {
                commands.Add(parameters);
            }

            return ExecuteNonQuery(query, commands);
        }

        public int ExecuteNonQuery(string sqlStr)
        {
            return ExecuteNonQuery(sqlStr, null);
        }

        /// <summary>
        /// Executes an nonquery command on SQLite.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(IList<string> query)
        {
            return ExecuteNonQuery(query, null);
        }

        /// <summary>
        /// Runs every statement in one transaction and returns how many were executed. Null or
        /// empty entries are skipped and not counted, so ["A", "", "B"] returns 2. parameters[i]
        /// belongs to query[i], and a missing or null entry means no parameters.
        /// </summary>
        public int ExecuteNonQuery(IList<string> query, IList<IDataParameter[]> parameters)
        {
            int result = 0;
            using (SQLiteCommand cmd = new SQLiteCommand(mConnection))
            {
                if (mConnection.State == ConnectionState.Closed)
                {
                    mConnection.Open();
                }

                // The transaction is attached to the reused command, so every statement in the
                // loop commits or rolls back together.
                cmd.Transaction = mConnection.BeginTransaction();

                try
                {
                    for (int i = 0; i < query.Count; i++)
                    {
                        string q = query[i];

                        if (!String.IsNullOrEmpty(q))
                        {
                            cmd.CommandText = q;

                            // The command object is reused for each statement, so parameters from
                            // the previous statement are cleared before the next one is bound.
                            cmd.Parameters.Clear();

                            if (parameters != null && i < parameters.Count && parameters[i] != null)
                            {
                                cmd.Parameters.AddRange(parameters[i]);
                            }

                            cmd.ExecuteNonQuery();
                            result++;
                        }
                    }
                    cmd.Transaction.Commit();
                }
                catch (SQLiteException ex)
                {
                    // Any SQLiteException undoes all earlier statements in the batch, so the count
                    // is reset to 0 to match.
                    result = 0;
                    cmd.Transaction.Rollback();
                    Console.WriteLine(query);
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Closes the connection even if the caller had opened it beforehand.
                    mConnection.Close();
                }
            }
            return result;
        }


        /// <summary>
        /// Runs one statement in a transaction, then, on the same command and transaction, runs a
        /// second query whose text comes from AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218908). It returns
        /// the value of the named column in its first row as a string.
        /// </summary>
        public string ExecuteInsertQuery(string query, IDataParameter[] parameters)
        {
            string result = string.Empty;
            #region 

            using (SQLiteCommand cmd = new SQLiteCommand(mConnection))
            {
                if (mConnection.State == ConnectionState.Closed)
                {
                    mConnection.Open();
                }
                SQLiteTransaction translation = mConnection.BeginTransaction();
                cmd.Transaction = translation;

                try
                {
                    // A null or empty query returns null, not string.Empty. The finally block
                    // still closes the connection.
                    if (string.IsNullOrEmpty(query))
                    {
                        return null;
                    }
                    cmd.CommandText = query;
                    cmd.Parameters.Clear();
                    if (parameters != null)
                    {
                        cmd.Parameters.AddRange(parameters);
                    }

                    cmd.ExecuteNonQuery();

                    //指定取得自动增量的那个栏位
                    string sqlGetId = AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218908);
                    cmd.CommandText = sqlGetId;
                    // The insert's parameters are cleared so the follow-up query runs without
                    // them.
                    cmd.Parameters.Clear();
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();

                        da.Fill(dt);
                        // If the follow-up query yields no rows, the result stays string.Empty
                        // even though the insert is committed.
                        if (dt.Rows.Count > 0)
                        {
                            result = dt.Rows[0][AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218990)].ToString();
                        }
                    }


                    cmd.Transaction.Commit();
                }
                catch (SQLiteException ex)
                {
                    // On failure the insert is rolled back and the method returns string.Empty.
                    cmd.Transaction.Rollback();
                    Console.WriteLine(query);
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    mConnection.Close();
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Fills a new DataSet from the query. A null or empty tableName lets the adapter name the
        /// table itself. On SQLiteException the DataSet is still returned, empty or partly filled,
        /// never null.
        /// </summary>
        public DataSet ExecuteDataSet(string sqlStr, string tableName, SQLiteParameter[] parameters)
        {
            using (var comand = new SQLiteCommand(mConnection))
            {

                if (mConnection.State == ConnectionState.Closed)
                {
                    mConnection.Open();
                }
                comand.CommandText = sqlStr;
                comand.Parameters.Clear();
                if (parameters != null)
                {
                    comand.Parameters.AddRange(parameters);
                }

                var adapter = new SQLiteDataAdapter(comand);
                var rStu = new DataSet();
                try
                {
                    if (string.IsNullOrEmpty(tableName))
                    {
                        // The adapter opens and closes the command's connection as needed, but the
                        // connection is already open here, and the finally block closes it in
                        // every case.
                        adapter.Fill(rStu);
                    }
                    else
                    {
                        adapter.Fill(rStu, tableName);
                    }
                }
                catch (SQLiteException sqlEx)
                {
                    Console.WriteLine(sqlEx.Message);
                    Console.WriteLine(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218890), sqlStr);
                }
                finally
                {
                    mConnection.Close();
                }

                return rStu;
            }
        }

        public DataSet ExecuteDataSet(string sqlStr, string tableName)
        {
            return ExecuteDataSet(sqlStr, tableName, null);
        }

        public DataSet ExecuteDataSet(string sqlStr)
        {
            return ExecuteDataSet(sqlStr, null, null);
        }
        public IDataReader ExecuteReader(string sqlStr)
        {
            return ExecuteReader(sqlStr, null);
        }
        /// <summary>
        /// Returns a filled DataTable, or null after printing the error if the query fails with a
        /// SQLiteException. The connection is closed in finally either way.
        /// </summary>
        public DataTable ExecuteDataTable(string sqlStr, SQLiteParameter[] parameters)
        {
            using (var comand = new SQLiteCommand(mConnection))
            {
                try
                {
                    if (mConnection.State == ConnectionState.Closed)
                    {
                        mConnection.Open();
                    }
                    comand.CommandText = sqlStr;
                    comand.Parameters.Clear();
                    if (parameters != null)
                    {
                        comand.Parameters.AddRange(parameters);
                    }

                    using (var adapter = new SQLiteDataAdapter(comand))
                    {
                        var dataTable = new DataTable();
                        adapter.Fill(dataTable);
                        return dataTable;
                    }

                }
                catch (SQLiteException sqlEx)
                {
                    Console.WriteLine(sqlEx.Message);
                    Console.WriteLine(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218890), sqlStr);
                }
                finally
                {
                    mConnection.Close();
                }
            }

            return null;
        }
        public DataTable ExecuteDataTable(string sqlStr)
        {
            return ExecuteDataTable(sqlStr, null);
        }

        /// <summary>
        /// Returns the first column of the first row, or null after printing a SQLiteException. The
        /// connection is closed on the success path only.
        /// </summary>
        public object ExecuteScalar(string sqlStr, SQLiteParameter[] parameters)
        {
            using (var comand = new SQLiteCommand(mConnection))
            {
                try
                {
                    comand.Parameters.Clear();
                    comand.CommandText = sqlStr;
                    if (mConnection.State == ConnectionState.Closed)
                    {
                        mConnection.Open();
                    }
                    if (parameters != null)
                    {
                        comand.Parameters.AddRange(parameters);
                    }

                    var rStu = comand.ExecuteScalar();
                    comand.Parameters.Clear();
                    // Closes the connection even if the caller had opened it through Open before
                    // this call.
                    if (mConnection.State == ConnectionState.Open)
                    {
                        mConnection.Close();
                    }

                    return rStu;
                }
                catch (SQLiteException sqlEx)
                {
                    Console.WriteLine(sqlEx.Message);
                    Console.WriteLine(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218890), sqlStr);
                    return null;
                }
            }
        }
        public object ExecuteScalar(string sqlStr)
        {
            return ExecuteScalar(sqlStr, null);
        }

        /// <summary>
        /// Reads a schema collection from the open connection, using the collection name from
        /// AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(219010). It prints that table's column names to the
        /// console, then closes the connection.
        /// </summary>
        public DataTable GetSchema()
        {
            if (mConnection.State == ConnectionState.Closed)
            {
                mConnection.Open();
            }
            DataTable schema = mConnection.GetSchema(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(219010));
            foreach (DataColumn table in schema.Columns)
            {
                Console.WriteLine(table.ColumnName);
            }
            mConnection.Close();
            return schema;
        }
        /// <summary>
        /// Puts tableName into the command text through string.Format, then reads column metadata
        /// without fetching rows. Returns null if the reader throws a SQLiteException.
        /// </summary>
        public DataTable GetReaderSchema(string tableName)
        {
            DataTable schema = null;
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = string.Format(AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(219026), tableName);
            command.Connection = mConnection;
            if (mConnection.State == ConnectionState.Closed)
            {
                mConnection.Open();
            }
            try
            {
                // SchemaOnly returns no rows, only the result shape, and KeyInfo adds key and
                // uniqueness details to the schema table.
                using (var db = (IDataReader)command.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly))
                {
                    schema = db.GetSchemaTable();
                }
            }
            catch (SQLiteException e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                mConnection.Close();
            }

            return schema;
        }

        #region === Static Methods ===


        #region === Private ===
        /// <summary>
        /// If the file exists and begins with the plain signature, any given password is dropped.
        /// If it exists without the signature and no password was given, the value from
        /// AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(178988) is used. A missing file keeps the password as
        /// passed.
        /// </summary>
        private string GetConnectionString()
        {
            if (File.Exists(mDbPath))
            {
                if (IsSqliteOrgFile(mDbPath))
                {
                    mPwd = string.Empty;
                }
                else if (String.IsNullOrEmpty(mPwd))
                {
                    mPwd = AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(178988);
                }
            }

            // The Password key is added only for a non-empty password, so a plain file gets a
            // connection string with just the data source.
            if (!String.IsNullOrEmpty(mPwd))
            {
                SQLiteConnectionStringBuilder conf = new SQLiteConnectionStringBuilder();
                conf.DataSource = mDbPath;
                conf.Password = mPwd;
                return conf.ToString();
            }
            else
            {
                SQLiteConnectionStringBuilder conf = new SQLiteConnectionStringBuilder();
                conf.DataSource = mDbPath;

                return conf.ToString();
            }
        }
        #endregion

        #region === Static ===
        /// <summary>
        /// Returns a new, already opened connection that is separate from this helper's shared one;
        /// the helper neither tracks it nor closes it.
        /// </summary>
        public static IDbConnection GetSqlConnection(string sqlConnectionString)
        {
            IDbConnection conn = new SQLiteConnection(sqlConnectionString);
            conn.Open();
            return conn;
        }
        #endregion
        #region === Private ===
        private SQLiteConnection CreateConnection()
        {
            return new SQLiteConnection(mConnectionString);
        }

        #endregion
        #endregion
        #endregion

    }
}
