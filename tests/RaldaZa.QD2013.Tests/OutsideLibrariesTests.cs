using System.Data;
using System.Data.SQLite;
using System.IO;
using RaldaZa.QD2013.Data.Common.Utils;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class OutsideLibrariesTests
    {
        // The program's SQLite helper writes and reads a database through the System.Data.SQLite stand-in.
        [Fact]
        public void SqLiteDbHelperWritesAndReadsADatabase()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            try
            {
                var db = new SqLiteDbHelper(path);
                Assert.True(File.Exists(path));
                db.ExecuteNonQuery("create table CLB (ID integer, CLBH text, SQDJ real)");
                db.ExecuteNonQuery("insert into CLB values (:ID, :CLBH, :SQDJ)", new IDataParameter[]
                {
                    new SQLiteParameter(":ID", DbType.Int32) { Value = 7 },
                    new SQLiteParameter(":CLBH", DbType.String) { Value = "C001" },
                    new SQLiteParameter(":SQDJ", DbType.Double) { Value = 12.5 },
                });
                var table = db.ExecuteDataTable("select CLBH, SQDJ from CLB where ID = :ID", new[] { new SQLiteParameter(":ID", 7) });
                Assert.Equal(1, table.Rows.Count);
                Assert.Equal("C001", table.Rows[0]["CLBH"]);
                Assert.Equal(12.5, (double)table.Rows[0]["SQDJ"]);
                Assert.Equal(1L, db.ExecuteScalar("select count(*) from CLB"));
                Assert.Null(db.ExecuteDataTable("select * from NoSuchTable"));
                db.Close();
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
