/*
 * Reads listing, catalog, property, work-content and guide records from the database at a
 * caller-supplied path and returns them as DataTables or strings. Each public method builds a
 * fresh business-layer object from that path, often composes a text filter condition, and hands it
 * to a list or model query. Quoted values pass through EscapeSqlValue first, and most returned
 * tables are renamed "table". The only shared state is one static string analyzer, so calls need
 * no particular order. Nearly every method catches all exceptions and returns null or an empty
 * string instead of throwing.
 */
using System;
using System.Linq;
using System.Data;
using RaldaZa.QD2013.Data.Core.Listing;
using System.Runtime.Remoting;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Resources.DAL;
using RaldaZa.QD2013.Data.Resources.ComposeResource;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.DataCenter
{
    public class ListingDataEngine
    {
        /// <summary>
        /// Created once and shared by all instances; only GetListByCodeRange uses it, to reshape a
        /// code range before querying.
        /// </summary>
        static private AnalyzeStringContext asc = new AnalyzeStringContext(new AnalyzeString());

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted literal, e.g. O'Neil
        /// becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null every time and sets errorCode to 0; the header argument is never read.
        /// </summary>
        public string GetData(string header, out int errorCode)
        {
            string document = null;
            errorCode = 0;

            return document;
        }


        /// <summary>
        /// 传入目录编码和专业编码，返回材价表数据行
        /// </summary>       
        public DataTable GetListingData(string path,string listingBh)
        {
            // Stays null if constructing the business object or the query throws, because the
            // empty catch swallows the exception.
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // The listing code goes to the business layer as is, without being escaped here.
                table = (DataTable)bll.GetListByBH(listingBh);
            }
            catch
            {
                 
            }
            return table;
           
        }


        /// <summary>
        /// 传入目录编码和专业编码，返回材价表数据行
        /// </summary>       
        public DataTable GetListByCodeAndDq(string path, string listingBh,string dq)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                table = (DataTable)bll.GetListByCodeAndDq(listingBh,dq);
            }
            catch
            {
            }
            return table;

        }


        /// <summary>
        /// 传入目录编码范围，返回材价表数据行
        /// </summary>       
        public DataTable GetListByCodeRange(string path, string codeRange)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // The code range is reformatted by the shared analyzer with ";" as the separator,
                // and only that result reaches the query.
                string result = (string)asc.GetAnalyzeString(codeRange, ";");

                table = (DataTable)bll.GetListByCodeRange(result);
            }
            catch
            {
            }
            return table;

        }

        /// <summary>
        /// 传入目录编码和专业编码，返回以@分割的指引的工作内容
        /// </summary>       
        public string GetListingGuidData(string path, string listingId, string workContentId)
        {
            // Starts empty, so callers get an empty string both when no guide exists for the
            // listing and work-content pair and when the lookup throws.
            string str = String.Empty;

            try
            {
                // This method uses the guide business layer instead of the listing one; only the
                // RationRange of the matched model is returned.
                RaldaZa.QD2013.Data.Core.Guide.RationGuideBll rbll = new RaldaZa.QD2013.Data.Core.Guide.RationGuideBll(path, "");
                RaldaZa.QD2013.Data.Core.Guide.Model.RationGuide model = rbll.GetModel(listingId, workContentId);
                if (model != null)
                {
                    str = model.RationRange;
                }
            }

            catch
            {
            }
            return str;
        }

        /// <summary>
        /// 根据目录编码获取目录Id
        /// </summary>
        /// <param name="path"></param>
        /// <param name="listingBh"></param>
        /// <returns></returns>
        public string GetListingIdbyBh(string path, string listingBh)
        {
            // An unknown code or a failed lookup leaves this as an empty string rather than null.
            string str = string.Empty;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                RaldaZa.QD2013.Data.Core.Listing.Model.Listing model = bll.GetModel(listingBh);
                if (model != null)
                {
                    int genId = model.ID;
                    // The integer primary key is returned as text, e.g. ID 42 becomes "42".
                    str = genId.ToString();
                }
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// 传入目录Id 返回目录行
        /// </summary>       
        public DataTable GetListingDataByID(string path, string id)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // The id is quoted as a string literal, e.g. id 42 gives the condition ID='42'.
                string condition = "ID='" + EscapeSqlValue(id) + "'";
                table = ((DataSet)bll.GetListInfo(condition)).Tables[0];
                // Renaming gives every table returned by these lookups the same name, whatever the
                // underlying query called it.
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }

        /// <summary>
        /// 适用于用户条件的的情况下的搜索，只需要加and 直接附件条件
        /// </summary>
        /// <param name="path">数据库路径</param>
        /// <param name="key">搜索条件</param>
        /// <returns></returns>
        public DataTable GetListingDataByCustomCondition(string path, string key)
        {
            DataTable table = null;
            try
            {
                // A null or empty key returns null at once, so an empty condition never reaches
                // GetList.
                if (string.IsNullOrEmpty(key))
                {
                    return table;
                }
                ListingBll bll = new ListingBll(path, "");
                // The key is used verbatim as the whole condition and is not escaped.
                string condition = key;
                table = ((DataSet)bll.GetList(condition)).Tables[0];
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }


        /// <summary>
        /// 精确查询满足条件的表达式（忽略大小写）
        /// </summary>
        /// <param name="path">数据路径</param>
        /// <param name="key">key</param>
        /// <returns></returns>
        public DataTable GetListingDataByCondition(string path, string key)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                string value = EscapeSqlValue(key);
                // There are no wildcards, so LIKE only matches whole values unless the key itself
                // holds % or _. For key "m", the condition is BH like 'm' or MC like 'm' or DW
                // like 'm'.
                string condition = "BH like '" + value + "' or MC like '" + value + "' or DW like '" + value + "'";
                table = ((DataSet)bll.GetList(condition)).Tables[0];
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }

        public DataTable GetListingDataByMc(string path, string key)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // Substring match on the name: key "pipe" yields MC like '%pipe%'.
                string condition = "MC like '%" + EscapeSqlValue(key) + "%'";
                table = ((DataSet)bll.GetList(condition)).Tables[0];
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }

        /// <summary>
        /// 根据名称几单位搜索
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mc"></param>
        /// <param name="dw"></param>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public DataTable GetListingDataByMcAndDw(string path, string mc, string dw, string specialtyName = "")
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // The name is matched as a substring and the unit exactly, e.g. mc "pipe" and dw
                // "m" give MC like '%pipe%' and DW='m'.
                string condition = "MC like '%" + EscapeSqlValue(mc) + "%' and DW='" + EscapeSqlValue(dw) + "'";

                DataTable found = null;

                // If a specialty name resolves to a code, the search is first narrowed to listings
                // whose BH starts with that code.
                if (!String.IsNullOrEmpty(specialtyName))
                {
                    string code = GcSpecialtyConfig.GetCode(specialtyName, "");
                    if (!String.IsNullOrEmpty(code))
                    {
                        // With code "04", the example above gains " and BH like '04%'".
                        found = ((DataSet)bll.GetList(condition + " and BH like '" + code + "%'")).Tables[0];
                    }
                }
                // This falls back to the name-and-unit condition alone when there is no specialty,
                // no code, or the narrowed query returns zero rows, so a specialty filter never
                // empties a result the broader search would fill.
                if (found == null || found.Rows.Count < 1)
                {
                    found = ((DataSet)bll.GetList(condition)).Tables[0];
                }

                found.TableName = "table";
                table = found;
            }
            catch
            {
            }
            return table;
        }



        /// <summary>
        /// 适用于代码的模糊搜索，不能用于人工操作
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataTable GetListingDataByWholeBH(string path, string key)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // Prefix match: key "0101" matches every BH that starts with 0101.
                string condition = "BH like '" + EscapeSqlValue(key) + "%'";
                table = ((DataSet)bll.GetListInfo(condition)).Tables[0];
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }

        /// <summary>
        /// 适用于代码的模糊搜索
        /// </summary>
        /// <param name="path"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataTable GetListingDataByLikeBH(string path, string key)
        {
            DataTable table = null;
            try
            {
                ListingBll bll = new ListingBll(path, "");
                // Matches the key anywhere in BH, so "01" matches both 0101 and 1201.
                string condition = "BH like '%" + EscapeSqlValue(key) + "%'";
                table = ((DataSet)bll.GetList(condition)).Tables[0];
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }
        /// <summary>
        /// 按编码列表（以 , 或 ; 分隔）取清单
        /// </summary>
        public DataTable GetYZGJListingDataByCondition(string path, string bhs)
        {
            DataTable table = null;
            try
            {
                // Splits on both separators and drops empty pieces. "A1; B2,,C3" gives "A1", " B2"
                // and "C3", which are trimmed below.
                var codes = bhs.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                // Returns null when no codes remain, e.g. for "" or ",;". A null bhs throws on
                // Split and also ends as null through the catch.
                if (codes.Length == 0)
                    return null;
                // Each code becomes a numbered SQLite parameter (@bh0, @bh1 and so on), so code
                // values never appear inside the SQL text.
                var parameters = codes.Select((c, i) => new System.Data.SQLite.SQLiteParameter("@bh" + i, c.Trim())).ToArray();
                // For three codes the SQL reads select * from Listing where BH in
                // (@bh0,@bh1,@bh2).
                string sql = "select * from Listing where BH in (" + string.Join(",", parameters.Select(p => p.ParameterName)) + ")";
                // This method skips the business layer and runs the SQL through the data-access
                // object's helper.
                table = new RaldaZa.QD2013.Data.Core.Listing.Listing(path, "").DbHelper.ExecuteDataTable(sql, parameters);
                table.TableName = "table";
            }
            catch
            {
            }
            return table;
        }

        /// <summary>
        /// Unlike its neighbours, this method has no try/catch, so query failures reach the caller.
        /// A null filter is sent as an empty string.
        /// </summary>
        public DataTable GetCatalogData(string path,string filter)
        {
            return ((DataSet)new RaldaZa.QD2013.Data.Core.Listing.CatalogBll(path, "").GetList(filter ?? "")).Tables[0];
        }

        public DataTable GetCatalogDataContainCost(string path)
        {
            DataTable catalog = null;
            try
            {
               // Returns null if the query throws; otherwise the first table of the "contain cost"
               // catalog list.
               catalog = ((DataSet)new RaldaZa.QD2013.Data.Core.Listing.CatalogBll(path, "").GetListContainCost()).Tables[0];
            }
            catch
            {
            }
            return catalog;
        }

        public DataTable GetCatalogDataExceptCost(string path)
        {
            DataTable catalog = null;
            try
            {
               // Mirrors GetCatalogDataContainCost, but uses the business layer's except-cost
               // query.
               catalog  = (DataTable)((DataSet)new RaldaZa.QD2013.Data.Core.Listing.CatalogBll(path, "").GetListExceptCost()).Tables[0];
            }
            catch
            {
            }
            return catalog;
        }

        public DataTable GetPropertiesDataByListingID(string path, string listingId)
        {
            DataTable table = null;
            try
            {
                // Returns the first table of the property rows linked to the given listing id, or
                // null on failure.
                table = ((DataSet)new RaldaZa.QD2013.Data.Core.Listing.ListingPropertiesBll(path, "").GetPropertiesByListingID(listingId)).Tables[0];
            }
            catch
            {
            }
            return table;
        }

        public string GetPropertiesDataByBh(string path, string bh)
        {
            string str = string.Empty;
            try
            {
                RaldaZa.QD2013.Data.Core.Listing.PropertiesBll bll = new RaldaZa.QD2013.Data.Core.Listing.PropertiesBll(path, "");
                string condition = "Bh='" + EscapeSqlValue(bh) + "'";
                // Every property record with a matching Bh is appended to the result in the order
                // the business layer returns them.
                foreach (RaldaZa.QD2013.Data.Core.Listing.Model.Properties properties in bll.GetModelList(condition))
                {
                    // Each record adds BH, then "、", then DetailLst, then "。". Two records give
                    // "B1、x。B2、y。", and no records gives an empty string.
                    str = str + properties.BH + "、" + properties.DetailLst + "。";
                }
            }
            catch
            {
            }
            return str;
        }

        public DataTable GetWorkContentByListingID(string path, string listingId)
        {
            DataTable table = null;
            try
            {
                // Returns the first table of the work contents linked to the given listing id, or
                // null on failure.
                table = ((DataSet)new RaldaZa.QD2013.Data.Core.Listing.ListingWorkContentsBll(path, "").GetWorkContentsByListingID(listingId)).Tables[0];
            }
            catch
            {
            }
            return table;
        }

        internal DataTable GetListingDataByBhPrefix(string path,string bh)
        {
            DataTable table = null;

            try
            {
                ListingBll bll = new ListingBll(path, "");

                string condition = string.Empty;

                // An empty or null prefix switches to the fixed condition BH!='xxx' instead of a
                // prefix match.
                if (string.IsNullOrEmpty(bh))
                {
                    condition = "BH!='xxx'";
                }
                else
                {
                    // A prefix of "01" gives BH like '01%'.
                    condition = string.Format("BH like '{0}%'", EscapeSqlValue(bh));
                }

                table = ((DataSet)bll.GetList(condition)).Tables[0];
                // The table is returned from inside the try, so the later return is reached only
                // after an exception, with table still null.
                return table;
            }
            catch
            {
            }
            return table;
        }
    }
}
