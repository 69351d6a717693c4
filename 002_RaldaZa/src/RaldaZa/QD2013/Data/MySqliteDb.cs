/*
 * Extends the Dapper.Rainbow SQLite database base so that tables are built as the nested
 * MyTable<T> rather than the stock table type, which gives each table a set of hand-written SQL
 * helpers. Constructors only forward to the base. The override of CreateTableConstructorForTable
 * is what makes MyTable the type behind each table. Every MyTable method builds SQL text from
 * TableName (or a fixed table name), binds values through anonymous objects or DynamicParameters,
 * and runs it through the shared database's Execute or Query<T>. Updates return affected-row
 * counts, deletes turn that count into a bool, inserts return the SQLite rowid, and selects return
 * rows mapped to T.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using Dapper;
using System.Data.SQLite;
using Dapper.Rainbow.Sqlite;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Data;

namespace RaldaZa.QD2013.Data
{
    /// <summary>
    /// TDatabase must derive from Database&lt;TDatabase&gt; and have a parameterless constructor,
    /// as the base class requires, so tables are tied to the concrete database type.
    /// </summary>
    public class MySqliteDb<TDatabase> : SqliteDatabase<TDatabase> where TDatabase : Database<TDatabase>, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqliteDb()
        {
        }

        /// <summary>
        /// The connection string is passed to the base unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqliteDb(string conStr)
            : base(conStr)
        {
        }

        /// <summary>
        /// The file and password are handed to the base, which opens the database from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqliteDb(string file, string pwd)
            : base(file, pwd)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Action<TDatabase> CreateTableConstructorForTable()
        {
            // The open generic MyTable<> is passed so that a closed MyTable<T> can be built for
            // each table's row type; changing this type changes which helper methods every table
            // exposes.
            return CreateTableConstructor(typeof(MyTable<>));
        }

        /// <summary>
        /// Inherits the base Table&lt;T&gt;, so the standard table operations stay available next
        /// to these helpers, and TableName and database come from the base constructor.
        /// </summary>
        public class MyTable<T> : Database<TDatabase>.Table<T>
        {
            /// <summary>
            /// likelyTableName is forwarded to the base and becomes the TableName used in the
            /// queries below.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MyTable(Database<TDatabase> database, string likelyTableName) : base(database, likelyTableName) { }

            /// <summary>
            /// 修改序号
            /// </summary>
            /// <param name="id"></param>
            /// <param name="idx"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateIdx(long id, int idx)
            {
                StringBuilder sql = new StringBuilder();
                // The table name is wrapped in square brackets, which SQLite accepts as a quoted
                // identifier, so names with spaces or reserved words still work.
                sql.Append("update [").Append(TableName).Append("] set ");
                sql.Append("Idx=@idx");
                sql.Append(" where " + "ID" + "=@id");
                // Returns the number of rows changed, which is zero when no row has that ID.
                return database.Execute(sql.ToString(), new { idx, id });
            }

            /// <summary>
            /// 修改定额编号
            /// </summary>
            /// <param name="id"></param>
            /// <param name="workid"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateRationId(long id, int workid)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("update [").Append(TableName).Append("] set ");
                // workid is written to the gzid column of the single row matched by ID.
                sql.Append("gzid=@workid");
                sql.Append(" where " + "ID" + "=@id");
                return database.Execute(sql.ToString(), new { workid, id });
            }

            /// <summary>
            /// 修改定额属性
            /// </summary>
            /// <param name="id"></param>
            /// <param name="property"></param>
            /// <param name="value"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateRation(long id, string property, string value)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("update [").Append(TableName).Append("] set ");
                // property goes into the SQL text as a bare column name and only value is bound as
                // a parameter, so property must name an existing column of this table.
                sql.Append(property + "=@value");
                sql.Append(" where " + "ID" + "=@id");
                return database.Execute(sql.ToString(), new { value, id });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateListingProperties(string ListingID, string PropertiesID, dynamic data, string without = null)
            {
                // GetParamNames yields the property names of data; removing without drops one name
                // from the SET list, and a null or absent name removes nothing.
                var list = GetParamNames((object)data);
                list.Remove(without);

                StringBuilder sql = new StringBuilder();
                sql.Append("update [").Append(TableName).Append("] set ");
                // CLBH is always left out of the SET list, and each remaining name becomes
                // name=@name; for example, data {Name, CLBH, Price} with without "Price" gives
                // "set Name=@Name", so at least one name must remain. AppendLine puts a line break
                // before the following where.
                sql.AppendLine(string.Join("," , list.Where(n => n != "CLBH").Select(p => p + "=@" + p)));
                sql.Append("where Listing_ID=@ListingID and Properties_ID=@PropertiesID");
                // The parameters are built from all of data's properties, including the excluded
                // ones, and the two key values are added under names that match the WHERE
                // placeholders.
                Dapper.DynamicParameters dp = new Dapper.DynamicParameters(data);
                dp.Add( "ListingID", ListingID );
                dp.Add( "PropertiesID", PropertiesID );

                return database.Execute(sql.ToString(), dp);
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateListingWorkContents(string ListingID, string WorkContentsID, dynamic data, string without = null)
            {
                var list = GetParamNames((object)data);
                list.Remove(without);

                StringBuilder sql = new StringBuilder();
                sql.Append("update [").Append(TableName).Append("] set ");
                // Same SET rule as UpdateListingProperties: CLBH and the without name are
                // excluded.
                sql.AppendLine( string.Join( "," , list.Where( n => n != "CLBH").Select( p => p + "=@" + p ) ) );
                // Rows are keyed by Listing_ID together with WORK_CONTENTS_ID instead of
                // Properties_ID.
                sql.Append("where Listing_ID=@ListingID and WORK_CONTENTS_ID=@WorkContentsID");
                Dapper.DynamicParameters dp = new Dapper.DynamicParameters(data);
                dp.Add( "ListingID", ListingID );
                dp.Add( "WorkContentsID", WorkContentsID );

                return database.Execute(sql.ToString(), dp);
            }



            /// <summary>
            /// 修改定额工作内容时更新工作内容Id
            /// </summary>
            /// <param name="workId"></param>
            /// <param name="gznr"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UpdateWorkIdByNewRationWork(int workId, string gznr)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("update [").Append(TableName).Append("] set ");
                // Every row whose gznr equals the given text receives the new gzid, so one call
                // may change many rows; the count is returned.
                sql.Append("gzid=@workId");
                sql.Append(" where gznr=@gznr");
                return database.Execute(sql.ToString(), new { workId, gznr });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectFromTableName(string tableName)
            {
                // Reads the table named by the caller, not this table's TableName, maps each row
                // to T, and inserts the name without brackets.
                return database.Query<T>(@"select * from " + tableName);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectSimilar(string text)
            {
                // The text is wrapped in % so it matches anywhere inside clbh, cldj or remark,
                // with one parameter bound for all three; for example "A1" becomes "%A1%".
                return database.Query<T>("select * from " + TableName + " where clbh like @text or cldj like @text or remark like @text", new { text = "%" + text + "%" });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectWithGznr(string where)
            {
                // The fixed filter ListingId=1 is ANDed with the caller's fragment, which must be
                // a complete SQL condition.
                return database.Query<T>("select * from " + TableName + " where ListingId=1 and " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectMaxRationWorkId()
            {
                // Gives one row whose id column holds the largest id. On an empty table, max
                // returns NULL.
                return database.Query<T>("select max(id) as id from " + TableName);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectMaxId()
            {
                // Runs the same query as SelectMaxRationWorkId.
                return database.Query<T>("select max(id) as id from " + TableName);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectMaxIdx()
            {
                // The alias Idx lets the maximum map onto T's Idx member.
                return database.Query<T>("select max(Idx) as Idx from " + TableName);
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectMaxClbh(string clbh)
            {
                // The maximum id among rows with this CLBH comes back aliased as Max_ID, so T
                // needs a Max_ID member to receive it.
                return database.Query<T>("select max(id) as Max_ID from "+TableName+" where CLBH = @clbh", new { clbh });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectPropertiesIdCount(string where)
            {
                // Returns a single unaliased count(*) column; where must be a complete condition
                // because the where keyword is added here.
                return database.Query<T>(@"select "+ "count" + "("+"*)" + " from " + TableName + " where " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectWorkContentsIdCount(string where)
            {
                return database.Query<T>(@"select " + "count" + "(" + "*)" + " from " + TableName + " where " + where);
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectIdCount(string where)
            {
                return database.Query<T>(@"select " + "count" + "(" + "*)" + " from " + TableName + " where " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectRation(string where)
            {
                return database.Query<T>(@"select * from "+TableName+ " where " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectRationWorkIdCount(string where)
            {
                // No where keyword or space is added here, so the caller's text must supply both,
                // for example " where x=1", or be empty to count all rows.
                return database.Query<T>(@"select " + "count" + "(" + "*)" + " from " + TableName + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectLcAndW(string where)
            {
                // Always reads the fixed table GBJ_BASIC_2013_LIST, whatever TableName is, and
                // appends the caller's text as-is, so it must include its own where keyword.
                return database.Query<T>(@"select LCJ,WJ from GBJ_BASIC_2013_LIST " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectLpAndP(string where)
            {
                // Same fixed table and rules as SelectLcAndW, returning the LP and P columns.
                return database.Query<T>(@"select LP,P from GBJ_BASIC_2013_LIST " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectRationContentById(string where)
            {
                // The argument is run as a whole SQL statement, not as a condition.
                return database.Query<T>(where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectClzcByParentId(string where)
            {
                // Always reads the fixed table CLZC; the where keyword is supplied here.
                return database.Query<T>(@"select * from CLZC where " + where);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual long InsertWithList(dynamic data, List<string> listStr)
            {
                dynamic p = data;
                // The names in listStr are removed from both the column list and the value list,
                // which keeps the two in step; Except also drops duplicate names, and a null
                // listStr makes Except throw ArgumentNullException.
                var list = GetParamNames((object)p);
                string paramNames1 = string.Join(",", list.Except(listStr));
                string paramNamesValues1 = string.Join(",", list.Except(listStr).Select(n => "@" + n));
                // For example, data {Id, Name, Price} with listStr ["Id"] gives "insert into [T]
                // (Name,Price) values (@Name,@Price);select last_insert_rowid()".
                string sqlExternalIdFirst = "insert into [" + TableName + "] (" + paramNames1 + ") values (" + paramNamesValues1 + ");" +
                                              "select last_insert_rowid()";
                // Both statements go through a single Query call on the same connection, so
                // last_insert_rowid refers to this insert. Single requires exactly one value to
                // come back.
                var external_id = database.Query<long>(sqlExternalIdFirst, p).Single();

                return external_id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual long InsertClzc(dynamic data, List<string> listStr)
            {
                dynamic p = data;
                // Same steps as InsertWithList: the listStr names are excluded, the row is
                // inserted, and its rowid is returned.
                var list = GetParamNames((object)p);
                string paramNames1 = string.Join(",", list.Except(listStr));
                string paramNamesValues1 = string.Join(",", list.Except(listStr).Select(n => "@" + n));
                string sqlExternalIdFirst = "insert into [" + TableName + "] (" + paramNames1 + ") values (" + paramNamesValues1 + ");" +
                                              "select last_insert_rowid()";
                var external_id = database.Query<long>(sqlExternalIdFirst, p).Single();

                return external_id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual int InsertBySql(string clbh, decimal? cldj, decimal? bhscldj, string jgm, int? idx)
            {
                // Always inserts into DINGE_LIBRARY, whatever TableName is; Dapper stores null
                // nullable arguments as NULL.
                var sql = "INSERT INTO DINGE_LIBRARY(CLBH,CLDJ,BHSCLDJ,JGM,IDX) "+
                    "values(@clbh,@cldj,@bhscldj,@jgm,@idx)";
                return database.Execute(sql, new { clbh, cldj, bhscldj, jgm, idx });
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteInByListingId(string idList)
            {
                // idList is placed into IN (...) as written, so it must be a comma-separated list
                // such as "3,7,9". Returns true when at least one row was deleted.
                return database.Execute("delete from [" + TableName + "] where Listing_ID in (" + idList + ")") > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteLike(string where)
            {
                // where must be a complete condition, and every matching row is removed.
                return database.Execute("delete from [" + TableName + "] where " + where) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteByListingId(long id)
            {
                // Deletes by the TreeNode_ID column.
                return database.Execute("delete from [" + TableName + "] where TreeNode_ID=@id", new { id }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteByListingIdAndPropertieId(long id, int propertiesId)
            {
                return database.Execute("delete from [" + TableName + "] where Listing_Id=@id and Properties_ID=@propertiesId", new { id, propertiesId }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteByListingIdAndWorkContentsid(long id, int workContentsId)
            {
                return database.Execute("delete from [" + TableName + "] where Listing_Id=@id and WORK_CONTENTS_ID=@workContentsId", new { id, workContentsId }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteByParentId(long id)
            {
                // The id is compared against the CLBH column.
                return database.Execute("delete from [" + TableName + "] where CLBH=@id", new { id }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteByParentIdAndClId(long id,int clid)
            {
                // A row is deleted only when both ParentId and ClID match.
                return database.Execute("delete from [" + TableName + "] where ParentId=@id and ClID=@clid", new { id, clid }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteRatId(long id)
            {
                return database.Execute("delete from [" + TableName + "] where id=@id", new { id }) > 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Exists(long id, int parentId)
            {
                // Only whether a row exists matters: true when some row has both this Listing_Id
                // and this ParentId.
                return database.Query<long?>("select Listing_Id from [" + TableName + "] where Listing_Id = @id and ParentId=@parentId", new { id, parentId }).Any();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ExistsRationContent(long RatID, string MatBH)
            {
                // RatID is matched against Properties_ID and MatBH against MatBH.
                return database.Query<long?>("select Listing_Id from [" + TableName + "] where MatBH = @MatBH and Properties_ID=@RatID", new { MatBH, RatID }).Any();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<T> SelectBySql(string sql)
            {
                // Runs the caller's full statement as written and maps its rows to T.
                return database.Query<T>(sql);
            }
        }
    }
}
