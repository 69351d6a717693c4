/*
 * Adds table operations to a Dapper.Rainbow Access database by making every table of TDatabase a
 * MyTable<T>, which runs inserts, updates, deletes and queries as SQL strings through the shared
 * database object. Most methods build the statement from TableName plus their arguments. Literal
 * values are wrapped by EscapeSql or SqlNum, while where-fragments, id lists and column names are
 * appended exactly as given, so callers supply complete SQL syntax. Methods that run several
 * statements open a transaction on database, work through database.transaction, and then either
 * commit or roll back. Only one of those transactions is used at a time per database object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DevExpress.XtraEditors;
using System.Data;

using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Dapper;
using Dapper.Rainbow.Access;
using DevExpress.Data.Helpers;

namespace RaldaZa.QD2013.Data
{
    /// <summary>
    /// TDatabase is the caller's Database subclass that declares the table properties; the new()
    /// constraint lets the base type create it.
    /// </summary>
    public class MyAccessDb<TDatabase> : AccessDatabase<TDatabase> where TDatabase : Database<TDatabase>, new()
    {
        public MyAccessDb()
        {
        }

        /// <summary>
        /// Every constructor only forwards to AccessDatabase; this class adds no state of its own.
        /// </summary>
        public MyAccessDb(string conStr) : base(conStr)
        {
        }

        public MyAccessDb(string file, string pwd) : base(file, pwd)
        {
        }

        /// <summary>
        /// Passing the open generic MyTable&lt;&gt; means each table property of TDatabase is built
        /// as MyTable&lt;T&gt; for its own row type T, so the methods below are available on every
        /// table.
        /// </summary>
        public override Action<TDatabase> CreateTableConstructorForTable()
        {
            return CreateTableConstructor(typeof(MyTable<>));
        }

        /// <summary>
        /// T is the row type that Dapper maps query results onto; TableName and database come from
        /// the Table&lt;T&gt; base.
        /// </summary>
        public class MyTable<T> : Table<T>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MyTable(Database<TDatabase> database, string likelyTableName) : base(database, likelyTableName)
            {
            }

            /// <summary>
            /// Doubles each single quote so the value can sit inside '...' in SQL, e.g. O'Neil
            /// becomes O''Neil. Null stays null, and "'" + null + "'" concatenates to '', so a null
            /// string is stored as an empty text literal and not as NULL.
            /// </summary>
            private static string EscapeSql(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// Emits the bare word NULL for a missing value, otherwise the value's ToString
            /// unquoted, e.g. 12.5m gives 12.5 and a null int? gives NULL.
            /// </summary>
            private static string SqlNum(object v)
            {
                return v == null ? "NULL" : v.ToString();
            }

            #region 增加操作
            public virtual long InsertClzc(object data, List<string> listStr)
            {
                var param = data;
                List<string> insertArr = GetParamNames(param);
                var InstertFieldList = string.Join(",", insertArr.Except(listStr));
                var insertParamsList = string.Join(",", insertArr.Except(listStr).Select(p => "@" + p));
                var sql = "insert into " + this.TableName + "(" + InstertFieldList + ") values (" + insertParamsList + ")";
                // Access reads @@IDENTITY per connection, so the insert and the query share the
                // transaction's open connection.
                database.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    database.Execute(sql, param);
                    // Single throws unless exactly one row comes back; that exception lands in the
                    // catch below.
                    var id = database.Query<long>("select @@IDENTITY").Single();
                    database.transaction.Commit();
                    return id;
                }
                catch
                {
                    // The rollback undoes the insert, and the original exception is rethrown
                    // unchanged to the caller.
                    database.transaction.Rollback();
                    throw;
                }
            }
            /// <summary>
            /// 测试直接插入到数据库的sql语操作是否可以实现
            /// </summary>
            public virtual int InsertBySql(string clbh, decimal? cldj, decimal? bhscldj, string jgm, int? idx)
            {
                // Strings are quoted and escaped, and nullable numbers go through SqlNum. So clbh
                // = null with cldj = null produces '' for Clbh but NULL for Cldj. The column order
                // here must match the values order.
                var sql = "INSERT INTO " + this.TableName + "(Clbh,Cldj,Bhscldj,Jgm,Idx) VALUES ('" + EscapeSql(clbh) + "'," + SqlNum(cldj) + "," + SqlNum(bhscldj) + ",'" + EscapeSql(jgm) + "'," + SqlNum(idx) + ")";
                return database.Execute(sql);
            }

            public virtual int InsertIntoPjxxbBySql(string pjgc)
            {
                // Writes to PJXXB no matter which table this instance represents.
                var sql = "INSERT INTO PJXXB(XMDM) VALUES('" + EscapeSql(pjgc) + "')";
                return database.Execute(sql);
            }

            /// <summary>
            /// 测试直接插入到数据库的sql语操作是否可以实现
            /// </summary>
            public virtual int InsertBySqlExtention(string clbh, decimal? cldj, decimal? bhscldj, string jgm, int? idx, string clmc, string clgg, string cldw, string bhsfdj, string hsfdj)
            {
                // Same pattern with ten columns; bhsfdj and hsfdj are strings here, so they are
                // written as quoted text literals.
                var sql = "INSERT INTO " + this.TableName + "(Clbh,Cldj,Bhscldj,Jgm,Idx,Clmc,Clgg,Cldw,Bhsfdj,Hsfdj) VALUES ('" + EscapeSql(clbh) + "'," + SqlNum(cldj) + "," + SqlNum(bhscldj) + ",'" + EscapeSql(jgm) + "'," + SqlNum(idx) + ",'" + EscapeSql(clmc) + "','" + EscapeSql(clgg) + "','" + EscapeSql(cldw) + "','" + EscapeSql(bhsfdj) + "','" + EscapeSql(hsfdj) + "')";

                return database.Execute(sql);
            }

            /// <summary>
            /// 测试直接插入到数据库的sql语操作是否可以实现
            /// </summary>
            public virtual int InsertBySqlExtention2(string clbh, decimal? cldj, decimal? bhscldj, string jgm, int? idx, string clmc, string clgg, string cldw, string bhsfdj, string hsfdj, string bz,string pp,string clm)
            {
                var sql = "INSERT INTO " + this.TableName + "(Clbh,Cldj,Bhscldj,Jgm,Idx,Clmc,Clgg,Cldw,Bhsfdj,Hsfdj,Bz,Pp,Clm) VALUES ('" + EscapeSql(clbh) + "'," + SqlNum(cldj) + "," + SqlNum(bhscldj) + ",'" + EscapeSql(jgm) + "'," + SqlNum(idx) + ",'" + EscapeSql(clmc) + "','" + EscapeSql(clgg) + "','" + EscapeSql(cldw) + "','" + EscapeSql(bhsfdj) + "','" + EscapeSql(hsfdj) + "','" + EscapeSql(bz) + "','" + EscapeSql(pp) + "','" + EscapeSql(clm) + "')";

                // The finished statement goes to database.Insertxxj rather than Execute, and its
                // int result is returned unchanged.
                return database.Insertxxj(sql);
            }


            /// <summary>
            /// 测试直接插入到数据库的sql语操作是否可以实现
            /// </summary>
            public virtual int InsertCLLBBysql(string sql)
            {
                // The caller's SQL is passed through untouched.
                return database.Insertxxj(sql);
            }


            /// <summary>
            /// 向数据库的信息价表中插入数据
            /// </summary>
            /// <param name="strSqls"></param>
            /// <returns></returns>
            public virtual bool InsertXxjbByList(List<string> strSqls)
            {
                // All statements run in one transaction, so either every one is kept or none is.
                // An empty list commits nothing and still returns true.
                database.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    foreach (var strSql in strSqls)
                    {
                        database.Execute(strSql);
                    }
                    database.transaction.Commit();

                    return true;

                }
                catch
                {

                    // Any exception is swallowed after the rollback; callers only see false and
                    // cannot tell which statement failed.
                    database.transaction.Rollback();
                    return false;
                }
            }


            /// <summary>
            /// 向数据库的信息价表中插入数据 重载
            /// </summary>
            /// <param name="strSqls"></param>
            /// <returns></returns>
            public virtual bool InsertCLLBbByList(List<string> strSqls)
            {
                // Same all-or-nothing loop as InsertXxjbByList, but each statement goes through
                // database.InsertCLLB.
                database.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    foreach (var strSql in strSqls)
                    {
                        // Statements run in list order, and a failure stops the loop at that point
                        // before the rollback.
                        database.InsertCLLB(strSql);
                    }
                    database.transaction.Commit();

                    return true;

                }
                catch
                {

                    database.transaction.Rollback();
                    return false;
                }
            }
            #endregion

            #region 更改排序           
            /// <summary>
            /// Both numbers are written inside quotes, e.g. id = 5 and idx = 3 give UPDATE T SET
            /// Idx='3' WHERE ID='5'.
            /// </summary>
            public int UpdateIdx(long id, int idx)
            {
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.Append("Idx='").Append(idx).Append("'");
                sb.Append(" WHERE ID='" + id + "'");
                return database.Execute(sb.ToString());
            }
            #endregion

            #region 设置定额Id
            /// <summary>
            /// Same shape as UpdateIdx, setting workid from workid for the row whose ID is id.
            /// </summary>
            public int UpdateRationId(long id, int workid)
            {
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.Append("workid='" + workid + "'");
                sb.Append(" WHERE ID='" + id + "'");
                return database.Execute(sb.ToString());
            }

            #endregion

            #region 修改定额信息
            /// <summary>
            /// 修改定额信息
            /// </summary>
            /// <param name="id"></param>
            /// <param name="property"></param>
            /// <param name="value"></param>
            /// <returns></returns>
            public int UpdateRation(long id, string property, string value)
            {
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.Append(property + "='" + EscapeSql(value) + "'");
                sb.Append(" WHERE ID='" + id + "'");
                return database.Execute(sb.ToString());
            }
            #endregion

            #region 修改工料机
            public int UpdateListingProperties(string ListingID, string PropertiesID, object data, string without = null)
            {
                var param = new DynamicParameters(data);
                param.Add("@ListingID", ListingID);
                param.Add("@PropertiesID", PropertiesID);
                List<string> list = GetParamNames(data);
                // When without is null, Remove finds no match and nothing is dropped. Otherwise
                // only the first entry with that name is dropped.
                list.Remove(without);
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                // ID is always left out of the SET list. For example, data {ID, Sl, Dj} with
                // without "Dj" gives SET Sl=@Sl.
                sb.AppendLine(string.Join(",", list.Where(n => n != "ID").Select(p => $"{p}=@{p}")));
                sb.Append(" WHERE ListingID=@ListingID AND PropertiesID=@PropertiesID");
                return database.Execute(sb.ToString(), param);
            }
            #endregion

            #region 修改工程量清单
            /// <summary>
            /// 修改工程量清单
            /// </summary>
            /// <param name="ListingID"></param>
            /// <param name="WorkContentsID"></param>
            /// <param name="data"></param>
            /// <param name="without"></param>
            /// <returns></returns>
            public int UpdateListingWorkContents(string ListingID, string WorkContentsID, object data, string without = null)
            {
                var param = new DynamicParameters(data);
                param.Add("@ListingID", ListingID);
                param.Add("@WorkContentsID", WorkContentsID);
                List<string> list = GetParamNames(data);
                list.Remove(without);
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.AppendLine(string.Join(",", list.Where(n => n != "ID").Select(p => $"{p}=@{p}")));
                sb.Append(" WHERE ListingID=@ListingID AND WorkContentsID=@WorkContentsID");
                return database.Execute(sb.ToString(), param);
            }
            #endregion

            #region 更改工作内容指向的定额内容的workId
            /// <summary>
            /// IN with one quoted value acts as a plain equality test on Gznr, so every row with
            /// that Gznr gets the new workid.
            /// </summary>
            public int UpdateWorkIdByNewRationWork(int workId, string gznr)
            {
                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.Append("workid='" + workId + "'");
                sb.Append(" WHERE Gznr IN('" + EscapeSql(gznr) + "')");
                return database.Execute(sb.ToString());
            }

            #endregion


            #region 删除
            /// <summary>
            /// 根据Id条件删除指定的记录
            /// </summary>
            /// <param name="idList"></param>
            /// <returns></returns>
            public bool DeleteIn(string idList)
            {
                // idList is spliced in as given, so the caller formats it, e.g. "1,2,3". The
                // method returns true only when at least one row was deleted.
                return database.Execute("DELETE FROM " + TableName + " WHERE ID IN(" + idList + ")") > 0;
            }
            //根据条件删除指定的记录
            public bool DeleteInByListingId(string idList)
            {
                // Same as DeleteIn but matches on Listingid.
                return database.Execute("DELETE FROM " + TableName + " WHERE Listingid IN(" + idList + ")") > 0;
            }

            /// <summary>
            /// where is appended after a space and must carry its own WHERE keyword; an empty
            /// string deletes every row of the table.
            /// </summary>
            public bool DeleteLike(string where)
            {
                return database.Execute("DELETE FROM " + TableName + " " + where) > 0;
            }

            /// <summary>
            /// This and the following deletes bind their values as Dapper parameters, so no quoting
            /// is involved; each returns false when no row matched.
            /// </summary>
            public bool DeleteByListingId(long id)
            {
                return database.Execute("DELETE FROM " + TableName + " WHERE ListingId=@ListingId", new { ListingId = id }) > 0;
            }
            public bool DeleteByListingIdAndPropertieId(long id, int propertiesId)
            {
                return database.Execute("DELETE FROM " + TableName + " WHERE ListingId=@ListingId AND PropertiesID=@PropertiesID", new { ListingId = id, PropertiesID = propertiesId }) > 0;
            }
            public bool DeleteByListingIdAndWorkContentsid(long id, int workContentsId)
            {
                return database.Execute("DELETE FROM " + TableName + " WHERE ListingId=@ListingId AND WorkContentsID=@WorkContentsID", new { ListingId = id, WorkContentsID = workContentsId }) > 0;
            }
            /// <summary>
            /// 根据paranetID删除工料机的记录
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public bool DeleteByParentId(long id)
            {
                return database.Execute("DELETE FROM " + TableName + " WHERE ParentId=@ParentId", new { ParentId = id }) > 0;
            }

            /// <summary>
            /// 根据paranetID删除工料机的记录
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public bool DeleteByParentIdAndClId(long id, int clid)
            {
                // Narrows DeleteByParentId to rows that also have the given ClId.
                return database.Execute("DELETE FROM " + TableName + " WHERE ParentId=@ParentId AND ClId=@ClId", new { ParentId = id, ClId = clid }) > 0;
            }            
            /// <summary>
            /// 删除定额信息
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public bool DeleteRatId(long id)
            {
                return database.Execute("DELETE FROM " + TableName + " WHERE ID =@ID", new { ID = id }) > 0;
            }

            #endregion

            #region 判断是否存在
            /// <summary>
            /// 判断是否存在
            /// </summary>
            /// <param name="id"></param>
            /// <param name="parentId"></param>
            /// <returns></returns>
            public bool Exists(long id, int parentId)
            {
                // COUNT(*) always yields one row, so Single succeeds, and the answer is true when
                // at least one row has both the ID and the ParentId.
                return database.Query<int>("SELECT COUNT(*) FROM " + TableName + " WHERE ID=@ID AND ParentId=@ParentId", new { ID = id, ParentId = parentId }).Single() > 0;
            }

            /// <summary>
            /// 判断是否存在
            /// </summary>
            /// <param name="RatID"></param>
            /// <param name="MatBH"></param>
            /// <returns></returns>
            public bool ExistsRationContent(long RatID, string MatBH)
            {
                // The arguments map to columns by position in the anonymous object: MatBH goes to
                // Clbh and RatID goes to parentId.
                return database.Query<int>("SELECT COUNT(*) FROM " + TableName + " WHERE Clbh=@Clbh AND parentId=@parentId", new { Clbh = MatBH, parentId = RatID }).Single() > 0;
            }
            #endregion


            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteXXJB()
            {
                // Removes every row of this table; the result is false when the table was already
                // empty.
                return database.Execute("DELETE FROM " + TableName, null) > 0;
            }


            #region 得到所有记录信息
            /// <summary>
            /// 得到所有记录信息
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> Select(string where)
            {
                // where follows a space, so it may be empty, which returns all rows, or a full
                // clause such as "WHERE Idx>3 ORDER BY Idx".
                return database.Query<T>("SELECT * FROM " + TableName + " " + where);
            }
            /// <summary>
            /// 根据表名获取数据库记录信息
            /// </summary>
            /// <param name="tableName"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectFromTableName(string tableName)
            {
                // Reads from the named table instead of TableName, but still maps the rows onto T.
                return database.Query<T>("SELECT * FROM " + tableName);
            }

            /// <summary>
            /// 查询数据库相似值（模糊查询）
            /// </summary>
            /// <param name="text"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectSimilar(string text)
            {
                // instr returns the 1-based position of the text or 0 when it is absent, so a row
                // matches when any of clmc, clgg or cldw contains the text.
                return database.Query<T>("SELECT * FROM "
                                                    + TableName
                                                    + " WHERE instr(clmc,N'" + EscapeSql(text)
                                                    + "')>0 OR instr(clgg,N'" + EscapeSql(text)
                                                    + "')>0 OR instr(cldw,N'" + EscapeSql(text)
                                                    + "')>0 ");
            }

            /// <summary>
            /// 查询工作内容是否存在
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectWithGznr(string where)
            {
                // where comes right after "Gznr=", so it must be a complete value expression, e.g.
                // "'abc'" including its quotes.
                return database.Query<T>("SELECT * FROM " + TableName + " WHERE Gznr=" + where);
            }

            /// <summary>
            /// 得到工作内容的最大workId
            /// </summary>
            /// <returns></returns>
            public IEnumerable<T> SelectMaxRationWorkId()
            {
                // Only workId is selected, so the returned T has just that member filled. On an
                // empty table MAX yields a single NULL row.
                return database.Query<T>("SELECT MAX(" + TableName + ".workId) AS workId FROM " + TableName);
            }

            public IEnumerable<T> SelectMaxId()
            {
                // Runs the same statement as SelectMaxRationWorkId.
                return database.Query<T>("SELECT MAX(" + TableName + ".workId) AS workId FROM " + TableName);
            }

            public IEnumerable<T> SelectMaxIdx()
            {
                // Both aggregates have no alias, so their values are not tied to any member name
                // of T.
                return database.Query<T>("SELECT MAX(Idx),MAX(WorkID) FROM " + TableName);
            }
            /// <summary>
            /// 根据材料编号获得指定的信息价的材料信息
            /// </summary>
            /// <returns></returns>
            public IEnumerable<T> SelectMaxClbh(string clbh)
            {
                // The result column is unaliased, and a Clbh with no rows gives NULL, because MAX
                // over no rows is NULL and NULL + 1 stays NULL.
                return database.Query<T>("SELECT MAX(Idx) + 1 FROM " + TableName + " WHERE Clbh='" + EscapeSql(clbh) + "'");
            }
            #endregion


            #region 工料机
            /// <summary>
            /// 查询工料机还有多少
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectPropertiesIdCount(string where)
            {
                // where sits before GROUP BY, so it must be empty or a WHERE clause. Each result
                // row pairs a PropertiesId with its ID count.
                return database.Query<T>("SELECT PropertiesId,COUNT(ID) FROM " + TableName + " " + where + " GROUP BY PropertiesId");
            }
            #endregion

            #region 工料机
            /// <summary>
            /// 查询工作内容还有多少
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectWorkContentsIdCount(string where)
            {
                // Same grouping as SelectPropertiesIdCount, keyed by WorkContentsId.
                return database.Query<T>("SELECT WorkContentsId,COUNT(ID) FROM " + TableName + " " + where + " GROUP BY WorkContentsId");
            }
            #endregion



            #region 定额信息
            /// <summary>
            /// 查询定额信息
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectRation(string where)
            {
                // The subquery's closing parenthesis is not written here, so where must end with
                // it, e.g. "WHERE Bh='x')".
                return database.Query<T>("SELECT * FROM " + TableName + " WHERE Id IN(SELECT ListingId FROM pjfxb " + where);
            }

            /// <summary>
            /// 查询定额工作内容
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectRationWorkIdCount(string where)
            {
                // No space is added after TableName, so where must begin with one, e.g. " WHERE
                // ParentId=2".
                return database.Query<T>("SELECT workID,COUNT(ID) FROM " + TableName + where + " GROUP BY workId");
            }
            #endregion

            #region 获取孙字段
            /// <summary>
            /// 根据条件获取孙工料机信息
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectLcAndW(string where)
            {
                // where must finish the inner SELECT and close its parenthesis, e.g. "WHERE
                // ParentId=3)".
                return database.Query<T>("SELECT * FROM " + TableName + " WHERE LcParentId IN(SELECT ID FROM " + TableName + " " + where);
            }
            #endregion

            #region 获取孙字段
            /// <summary>
            /// 根据条件获取孙工料机信息
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectLpAndP(string where)
            {
                // Two parentheses are left open, so where must close both, e.g. "1,2))".
                return database.Query<T>("SELECT * FROM " + TableName + " WHERE LpParentId IN(SELECT ID FROM " + TableName + " WHERE PropertiesId IN(" + where);
            }
            #endregion
            #region 获取定额工程量内容

            /// <summary>
            /// 根据ID查找定额工程量内容
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectRationContentById(string where)
            {
                // where is the entire statement, not a fragment.
                return database.Query<T>(where);
            }

            #endregion

            #region 查询材料的主材
            /// <summary>
            /// 获取材料的主材
            /// </summary>
            /// <param name="where"></param>
            /// <returns></returns>
            public IEnumerable<T> SelectClzcByParentId(string where)
            {
                // where follows a space, just as in Select.
                return database.Query<T>("SELECT * FROM " + TableName + " " + where);

            }

            #endregion

            #region 更新
            /// <summary>
            /// Each dictionary must contain ID, propertyName, editValue and keyValue. A missing key
            /// throws KeyNotFoundException inside the try, which rolls everything back and returns
            /// false.
            /// </summary>
            public bool Update(List<Dictionary<string, string>> listDic)
            {
                database.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    foreach (var item in listDic)
                    {
                        var id = item["ID"];
                        var propertyName = item["propertyName"];
                        var editValue = item["editValue"];
                        var keyValue = item["keyValue"];
                        var sql = new StringBuilder();
                        sql.Append("UPDATE ").Append(TableName).Append(" SET ");
                        // Column names are bracketed but not escaped, while values are escaped.
                        // For example {ID:"7", propertyName:"Cldj", editValue:"12.5",
                        // keyValue:"ID"} gives UPDATE T SET [Cldj]='12.5' WHERE [ID]='7'.
                        sql.AppendFormat("[{0}]='{1}' WHERE [{2}]='{3}'", propertyName, EscapeSql(editValue), keyValue, EscapeSql(id));
                        database.Execute(sql.ToString());
                    }
                    database.transaction.Commit();
                    return true;
                }
                catch
                {
                    database.transaction.Rollback();
                    return false;
                }

            }

            /// <summary>
            /// Dapper treats an enumerable parameter as a batch: it runs sql once per element,
            /// binding that element's members, and returns the summed row count.
            /// </summary>
            public int UpdateBySql(string sql, Array array)
            {
                return database.Execute(sql, array);
            }

            public int UpdateXXJbysql(string sql)
            {
                return database.Execute(sql);
            }

            public bool DeleteAll()
            {
                // Clears 材料表 whatever TableName is.
                return database.Execute("delete from 材料表") > 0;
            }

            public bool DeleteByCLM(string list)
            {
                // Dapper expands "in @CLM" into one parameter per element. "A1,B2" gives two
                // values, and "A1, B2" keeps the space in " B2".
                return database.Execute("delete from 材料表 where CLM in @CLM", new { CLM = list.Split(',') }) > 0;
            }

            public bool DeleteLLBAll()
            {
                return database.Execute("delete from XXJCLLB") > 0;
            }

            public bool DeleteBybm(int lbbm)
            {
                // Binds LBBM as an int, while DeleteCLlistBybm below binds the split strings.
                return database.Execute("delete from XXJCLLB where LBBM=@LBBM", new { LBBM = lbbm }) > 0;
            }

            public bool DeleteCLlistBybm(string list)
            {
                // Same list expansion as DeleteByCLM, applied to XXJCLLB.LBBM.
                return database.Execute("delete from XXJCLLB where LBBM in @LBBM", new { LBBM = list.Split(',') }) > 0;
            }

            public DataTable SelectAll()
            {
                return database.QueryTable("select * from 材料表");
            }

            public DataTable selectSortID(int parentId)
            {
                // Returns the next sortid under a parent. A parent with no children yields a
                // single NULL value, because MAX over no rows is NULL.
                return database.QueryTable("select max(sortid)+1 from XXJCLLB where ParentID=@ParentID", new { ParentID = parentId });
            }

            public DataTable GetIdx(int id)
            {
                return database.QueryTable("select sortid from XXJCLLB where ID=@ID", new { ID = id });
            }

            public DataTable GetVer()
            {
                return database.QueryTable("select ver from sjbVer");
            }

            public int UpdateXxj(long ID, object data)
            {
                var param = new DynamicParameters(data);
                param.Add("@ID", ID);
                List<string> editList = GetParamNames(data);
                editList.Remove("ID");
                editList.Remove("Stuff");

                var sb = new StringBuilder();
                sb.Append("UPDATE ").Append(TableName).Append(" SET ");
                sb.AppendLine(string.Join(",", editList.Where(n => n != "ID").Select(p => $"{p}=@{p}")));
                sb.Append(" WHERE ID=@ID");
                return database.Execute(sb.ToString(), param);
            }
            #endregion
        }
    }
}
