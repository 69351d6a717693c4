/*
 * Resolves one listing library for the current province and forwards queries against that
 * library's file path to a ListingDataEngine. The library is chosen on first use and then cached:
 * with no name given it takes the province's first library, otherwise the one whose DataName
 * matches. Query methods pass the library Path plus the caller's argument to the engine and return
 * its table or ID. They return null when no library is found, and some also do so for an empty
 * argument. The ListingData-returning methods run a query and hand the first row to Convert, which
 * issues further queries by the row's ID to attach work content and item properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;
using System.IO;
using System.Data;

using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.DataCenter;

namespace RaldaZa.QD2013.DataProcess
{
    /// <summary>
    /// 定额库管理
    /// </summary>
    public class ListingNavigationManager
    {
        //定额库名
        private string _listingName = null;

        /// <summary>
        /// Cached library, null until ListingLibrary is first read. If the lookup finds nothing it
        /// stays null, so the lookup is repeated on every later access.
        /// </summary>
        private BaseLibrary _listLibrary = null;
        public BaseLibrary ListingLibrary
        {
            get {
                if (this._listLibrary == null)
                {
                    // AppSetting.CurProvince is read only at the moment of resolution. Once a
                    // library is cached, a later province change does not affect this instance.
                    if (string.IsNullOrEmpty(this._listingName))
                    {
                        this._listLibrary = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).FirstOrDefault();
                    }
                    else
                    {
                        // FirstOrDefault yields null when no library of the province has this
                        // DataName, which makes all the guarded query methods return null.
                        this._listLibrary = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).FirstOrDefault(a => a.DataName == _listingName);
                    }
                }
               return this._listLibrary; 
            }

        }

        private ListingDataEngine _engine = null;
        public ListingDataEngine Engine
        {
            get 
            { 
                // Created on first access and reused afterwards, so this getter never returns
                // null.
                if( this._engine == null)
                {
                    this._engine = new ListingDataEngine();
                }
                return this._engine; 
            }
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="listingName"></param>
        public ListingNavigationManager( string listingName)
        {
            // Only the name is stored here; the library itself is looked up lazily through
            // ListingLibrary.
            this._listingName = listingName;
        }

        /// <summary>
        /// 通过定额编号，获取对应的定额项目
        /// </summary>
        public string GetPropertiesByBH(string bh)
        {
            // Returns the same engine result as GetListingIDByBH, the listing ID for a code, cast
            // to string.
            if (ListingLibrary == null)
            {
                return null;
            }
            if (Engine == null)
            {
                return null;
            }
            return (string)Engine.GetListingIdbyBh(ListingLibrary.Path, bh);
        }

        /// <summary>
        ///  通过过滤字获取部分定额信息
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable GetCatalogData(string filter)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // The filter string is passed to the engine unchanged; its interpretation is up to
            // GetCatalogData in the engine.
            return (DataTable)this.Engine.GetCatalogData(this.ListingLibrary.Path, filter);
        }

        /// <summary>
        /// 获取定额库全部定额项目带相关费用
        /// </summary>
        /// <returns></returns>
        public DataTable GetCatalogDataContainCost()
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // Returns the whole catalogue of the library including cost data, with no argument to
            // narrow it.
            return (DataTable)this.Engine.GetCatalogDataContainCost(this.ListingLibrary.Path);
        }

        /// <summary>
        /// 获取定额库全部定额项目不带相关费用
        /// </summary>
        /// <returns></returns>
        public DataTable GetCatalogDataExceptCost()
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // Same catalogue as GetCatalogDataContainCost but without the cost data.
            return (DataTable)this.Engine.GetCatalogDataExceptCost(this.ListingLibrary.Path);
        }

        /// <summary>
        /// 按章查询
        /// </summary>
        /// <param name="classID"></param>
        /// <returns></returns>
        public DataTable GetListingData(string classID)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // classID selects the chapter; it is forwarded without an emptiness check.
            return (DataTable)this.Engine.GetListingData(this.ListingLibrary.Path,classID);
        }
        /// <summary>
        /// 按章、地区查询
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="dq"></param>
        /// <returns></returns>
        public DataTable GetListByCodeAndDq(string classID, string dq)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // Narrows the chapter query by region code dq as well.
            return (DataTable)this.Engine.GetListByCodeAndDq(this.ListingLibrary.Path, classID,dq);
        }
        /// <summary>
        /// 按编号区间查询
        /// </summary>
        /// <param name="rangeBh"></param>
        /// <returns></returns>
        public DataTable GetListByCodeRange(string rangeBh)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // rangeBh is forwarded as a single string; how the range is written is decided by the
            // engine.
            return (DataTable)this.Engine.GetListByCodeRange(this.ListingLibrary.Path, rangeBh);
        }
        /// <summary>
        /// 查询定额
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public string GetListingIDByBH(string bh)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            return this.Engine.GetListingIdbyBh(this.ListingLibrary.Path, bh);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetListingDataByCondition(string condition)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            return (DataTable)this.Engine.GetListingDataByCondition(this.ListingLibrary.Path,condition);
        }

        /// <summary>
        /// 通过编号精确查找定额
        /// </summary>
        /// <param name="condition">编号</param>
        /// <returns>定额</returns>
        public DataTable GetListingDataByWholeBH(string condition)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // An empty code returns null before the engine is reached, so GetFullQd and Convert
            // see no table.
            if (string.IsNullOrEmpty(condition))
            {
                return null;
            }
            return (DataTable)this.Engine.GetListingDataByWholeBH(this.ListingLibrary.Path, condition);
        }

        public DataTable GetListingDataByCustomCondition(string condition)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(condition))
            {
                return null;
            }
            // The condition text goes to the engine as-is. GetFullListByCustomCondition builds its
            // ListingData from the first row of this result.
            return (DataTable)this.Engine.GetListingDataByCustomCondition(this.ListingLibrary.Path, condition);
        }


        /// <summary>
        /// 按定额id查询工作内容
        /// </summary>
        /// <param name="listingID"></param>
        /// <returns></returns>
        public DataTable GetWorkContentByListingId(string listingID)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(listingID))
            {
                return null;
            }
            // Both descFormat and GetListingGznr read work content through this method, so a
            // missing library or an empty ID gives them an empty result.
            return (DataTable)this.Engine.GetWorkContentByListingID(this.ListingLibrary.Path, listingID);
        }


        /// <summary>
        ///  按定额id查询项目特征
        /// </summary>
        /// <param name="listingID"></param>
        /// <returns></returns>
        public DataTable GetListingPropertiesData(string listingID)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(listingID))
            {
                return null;
            }
            // Rows come back with BH and NR columns, which GetListingXmtz maps into XmtzData.
            return (DataTable)this.Engine.GetPropertiesDataByListingID(this.ListingLibrary.Path, listingID);
        }

        /// <summary>
        /// 按定额编号模糊查询
        /// </summary>
        /// <param name="listingID"></param>
        /// <returns></returns>
        public DataTable GetListingDataByLikeBh( string listingID)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(listingID))
            {
                return null;
            }
            // Partial match on the code, unlike GetListingDataByWholeBH, which needs the whole
            // code.
            return (DataTable)this.Engine.GetListingDataByLikeBH(this.ListingLibrary.Path, listingID);
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public ListingData GetListingDataByMc(string mc)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // Convert turns a null or empty table into an empty ListingData. So this returns null
            // only when the library is missing; no match still gives a non-null object.
            DataTable table = (DataTable)this.Engine.GetListingDataByMc(this.ListingLibrary.Path, mc);
            return Convert(table);
        }

        /// <summary>
        /// 名称+单位+专业 查询定额数据
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public ListingData GetListingDataByMcAndDw(string mc, string dw,string specialtyName = "")
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // specialtyName defaults to "" when the caller gives only name and unit.
            DataTable table = this.Engine.GetListingDataByMcAndDw(this.ListingLibrary.Path, mc, dw, specialtyName);
            return Convert(table);
        }
        /// <summary>
        /// 按定额ID获取定额数据
        /// </summary>
        /// <param name="listingId"></param>
        /// <returns></returns>
        public ListingData GetFullQdById(string listingId)
        {
            if (this.ListingLibrary == null)
            {
                return null;
            }
            if (this.Engine == null)
            {
                return null;
            }
            // Only the first row of the ID lookup is used by Convert.
            DataTable table = (DataTable)this.Engine.GetListingDataByID(this.ListingLibrary.Path, listingId);
            return Convert(table);
        }

        /// <summary>
        /// 获取完成定额
        /// </summary>
        /// <param name="pBh"></param>
        /// <returns></returns>
        public ListingData GetFullQd(string pBh)
        {
            // For a non-empty code, a missing library still yields an empty ListingData rather
            // than null. GetListingDataByWholeBH returns null, and Convert maps null to an empty
            // object.
            if (string.IsNullOrEmpty(pBh))
            {
                return null;
            }
            DataTable table = this.GetListingDataByWholeBH(pBh);
            return Convert(table);
        }
        /// <summary>
        /// 获取完整定额（按自定义条件）
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public ListingData GetFullListByCustomCondition(string condition)
        {
            // Same pattern as GetFullQd but with a custom condition; an empty condition returns
            // null, while a failed lookup returns an empty ListingData.
            if (string.IsNullOrEmpty(condition))
            {
                return null;
            }
            DataTable table = this.GetListingDataByCustomCondition(condition);
            return Convert(table);
        }

        /// <summary>
        /// Joins the NR column of all work-content rows, with "、" after each value. For example,
        /// rows "A" and "B" give "A、B、", and Convert trims the trailing separator to "A、B". No rows
        /// gives "".
        /// </summary>
        private string descFormat(string listingId)
        {
            string content = string.Empty;
            DataTable table = this.GetWorkContentByListingId(listingId);
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    content = content + table.Rows[i]["NR"] + "、";
                }
            }
             return content;
            
        }

        /// <summary>
        /// 查询定额项目特征
        /// </summary>
        /// <param name="listingId"></param>
        /// <param name="xmtzDatas"></param>
        public void GetListingXmtz(string listingId, List<XmtzData> xmtzDatas)
        {
            // Cleared first, so after the call the list holds only this listing's properties, or
            // nothing if the ID is empty or no rows are found.
            xmtzDatas.Clear();
            if (string.IsNullOrEmpty(listingId))
            {
                return;
            }
            DataTable table = this.GetListingPropertiesData(listingId);
            if (table == null || table.Rows.Count < 1)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                XmtzData data = new XmtzData();
                xmtzDatas.Add(data);
                // BH uses ToString, which turns a DBNull into "". MC uses Field<string>, which
                // gives null for DBNull.
                data.BH = row["BH"].ToString();
                data.MC = row.Field<string>("NR");
            }

        }




        /// <summary>
        /// 查询定额工作内容
        /// </summary>
        /// <param name="listingId"></param>
        /// <param name="GZNRS"></param>
        private void GetListingGznr(string listingId, List<GznrData> GZNRS)
        {
            // Unlike GetListingXmtz this does not clear the list, so rows are appended to whatever
            // GZNRS already holds.
            if (string.IsNullOrEmpty(listingId))
            {
                return;
            }
            if (GZNRS == null)
            {
                return;
            }
            DataTable table = this.GetWorkContentByListingId(listingId);
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    GznrData data = new GznrData();
                    // One GznrData per work-content row, in table order. This is the same data
                    // that descFormat joins into one string.
                    data.MC = table.Rows[i]["NR"].ToString();
                    GZNRS.Add(data);
                }
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private ListingData Convert(DataTable table)
        {
            // A fresh object is returned even for a null or empty table, so callers of Convert
            // always receive a non-null ListingData.
            ListingData data = new ListingData();
            if (table == null || table.Rows.Count < 1)
            {
                return data;
            }
            // Only the first row is read; any further matches in the table are ignored.
            DataRow row = table.Rows[0];
            // ID is read as a 64-bit integer and turned into the string ID used for the follow-up
            // work-content and property queries.
            long id = row.Field<long>("ID");
            string listingId = id.ToString();
            if (string.IsNullOrEmpty(listingId))
            {
                return data;
            }
            //处理工作内容
            string specialWork = this.descFormat(listingId).TrimEnd(new char[] { '、' });

            // JSGZ, QZ and ZJNR are read only when the result table has those columns, since not
            // every engine query returns them. Otherwise they stay at their defaults.
            string jsgz = string.Empty;
            if (table.Columns.Contains("JSGZ"))
                jsgz = row["JSGZ"].ToString();

            string comment = string.Empty;
            string dw = string.Empty;

            // DivQdDwList splits the raw DW text into the unit, stored in DW, and an extra part
            // returned through comment, stored in DWLB.
            if (row["DW"] != null)
                dw = RaldaZa.QD2013.CommonUtils.DivQdDwList(row["DW"].ToString(), out comment);

            if (table.Columns.Contains("ZJNR"))
                data.ZJNR = row["ZJNR"].ToString();
            data.ID = listingId;
            if (table.Columns.Contains("QZ"))
                data.QZ = row.Field<string>("QZ");
            data.BH = row.Field<string>("BH");
            data.MC = row.Field<string>("MC");
            data.DW = dw;
            data.JSGZ = jsgz;
            data.DWLB = comment;
            // After this the Xmtz and GZNRS lists are filled by further queries with data.ID. Each
            // Convert therefore runs the work-content query twice, once in descFormat and once in
            // GetListingGznr, plus one property query.
            data.GZNR = specialWork;

            //获取项目特征
            this.GetListingXmtz(data.ID, data.Xmtz);
            //获取定额工作内容
            this.GetListingGznr(data.ID, data.GZNRS);
            return data;
        }

        public DataTable GetYzGjListingData(string bhs)
        {
            // Only a null bhs returns null here; an empty string is passed through to the engine.
            if (bhs==null)
            {
                return null;
            }
            // bhs is forwarded unchanged as the condition for the engine's YZGJ query.
            return (DataTable)this.Engine.GetYZGJListingDataByCondition(this.ListingLibrary.Path, bhs);
        }
    }
}
