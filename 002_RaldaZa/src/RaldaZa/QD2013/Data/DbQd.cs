/*
 * Wraps a SQLite data file of listings, catalogs, work contents and properties, exposing each
 * table and two joined views as typed MyTable properties and building small SQL WHERE clauses for
 * them. Construction is handed to the MySqliteDb base, from a connection string or from a file
 * path plus password. Query helpers take a listing id as text and return null for empty or
 * non-numeric input; otherwise they pass a filter string to the matching table, so callers must
 * check for null before enumerating. Each delete helper acts on one table, so removing a listing
 * and its link rows takes separate calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Entity;

namespace RaldaZa.QD2013.Data
{
    /// <summary>
    /// 这是用于对清单数据文件的底层操作。
    /// </summary>
    public class DbQd : MySqliteDb<DbQd>
    {
        #region constructors

        /// <summary>
        /// 初始化DbQd数据库的新实例。
        /// </summary>
        public DbQd()
        {

        }

        /// <summary>
        /// 初始化DbQd数据库的新实例。
        /// </summary>
        /// <param name="conStr">数据库连接字符串</param>
        public DbQd(string conStr) : base(conStr)
        {

        }

        /// <summary>
        /// 初始化DbQd数据库的新实例。
        /// </summary>
        /// <param name="file">数据文件路径</param>
        /// <param name="pwd">数据库密码</param>
        public DbQd(string file, string pwd) : base(file, pwd)
        {

        }

        #endregion
        #region properties

        /// <summary>
        /// 获取Catalog数据表
        /// </summary>
        public MyTable<Entity.Catalog> Catalog { get; set; }

        /// <summary>
        /// 获取Listing数据表
        /// </summary>
        public MyTable<Listing> Listing { get; set; }

        /// <summary>
        /// 获取WorkContents数据表
        /// </summary>
        public MyTable<WorkContents> WorkContents { get; set; }

        /// <summary>
        /// 获取Properties数据表
        /// </summary>
        public MyTable<Entity.Properties> Properties { get; set; }

        /// <summary>
        /// 获取ListingWorkContents数据表
        /// </summary>
        public MyTable<ListingWorkContents> ListingWorkContents { get; set; }

        /// <summary>
        /// 获取ListingProperties数据表
        /// </summary>
        public MyTable<ListingProperties> ListingProperties { get; set; }

        /// <summary>
        /// 获取WorkContentsPlus数据视图
        /// </summary>
        public MyTable<WorkContentsPlus> WorkContentsPlus { get; set; }

        /// <summary>
        /// 获取PropertiesPlus数据视图
        /// </summary>
        public MyTable<PropertiesPlus> PropertiesPlus { get; set; }
        #endregion
        #region more

        /// <summary>
        /// 根据分部代码定制一个查询拉列表
        /// </summary>
        /// <param name="bmCode">分部代码</param>
        /// <returns></returns>
        public IEnumerable<Listing> SelectListingByCode(string bmCode)
        {
            // A null or empty code yields null rather than an empty sequence, so callers must test
            // the result before enumerating it.
            if (string.IsNullOrEmpty(bmCode))
            {
                return null;
            }

            // The literal text NULL is a sentinel meaning no filter, so every listing is returned,
            // not the listings whose code is null.
            if (bmCode == "NULL")
            {
                return this.Listing.All();
            }
            else
            {
                // Each single quote is doubled so the code stays inside the quoted SQL literal;
                // for example O'1 becomes WHERE [BMCode] = 'O''1'.
                return this.Listing.Select("WHERE [BMCode] = '" + bmCode.Replace("'", "''") + "'");
            }
        }

        /// <summary>
        /// 通过子目id获取工作内容
        /// </summary>
        /// <param name="listingId">子目id</param>
        /// <returns></returns>
        public IEnumerable<WorkContentsPlus> GetWorkContentsByListingId(string listingId)
        {
            if (string.IsNullOrEmpty(listingId))
            {
                return null;
            }
            long id;
            // Parsing to long before concatenating means only a numeric value reaches the SQL
            // text; input such as 12a returns null instead of querying.
            if (!long.TryParse(listingId, out id))
            {
                return null;
            }
            // For listingId "42" the filter reads WHERE [LWListingID] =42 ORDER BY [Step] ASC, so
            // work contents come back in step order.
            return this.WorkContentsPlus.SelectLcAndW("WHERE [LWListingID] =" + id + " ORDER BY [Step] ASC");
        }

        /// <summary>
        /// 通过子目id获取属性
        /// </summary>
        /// <param name="listingId">子目id</param>
        /// <returns></returns>
        public IEnumerable<PropertiesPlus> GetPropertiesByListingId(string listingId)
        {
            if (string.IsNullOrEmpty(listingId))
            {
                return null;
            }
            long id;
            if (!long.TryParse(listingId, out id))
            {
                return null;
            }
            // This uses the same validation as the work-content lookup, but filters on LPListingID
            // and sorts by Name descending.
            return this.PropertiesPlus.SelectLpAndP("WHERE [LPListingID] =" + id + " ORDER BY [Name] DESC");
        }

        /// <summary>
        /// 通过子目id获取工作内容多表联合关联Id
        /// </summary>
        /// <param name="listingId">子目id</param>
        /// <returns></returns>
        public IEnumerable<ListingWorkContents> GetWorkContentIdByListingId(string listingId)
        {
            if (string.IsNullOrEmpty(listingId))
            {
                return null;
            }
            long id;
            if (!long.TryParse(listingId, out id))
            {
                return null;
            }
            // Unlike the two lookups above, this reads the link table directly with no ORDER BY,
            // so row order is whatever the database returns.
            return this.ListingWorkContents.Select("WHERE [ListingID] = " + id);
        }

        /// <summary>
        /// 根据子目id获取属性的多表联合的Id
        /// </summary>
        /// <param name="listingId">子目id</param>
        /// <returns></returns>
        public IEnumerable<ListingProperties> GetPropertieIdByListingId(string listingId)
        {
            if (string.IsNullOrEmpty(listingId))
            {
                return null;
            }
            long id;
            if (!long.TryParse(listingId, out id))
            {
                return null;
            }
            // This applies the same LPListingID filter and Name ordering as
            // GetPropertiesByListingId, but goes through the ListingProperties table's
            // SelectLpAndP.
            return this.ListingProperties.SelectLpAndP("WHERE [LPListingID] = " + id + " ORDER BY [Name] DESC");
        }



        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        /// <param name="id">子目id</param>
        public void DeleteListings(int id)
        {
            // This call targets only the Listing table; link rows have their own delete methods,
            // DeleteListingWorkContents and DeleteListingProperties.
            this.Listing.Delete(id);
        }

        /// <summary>
        /// 根据子目Id删除工作内容关联数据
        /// </summary>
        /// <param name="id">子目id</param>
        public void DeleteListingWorkContents(int id)
        {
            // The listing id, not a link-row id, is what DeleteByListingId receives.
            this.ListingWorkContents.DeleteByListingId(id);
        }
        /// <summary>
        /// 根据子目Id删除属性内容关联数据
        /// </summary>
        /// <param name="id">子目id</param>
        public void DeleteListingProperties(int id)
        {
            ListingProperties.DeleteByListingId(id);
        }

        /// <summary>
        /// 删除工作内容
        /// </summary>
        /// <param name="id">工作内容ID</param>
        public void DeleteWorkContents(int id)
        {
            this.WorkContents.Delete(id);
        }

        /// <summary>
        /// 根据子目属性id查询该包含的属性ID有几个
        /// </summary>
        /// <param name="id">子目属性ID</param>
        /// <returns></returns>
        public int SelectPropertiesIdCount(int id)
        {
            // The count query must return at least one row, whose PropertiesID field carries the
            // count that ToInt converts; if no row comes back, indexing [0] throws.
            var countId = ListingProperties.SelectPropertiesIdCount("WHERE [ListingID] = " + id).ToList()[0].PropertiesID;
            return countId.ToInt();
        }

        /// <summary>
        /// 根据子目工作内容id查询该子目包含的工作内容ID有几个
        /// </summary>
        /// <param name="id">子目ID</param>
        /// <returns></returns>
        public int SelectWorkContentsIdCount(int id)
        {
            // This mirrors the properties count: the first row's WorkContentsID field holds the
            // number of work contents linked to the listing.
            var countId = this.ListingWorkContents.SelectWorkContentsIdCount("WHERE [ListingID] = " + id).ToList()[0].WorkContentsID;
            return countId.ToInt();
        }
        /// <summary>
        /// 删除属性
        /// </summary>
        /// <param name="id">属性ID</param>
        public void DeleteProperties(int id)
        {
            // Deletes one Properties row by its own id, just as DeleteWorkContents does for work
            // contents.
            this.Properties.Delete(id);
        }
        #endregion
    }
}
