/*
 * Binds the file-database base to SqLiteDbHelper. Constructing with a path and password opens the
 * file through OpenDb, which calls NewDbHlper below unless it reuses a cached helper.
 */
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Data.Core
{
    /// <summary>
    /// 数据访问层基类 -- 针对SqLite
    /// </summary>
    public class BaseSqliteDbDal :BaseFileDbDal<SqLiteDbHelper>
    {
        public BaseSqliteDbDal()
        {

        }

        public BaseSqliteDbDal(string path, string pwd)
            : base(path, pwd)
        {

        }

        /// <summary>
        /// Called only when no cached helper is reused; each call builds a fresh helper for the
        /// given path and password.
        /// </summary>
        protected override SqLiteDbHelper NewDbHlper(string path, string pwd)
        {
            return new SqLiteDbHelper(path, pwd);
        }
    }
}
