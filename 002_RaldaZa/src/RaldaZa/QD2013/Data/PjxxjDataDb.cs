/*
 * Builds SQLite connections for Dapper.Rainbow database classes from a connection string or from a
 * file name and password, and can first copy the database file to a .bak beside it. File-based
 * opening first reads the file's header to decide the password: a plain SQLite file is opened with
 * no password, while any other existing file gets the caller's password or a fixed default. The
 * header check reads from a stream and then puts the stream position back. PjxxjDataDb exposes the
 * PJXXB table through its own base class.
 */
using RaldaZa.QD2013.Data.Entity;
using Dapper.Rainbow;
using System;
using System.Text;
using System.Data.SQLite;
using System.Data.Common;
using System.IO;

namespace RaldaZa.QD2013.Data
{
    public class PjxxjDataDb : MyAccessDb<PjxxjDataDb>
    {
        public PjxxjDataDb() : base()
        { }

        public PjxxjDataDb(string conStr)
            : base(conStr)
        { }

        public PjxxjDataDb(string file, string pwd) : base(file, pwd)
        { }

        public MyTable<PJXXB> Pjxxb { get; set; }
    }
    public class SqliteDatabase<TDatabase> : Dapper.Rainbow.Sqlite.Database<TDatabase> where TDatabase : Dapper.Rainbow.Sqlite.Database<TDatabase>, new()
    {
        /// <summary>
        /// The 16-byte header that every unencrypted SQLite 3 file starts with, including its
        /// trailing NUL.
        /// </summary>
        private static readonly byte[] s_sqliteMagicHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");
        public SqliteDatabase() : base()
        {
        }

        public SqliteDatabase(string conStr) : base(Sqlite3ConnCreator(conStr))
        {
        }

        public SqliteDatabase(string file, string pwd) : base(CreateSqlite3(file, pwd))
        {
        }

        /// <summary>
        /// Opens the database as the matching constructor does, after copying the file to a .bak beside it.
        /// </summary>
        protected void AutoBackup()
        {
            InitDatabase(null, 0);
        }

        protected void AutoBackup(string conStr)
        {
            // The backup uses only the DataSource part of the connection string, so the copied
            // file is the one the connection will open.
            Backup(new SQLiteConnectionStringBuilder { ConnectionString = conStr }.DataSource);
            InitDatabase(Sqlite3ConnCreator(conStr), 0);
        }

        protected void AutoBackup(string file, string pwd)
        {
            Backup(file);
            InitDatabase(CreateSqlite3(file, pwd), 0);
        }

        private static void Backup(string file)
        {
            if (System.IO.File.Exists(file))
                System.IO.File.Copy(file, file + ".bak", true);
        }
        /// <summary>
        /// Compares lengths first, so a shorter array sorts before a longer one no matter what its
        /// contents are; 0 means the arrays are equal byte for byte.
        /// </summary>
        private static int CompareBytes(byte[] a, byte[] b)
        {
            int c;

            if (a.Length != b.Length)
                return (a.Length - b.Length);

            for (c = 0; c < a.Length; c++)
                if (a[c] != b[c])
                    return (a[c] - b[c]);

            return 0;
        }

        private static bool IsSqliteOrg(Stream stream)
        {
            long streamPosition;
            byte[] bytes;

            if (null == stream)
                throw new ArgumentNullException(nameof(stream));

            // The position is saved so the finally block can restore it on every exit path,
            // including both early false returns and exceptions.
            streamPosition = stream.Position;

            try
            {
                int length;

                length = s_sqliteMagicHeader.Length;

                bytes = new byte[length];

                // A short read, such as a file under 16 bytes, counts as not SQLite rather than
                // being retried.
                if (stream.Read(bytes, 0, length) != length)
                    return false;

                if (0 != CompareBytes(bytes, s_sqliteMagicHeader))
                    return false;
            }
            finally
            {
                // Restore the position of stream
                stream.Position = streamPosition;
            }

            return true;
        }

        public static bool IsSqliteOrgFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                return false;
            // FileShare.ReadWrite lets the header be read while another connection holds the file
            // open.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return IsSqliteOrg(stream);
        }
        private static string ConvertToConnectionString(string fileName, string password)
        {
            // The header is checked only for existing files; for a new file the given password is
            // kept as it is.
            if (System.IO.File.Exists(fileName))
            {
                if (IsSqliteOrgFile(fileName))
                    password = string.Empty;
                else if (string.IsNullOrEmpty(password))
                    password = "DEFAULT_DB_PASSWORD_PLACEHOLDER";
            }
            // An empty password leaves Password off the connection string, so the file is opened
            // without a key.
            if (!string.IsNullOrEmpty(password))
                return new SQLiteConnectionStringBuilder()
                {
                    DataSource = fileName,
                    Password = password
                }.ToString();
            return new SQLiteConnectionStringBuilder()
            {
                DataSource = fileName
            }.ToString();
        }
        /// <summary>
        /// Always passes through ConvertToConnectionString, so the password rules apply to every
        /// file and password pair.
        /// </summary>
        private static DbConnection CreateSqlite3(string file, string pwd)
        {
            return Sqlite3ConnCreator(ConvertToConnectionString(file, pwd));
        }

        private static DbConnection Sqlite3ConnCreator(string conStr)
        {
            return new SQLiteConnection(conStr);
        }
    }
}
