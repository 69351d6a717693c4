/*
 * Reads, searches and edits several SQLite ration stores, each identified by a database path.
 * Ration, custom-ration and ration-content lookups go through the path-keyed caches in
 * DataCenterCache. Catalog and custom-content operations build a fresh RationCatalogBll or
 * CustomRationContentBll on every call, and a few queries run directly through SqLiteDbHelper.
 * Nearly every method catches all exceptions and returns null, false or -1 instead, so callers
 * must check for these values. Table results are renamed "RationDataCommon" (or
 * "RationZcDataCommon") so that consumers can find them under one name. Search keys are
 * quote-doubled by EscapeSql or bound as parameters before they enter a condition, and range
 * inputs are first rewritten by the shared conRes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RaldaZa.QD2013.Data.Resources;
using System.Data.SQLite;
using System.Data.SqlClient;
using RaldaZa.QD2013.Data.Core.Standard;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.DataCenter.DataCache;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Data.Resources.ComposeResource;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Data.Resources.DAL;
using RaldaZa.QD2013.Data.Common.Utils;
using CustomRation = RaldaZa.QD2013.Data.Core.Standard.Model.CustomRation;
using CustomRationContent = RaldaZa.QD2013.Data.Core.Standard.Model.CustomRationContent;
using RationCatalog = RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog;

namespace RaldaZa.QD2013.DataCenter
{
    public class RationDataEngine
    {

        /// <summary>
        /// Static, so every instance shares it. Its GetAnalyzeString result is used either as a
        /// filter argument or as a condition appended with "and", for the column named in the
        /// second argument (DQBH or BH).
        /// </summary>
        static readonly AnalyzeStringContext conRes = new AnalyzeStringContext(new AnalyzeString());

        /// <summary>
        /// Only GetSpqDataWithLb assigns this field, and it does so on every call. It therefore
        /// holds the helper for whichever path was queried last.
        /// </summary>
        private SqLiteDbHelper sqliteHelper;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// a'b becomes a''b. Null is returned as null, and string concatenation in the callers
        /// turns that into an empty piece of text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string GetData(string header, out int errorCode)
        {
            errorCode = 0;
            return null;
        }

        internal DataTable GetRationDataWithDzShbj(string path, string dqbh)
        {
            DataTable dt = null;
            try
            {
                // Rewrites the raw input into the form GetListByDEBHRange expects for the DQBH
                // column before the cached ration store is queried.
                dqbh = conRes.GetAnalyzeString(dqbh, "DQBH");
                dt = DataCenterCache.RationDbCache.FindOrCreate(path).GetListByDEBHRange(dqbh);
                if (dt != null)
                {
                    dt.TableName = "RationDataCommon";
                }

            }
            catch
            {
                // Failures are logged and the method returns null. No exception reaches the
                // caller.
                LogHelper.LogError("出错：module-RationDataWithDzShbj");
            }
            return dt;
        }

        /// <summary>
        /// catalogBh defaults to null and is passed to GetList unchanged. If GetList returns null,
        /// setting TableName throws, the empty catch swallows it, and the method returns null.
        /// </summary>
        internal DataTable GetAllCustomRationData(string dbPath, string catalogBh = null)
        {
            DataTable dt = null;
            try
            {
                dt = DataCenterCache.CustomRationDbCache.FindOrCreate(dbPath).GetList(catalogBh);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }
        /// <summary>
        /// Returns true whenever Insert finishes without throwing. Insert's own return value is
        /// ignored here.
        /// </summary>
        internal bool batchInsertCustomRationData(string dbPath,List<BaseModel> list)
        {
            try
            {
                DataCenterCache.CustomRationDbCache.FindOrCreate(dbPath).Insert(list);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Converts project items (XmItem) into CustomRation models, each with content rows and
        /// nested Zc rows, and rolls their costs into the RGF, CLF and JXF totals. The whole batch
        /// is then inserted in one call. Any exception, including a double that cannot be cast to
        /// decimal, makes the entire call return false.
        /// </summary>
        internal bool batchInsertCustomRationData(string dbPath, List<XmItem> list, int idx = -1, int rcId = 1)
        {
            try
            {
                var cr = DataCenterCache.CustomRationDbCache.FindOrCreate(dbPath);
                List<BaseModel> insertList = new List<BaseModel>();
                // The first accepted item takes exactly the value GetMaxId returns, and each
                // accepted item after it takes the next integer.
                int id = cr.GetMaxId();
                foreach(var item in list)
                {
                    // An item for which IsSameBhDe reports a match is skipped entirely. It uses no
                    // id and does not advance idx.
                    if(!cr.IsSameBhDe(item.BH))
                    {
                        // PYM is built from MC by PinYinHelper.FirstLetterGo. The double fields
                        // are cast to decimal, and that cast throws for NaN or out-of-range
                        // values.
                        var customRation = new CustomRation
                        {
                            ID = id,
                            BH = item.BH,
                            DJ = (decimal)item.DJ,
                            MC = item.MC,
                            DW = item.DW,
                            LB = item.GCLB,
                            PYM = RaldaZa.QD2013.Data.Common.Utils.PinYinHelper.FirstLetterGo(item.MC),
                            RCID = rcId,
                            GZNR = item.GZNR,
                            Idx = idx
                        };
                        // Running totals for this ration: l1 collects DJ*SL for "RC" rows, l2 for
                        // "CL" rows and l3 for "JX" rows.
                        double l1 = 0, l2 = 0, l3 = 0;
                        foreach(var hl in item.HLItems)
                        {
                            var customRationContent = new CustomRationContent
                            {
                                MatBH = hl.BH,
                                CLMC = hl.MC,
                                HL = (decimal)hl.SL,
                                CLDW = hl.DW,
                                CLDJ = (decimal)hl.DJ,
                                CLLB = hl.LB,
                                CLGG = hl.GG,
                                CLHJ = (decimal)hl.HJ
                            };
                            // The top-level content row is classified by RcjLb. Codes other than
                            // RC, CL and JX add nothing to any total.
                            switch(hl.RcjLb)
                            {
                                case "RC":
                                    l1 += hl.DJ * hl.SL;
                                    break;
                                case "CL":
                                    l2 += hl.DJ * hl.SL;
                                    break;
                                case "JX":
                                    l3 += hl.DJ * hl.SL;
                                    break;
                            }
                            // Each BcpItems entry becomes a Zc child of the content row. Its cost
                            // is classified by its own LB rather than by RcjLb, and it is added to
                            // the same running totals as its parent.
                            foreach(var zc in hl.BcpItems)
                            {
                                customRationContent.CustomRationContentZcList.Add(new CustomRationContentZc
                                {
                                    MatBH = zc.BH,
                                    CLMC = zc.MC,
                                    HL = (decimal)zc.SL,
                                    CLDW = zc.DW,
                                    CLDJ = (decimal)zc.DJ,
                                    CLLB = zc.LB,
                                    CLGG = zc.GG,
                                    CLHJ = (decimal)zc.HJ
                                });
                                switch (zc.LB)
                                {
                                    case "RC":
                                        l1 += zc.DJ * zc.SL;
                                        break;
                                    case "CL":
                                        l2 += zc.DJ * zc.SL;
                                        break;
                                    case "JX":
                                        l3 += zc.DJ * zc.SL;
                                        break;
                                }
                            }
                            customRation.CustomRationContentList.Add(customRationContent);
                        }
                        // Example: a content row with RcjLb "RC", DJ 50 and SL 2 adds 100 to l1. A
                        // child Zc row with LB "CL", DJ 10 and SL 3 adds 30 to l2. The result is
                        // RGF 100, CLF 30 and JXF 0.
                        customRation.RGF = (decimal)l1;
                        customRation.CLF = (decimal)l2;
                        customRation.JXF = (decimal)l3;
                        insertList.Add(customRation);
                        id++;

                        // With the default idx of -1, every ration keeps Idx -1. Any other start
                        // value gives consecutive Idx values, one per accepted item.
                        if (idx != -1)
                            idx++;
                    }
                }
                // Succeeds only when Insert reports a positive count.
                return cr.Insert(insertList) > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up rations by catalog through GetListByDEBH. A null result stays null and is not
        /// renamed.
        /// </summary>
        internal DataTable GetAllRationData(string dbPath, string catalogBh)
        {
            DataTable dt = null;
            try
            {
                var data = DataCenterCache.RationDbCache.FindOrCreate(dbPath).GetListByDEBH(catalogBh);
                dt = (DataTable)data;
                if (dt != null)
                {
                    dt.TableName = "RationDataCommon";
                }
            }
            catch
            {
            }
            return dt;
        }


        /// <summary>
        /// Queries through GetListByBHBM with the key as given. A null result makes the rename
        /// throw, and the method then returns null.
        /// </summary>
        internal DataTable GetRationDataWithBM(string path, string key)
        {
            DataTable dt = null;
            try
            {
                var tig = DataCenterCache.RationDbCache.FindOrCreate(path);
                dt = (DataTable)tig.GetListByBHBM(key);
                dt.TableName = "RationDataCommon";
            }
            catch
            {

            }
            return dt;
        }
        /// <summary>
        /// Uses the distinct table name "RationZcDataCommon" so its result can be told apart from
        /// ordinary ration tables.
        /// </summary>
        internal DataTable GetRationZcInfoWithBH(string path, string key)
        {
            DataTable dt = null;
            try
            {

                var tig = DataCenterCache.RationDbCache.FindOrCreate(path);
                dt = (DataTable)tig.GetRationZcByBh(key);
                dt.TableName = "RationZcDataCommon";
            }
            catch
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// querykey is used as the entire WHERE condition and is appended exactly as supplied. Only
        /// the lb and MC columns of box are returned.
        /// </summary>
        internal DataTable GetSpqDataWithLb(string dbPath, string querykey)
        {
            DataTable dt = null;
            try
            {
                sqliteHelper = new SqLiteDbHelper(dbPath);
                StringBuilder sb = new StringBuilder();
                sb.Append("select a.lb,a.MC from box a where " + querykey);
                dt = sqliteHelper.ExecuteDataTable(sb.ToString());
            }
            catch (Exception)
            {

            }
            return dt;
        }

        /// <summary>
        /// The key is matched as a substring of BH, MC or PYM. For example, key a'b produces "BH
        /// like '%a''b%' or MC like '%a''b%' or PYM like '%a''b%'". A null key produces '%%' in
        /// each test.
        /// </summary>
        internal DataTable SearchRationData(string path, string key)
        {
            DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                key = EscapeSql(key);
                string sql = "BH like '%" + key + "%' or MC like '%" + key + "%' or PYM like '%" + key + "%'";
                dt = ras.GetList(sql);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Same substring search, restricted by an optional range rewritten through conRes for the
        /// BH column.
        /// </summary>
        internal DataTable SearchRationDataInRange(string path, string range, string key)
        {
            DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                range = conRes.GetAnalyzeString(range, "BH");
                key = EscapeSql(key);
                // The three OR tests are wrapped in parentheses so the appended "and range"
                // applies to the whole group. Without them, AND would bind only to the PYM test.
                // An empty or null range drops the restriction.
                string sql = string.IsNullOrEmpty(range) ?
                    "(BH like '%" + key + "%' or MC like '%" + key + "%' or PYM like '%" + key + "%')" :
                    "(BH like '%" + key + "%' or MC like '%" + key + "%' or PYM like '%" + key + "%') and " + range;
                dt = ras.GetList(sql);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Identical to SearchRationDataInRange except that the final query goes through
        /// GetListWithoutPT.
        /// </summary>
        internal DataTable SearchRationDataInRangeWithoutPT(string path, string range, string key)
        {
            DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                range = conRes.GetAnalyzeString(range, "BH");
                key = EscapeSql(key);
                string sql = string.IsNullOrEmpty(range) ?
                    "(BH like '%" + key + "%' or MC like '%" + key + "%' or PYM like '%" + key + "%')" :
                    "(BH like '%" + key + "%' or MC like '%" + key + "%' or PYM like '%" + key + "%') and " + range;
                dt = ras.GetListWithoutPT(sql);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }

        internal DataTable GetRationDataById(string path, int id)
        {
            DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                // id is an int, so the condition can only ever be "ID=" followed by digits, for
                // example "ID=42".
                string sql = "ID=" + id;
                dt = ras.GetList(sql);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Same lookup by ID, but against the custom-ration store.
        /// </summary>
        internal DataTable GetCustomRationDataById(string path, int id)
        {
            DataTable dt = null;
            try
            {
                var cr = DataCenterCache.CustomRationDbCache.FindOrCreate(path);
                string sql = "ID=" + id;
                dt = cr.GetList(sql);
                dt.TableName = "RationDataCommon";
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// The content store is a cached object shared by everyone using this path. SetDatabagPath
        /// runs before every query, and even the default "" replaces any previously set path.
        /// </summary>
        internal IDataReader GetRationContentById(string path, string id, string databagPath = "")
        {
            IDataReader reader = null;
            try
            {
                var rc = DataCenterCache.RationContentDbCache.FindOrCreate(path);
                rc.SetDatabagPath(databagPath);
                reader = rc.GetRcByID(id);
            }
            catch
            {
            }
            return reader;
        }

        /// <summary>
        /// Works like GetRationContentById: the databag path is reset on the shared cached store,
        /// then the key is passed to GetRationDetailComposeData.
        /// </summary>
        internal IDataReader GetRationDetailComposeData(string path, string key, string databagPath = "")
        {
            IDataReader reader = null;
            try
            {
                var rc = DataCenterCache.RationContentDbCache.FindOrCreate(path);
                rc.SetDatabagPath(databagPath);
                reader = rc.GetRationDetailComposeData(key);
            }
            catch
            {
            }
            return reader;
        }

        internal DataTable GetRationCatalog(string path)
        {
            DataTable dt = null;
            try
            {
                // Only the first table of the data set returned by GetAllList is handed back.
                dt = new RationCatalogBll(path, "").GetAllList().Tables[0];
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Joins Ration with AreaLocation so that each row also carries SheetName and Area. Because
        /// the join is inner, rations with no AreaLocation row are never returned. MC is matched as
        /// a substring of queryStr after quote-doubling.
        /// </summary>
        public DataTable GetRationDataLikeKey(string path, string queryStr)
        {
            System.Data.DataTable dt = null;
            try
            {
                var dfRes = DataCenterCache.RationDbCache.FindOrCreate(path);
                string strSql = "Select A.ID , A.RCBH , A.DEBH , A.MC , A.LB , A.GCLB , A.DW , A.DJ , A.PYM , A.IDX , A.JSJB , A.RGF , A.CLF , A.JXF , A.ZJF , A.BZ , A.ZJHJ , A.XMTB , A.GS , A.ZZSTMF , A.FBFXF , A.GLF , A.QTF , A.SBF , A.JSXMBM , A.BWRDDMC , A.JSFBMC , A.JSYJMC , A.BJ , A.GZNR , A.GJ , A.SGFBF , A.CBMWEIGHT , A.GPBH , A.jsbzlx ,? AreaLocation.SheetName as SheetName ,? AreaLocation.Area as Area from Ration as A inner join? AreaLocation on? AreaLocation.RcbID=? A.? ID where A.? MC like '%" + EscapeSql(queryStr) + "%'";
                dt = dfRes.GetList(strSql);
                dt.TableName = "RationDataCommon";
            }
            catch 
            {
            }
            return dt;
        }

        /// <summary>
        /// Exact match on MC. The ?? turns a null mc into an empty string, so the condition becomes
        /// MC = ''.
        /// </summary>
        public DataTable GetRationDataByMc(string path, string mc)
        {
            DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                string sql = @"Select A.ID , A.RCBH , A.DEBH , A.MC , A.LB , A.GCLB , A.DW , A.DJ , A.PYM , A.IDX , A.JSJB , A.RGF , A.CLF , A.JXF , A.ZJF , A.BZ , A.ZJHJ , A.XMTB , A.GS , A.ZZSTMF , A.FBFXF , A.GLF , A.QTF , A.SBF , A.JSXMBM , A.BWRDDMC , A.JSFBMC , A.JSYJMC , A.BJ , A.GZNR , A.GJ , A.SGFBF , A.CBMWEIGHT , A.GPBH , A.jsbzlx ,? AreaLocation.SheetName as SheetName ,? AreaLocation.Area as Area from Ration as A inner join AreaLocation on? AreaLocation.RcbID=? A.? ID where A.? MC = '" + (EscapeSql(mc) ?? "") + "'";
                
                dt = ras.GetList(sql);
                if (dt != null)
                {
                    dt.TableName = "RationDataCommon";
                }
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Exact match on both MC and DW, and rows whose LB is 'AB' are excluded.
        /// </summary>
        public DataTable GetRationDataByMcAndDw(string path, string mc, string dw)
        {
            System.Data.DataTable dt = null;
            try
            {
                var ras = DataCenterCache.RationDbCache.FindOrCreate(path);
                string sql = @"Select A.ID , A.RCBH , A.DEBH , A.MC , A.LB , A.GCLB , A.DW , A.DJ , A.PYM , A.IDX , A.JSJB , A.RGF , A.CLF , A.JXF , A.ZJF , A.BZ , A.ZJHJ , A.XMTB , A.GS , A.ZZSTMF , A.FBFXF , A.GLF , A.QTF , A.SBF , A.JSXMBM , A.BWRDDMC , A.JSFBMC , A.JSYJMC , A.BJ , A.GZNR , A.GJ , A.SGFBF , A.CBMWEIGHT , A.GPBH , A.jsbzlx ,? AreaLocation.SheetName as SheetName ,? AreaLocation.Area as Area from Ration as A inner join AreaLocation on? AreaLocation.RcbID=? A.? ID where A.? MC = '" + EscapeSql(mc) + "' and A.DW = '" + EscapeSql(dw) + "' and A.LB <> 'AB'";
                dt = ras.GetList(sql);
                if (dt != null)
                {
                    dt.TableName = "RationDataCommon";
                }
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Lists content rows by the ration id passed as key. On any failure it returns null.
        /// </summary>
        public DataTable GetCustomRationDetailData(string path, string key)
        {
            try
            {
                var d = new CustomRationContentBll(path, "").GetListByDEID(key);
                d.TableName = "RationDataCommon";
                return d;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists Zc rows under a parent content id. On any failure it returns null.
        /// </summary>
        public DataTable GetCustomRationDetailZcData(string path, string key)
        {
            try
            {
                var d = new CustomRationContentBll(path, "").GetZcListByParentId(key);
                d.TableName = "RationDataCommon";
                return d;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns -1 when the lookup throws.
        /// </summary>
        public int GetMaxSortId(string path, int parentId)
        {
            try
            {
                return new RationCatalogBll(path,"").GetMaxSortId(parentId);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Creates a catalog entry with id as its ParentID and sort as its Idx. It returns the new
        /// row's id as a string, or null if anything throws.
        /// </summary>
        public string InsertRationCatalog(string path, string catalogName, int id, int sort)
        {
            try
            {
                var ras = new RationCatalogBll(path, "");
                var item = new RationCatalog
                {
                    ParentID = id
                };
                item.name = catalogName;
                item.Idx = sort;
                return ras.InsertAndSelectLastId(item);
            }
            catch
            {
                return null;
            }
        } 

        /// <summary>
        /// Returns Delete's result, or false if it throws.
        /// </summary>
        public bool DeleteRationCatalog(string path, int id)
        {
            try
            {
                var ras = new RationCatalogBll(path, "");
                return ras.Delete(id);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a new sort value for catalog entry id. Returns false if anything throws.
        /// </summary>
        public bool UpdateRationCatalogSort(string path, int id, int sort)
        {
            try
            {
                var ras = new RationCatalogBll(path, "");
                return ras.UpdateRationCatalogSort(id, sort);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Renames catalog entry id. Returns false if anything throws.
        /// </summary>
        public bool UpdateRationCatalogName(string path, int id, string name)
        {
            try
            {
                var ras = new RationCatalogBll(path, "");
                return ras.UpdateRationCatalogName(id, name);
            }
            catch
            {
                return false;
            }
        }

        public List<Data.Core.Standard.Model.BaseModel> GetCustomRationData(string path)
        {
            try
            {
                // Passing null to GetModelList applies no condition.
                return DataCenterCache.CustomRationDbCache.FindOrCreate(path).GetModelList(null);
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Passes the model to the cached custom-ration store's Update. Returns false if it throws.
        /// </summary>
        public bool UpdateCustomRationData(string path, Data.Core.Standard.Model.BaseModel ration)
        {
            try
            {
                return DataCenterCache.CustomRationDbCache.FindOrCreate(path).Update(ration);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns every content model from a fresh CustomRationContentBll, or null on failure.
        /// </summary>
        public List<Data.Core.Standard.Model.BaseModel> GetCustomRationContentData(string path)
        {
            try
            {
                var rc = new CustomRationContentBll(path, "");
                return rc.GetAllModelList();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every Zc model from a fresh CustomRationContentBll, or null on failure.
        /// </summary>
        public List<Data.Core.Standard.Model.BaseModel> GetCustomRationContentZcData(string path)
        {
            try
            {
                var rc = new CustomRationContentBll(path, "");
                return rc.GetAllZcModelList();
            }
            catch
            {
                return null;
            }
        }

        public bool DeleteRations(string path, string idList)
        {
            try
            {
                // idList is passed through unchanged, in whatever form Delete expects.
                return DataCenterCache.CustomRationDbCache.FindOrCreate(path).Delete(idList);
            }
            catch
            {
                return false;
            }
        }

        public bool ReplaceRations(string path, List<BaseModel> addList, string deleteIdList)
        {
            try
            {
                // Additions and deletions go to the store in a single Replace call.
                return DataCenterCache.CustomRationDbCache.FindOrCreate(path).Replace(addList, deleteIdList);
            }
            catch
            {
                return false;
            }
        }

        public bool UpdateRation(string path, BaseModel model)
        {
            try
            {
                var bll = DataCenterCache.CustomRationDbCache.FindOrCreate(path);
                // Only CustomRation models are accepted. Any other model type returns false
                // without touching the store.
                var ration = model as CustomRation;
                if (ration == null)
                    return false;
                // Passes the column name "ID", then the ration's Idx, then its ID, all as strings,
                // to the three-argument Update.
                return bll.Update("ID", ration.Idx.ToString(),ration.ID.ToString());
            }
            catch
            {
                return false;
            }
        }
        public bool InsertRationContents(string path, List<BaseModel> baseModels)
        {
            try
            {
                // True only when Insert reports a positive count.
                return new CustomRationContentBll(path, "").Insert(baseModels) > 0;
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteRationContents(string path, string contentidList)
        {
            try
            {
                // contentidList is passed through unchanged to Delete.
                return new CustomRationContentBll(path, "").Delete(contentidList);
            }
            catch
            {
                return false;
            }
        }
        public bool DeleteRationContentZcs(string path, string zcidList)
        {
            try
            {
                // zcidList is passed through unchanged to DeleteZc.
                return new CustomRationContentBll(path, "").DeleteZc(zcidList);
            }
            catch
            {
                return false;
            }
        }
        public bool UpdateRationContent(string path, BaseModel model)
        {
            try
            {
                // Returns Update's result, or false if it throws.
                return new CustomRationContentBll(path, "").Update(model);
            }
            catch
            {
                return false;
            }
        }
        public bool UpdateRationContentZc(string path, BaseModel model)
        {
            try
            {
                // Returns UpdateZc's result, or false if it throws.
                return new CustomRationContentBll(path, "").UpdateZc(model);
            }
            catch
            {
                return false;
            }
        }
        public DataTable GetDezc(string dbPath, int masterId)
        {
            try
            {
                // Returns the sub-ration list for masterId. An exception falls through to the null
                // below.
                return DataCenterCache.RationDbCache.FindOrCreate(dbPath).GetSubRationList(masterId);
            }
            catch { }
            return null;
        }

        /// <summary> 预制构件的组成定额(SOURCE_RAT_ID, SOURCE_RAT_SL) </summary>
        public DataTable GetYzgjZcByBh(string path, string rationId)
        {
            try
            {
                // rationId is bound to @id instead of being concatenated into the query text.
                return new SqLiteDbHelper(path).ExecuteDataTable("select SOURCE_RAT_ID, SOURCE_RAT_SL from YzgjZc where RAT_ID=@id", new[] { new SQLiteParameter("@id", rationId) });
            }
            catch
            {
                return null;
            }
        }

        internal DataTable GetRationData(string path, string classId)
        {
            try
            {
                // Reads every Ration column for one catalog id, which is bound as a parameter.
                var dt = new SqLiteDbHelper(path).ExecuteDataTable("select * from Ration where RAT_CATALOG_ID=@id", new[] { new SQLiteParameter("@id", classId) });
                dt.TableName = "RationDataCommon";
                return dt;
            }
            catch
            {
                return null;
            }
        }

        internal DataTable GetListingGuidRation(string path, string sqlWhere)
        {
            try
            {
                // sqlWhere is used exactly as given as the condition for GetList.
                var dt = DataCenterCache.RationDbCache.FindOrCreate(path).GetList(sqlWhere);
                dt.TableName = "RationDataCommon";
                return dt;
            }
            catch
            {
                return null;
            }
        }

        internal DataTable GetCustomRationDataByConditionAndClassId(string path, string range, string key)
        {
            try
            {
                // The range condition's quoted values go in as parameters.
                var ps = new List<SQLiteParameter> { new SQLiteParameter("@k", "%" + key + "%") };
                // Each '...' literal in the rewritten range becomes a parameter named after the
                // current list size. @k already occupies index 0, so the first literal becomes
                // @r1. For example, BH like 'A1%' becomes BH like @r1 with @r1 set to A1%.
                range = System.Text.RegularExpressions.Regex.Replace(conRes.GetAnalyzeString(range, "BH"), "'([^']*)'", m =>
                {
                    ps.Add(new SQLiteParameter("@r" + ps.Count, m.Groups[1].Value));
                    return "@r" + (ps.Count - 1);
                });
                // key is wrapped as %key% once and bound as @k, which is reused by all three LIKE
                // tests. The parenthesised OR group keeps the appended range applying to the whole
                // match.
                string sql = "select ID,BH,RCID,MC,DW,JXF,CLF,ZHJ,DJ,RGF,Workid,jbdw,GZNR,BZ,dwxs FROM CustomRation where (BH like @k or MC like @k or PYM like @k)" + (string.IsNullOrEmpty(range) ? "" : " and " + range);
                var dt = new SqLiteDbHelper(path).ExecuteDataTable(sql, ps.ToArray());
                dt.TableName = "RationDataCommon";
                return dt;
            }
            catch
            {
                return null;
            }
        }
    }

}
