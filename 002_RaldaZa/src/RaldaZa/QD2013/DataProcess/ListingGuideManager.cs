/*
 * Answers listing-guide queries for one specialty name by finding a matching guide library, ration
 * library and material library in QdDataCenter. Those libraries then go to shared data engines.
 * The library properties re-run their lookups on every access. Each public query returns null or
 * an empty string when its library is not found. GetRationData chains two steps: the guide text
 * for a listing and work item becomes the condition passed to the ration engine.
 */
using System.Data;
using System.IO;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.QDCommon;
using System.Linq;
namespace RaldaZa.QD2013.DataProcess
{
    public class ListingGuideManager
    {
        private readonly string _specialtyName;
        /// <summary>
        /// Static, so every manager shares one engine of each kind; the engines are created on
        /// first use by the properties below.
        /// </summary>
        private static ListingDataEngine _listingDataEngine;
        private static RationDataEngine _rationDataEngine;
        private static MaterialDataEngine _materialDataEngine;
        public ListingGuideManager(string specialtyName)
        {
            _specialtyName = specialtyName;
        }



        #region  数据引擎
        private BaseLibrary CurListingGuideLibrary
        {
            // The first library whose Specialty or NameNoExt equals the specialty name is chosen,
            // and the search repeats each time this property is read.
            get { return QdDataCenter.GetListingGuidLibrary().FirstOrDefault(p => p.Specialty == _specialtyName || p.NameNoExt == _specialtyName); }
        }

        private BaseLibrary CurRationLibrary
        {
            get
            {
                //清单指引定额路径为空，返回null
                return CurListingGuideLibrary == null || string.IsNullOrEmpty(CurListingGuideLibrary.RationDb)
                    ? null
                    : QdDataCenter.GetRationLibrary(null).FirstOrDefault(p => p.ProjectName == AppSetting.CurProvince && p.DataName == _specialtyName);
            }
        }
        private BaseLibrary CurMaterialLibrarary
        {
            get
            {
                if (CurRationLibrary == null)
                    return null;
                if (string.IsNullOrEmpty(CurRationLibrary.MaterialDb))
                    return null;
                // Only the file name of MaterialDb is compared with material library names, so its
                // directory part does not affect the match.
                string dbName = Path.GetFileName(CurRationLibrary.MaterialDb);
                return QdDataCenter.GetMaterialLibrary()
                    .FirstOrDefault(p => p.Name == dbName);
            
            }
        }

        private string SystemDataPath
        {
            get { return QdPath.GetSystemDataPath(); }
        }

        private static ListingDataEngine DataEngine
        {
            get { return _listingDataEngine ?? (_listingDataEngine = new ListingDataEngine()); }
        }

        private static RationDataEngine RationDataEngine
        {
            get { return _rationDataEngine ?? (_rationDataEngine = new RationDataEngine()); }
        }

        private static MaterialDataEngine MaterialDataEngine
        {
            get { return _materialDataEngine ?? (_materialDataEngine = new MaterialDataEngine()); }
        }
        #endregion

        #region 获取表格信息
        /// <summary>
        /// 获取清单指引数据
        /// </summary>
        /// <param name="listingId"></param>
        /// <param name="workId"></param>
        /// <returns></returns>
        public string GetListingGuidData(string listingId, string workId)
        {
            //专业名称为空
            if (CurListingGuideLibrary == null) return string.Empty;
            // Reads from the guide library's Path; the listing and work ids select the guide
            // entry.
            return DataEngine.GetListingGuidData(CurListingGuideLibrary.Path, listingId, workId);
        }
        /// <summary>
        /// 获取清单对应的清单ID
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public string GetListingIdbyBh(string bh, string listingName)
        {
            // Uses the listing name passed in, not this manager's specialty, and builds a new
            // navigation manager on each call.
            return new ListingNavigationManager(listingName).GetListingIDByBH(bh);
        }
        /// <summary>
        /// 根据工程类别获取定额
        /// </summary>
        /// <param name="listingId"></param>
        /// <param name="workId"></param>
        /// <returns></returns>
        public DataTable GetRationData(string listingId, string workId)
        {
            if (CurRationLibrary == null) return null;
            // The guide text is passed unchanged as the where condition of the ration query, so an
            // empty result stops the query before the engine is called.
            var sqlWhere = GetListingGuidData(listingId, workId);
            //指引数据为空
            if (string.IsNullOrEmpty(sqlWhere)) return null;
            return RationDataEngine.GetListingGuidRation(CurRationLibrary.Path, sqlWhere);
        }

        /// <summary>
        /// 获取定额详细信息
        /// </summary>
        /// <param name="rationId"></param>
        /// <returns></returns>
        public IDataReader GetRationDetailData(string rationId)
        {
            if (CurRationLibrary == null)
                return null;
            // The third argument is always an empty string here.
            return RationDataEngine.GetRationContentById(CurRationLibrary.Path, rationId, "");
        }

        /// <summary>
        /// 获取指定清单对应的材料
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public DataTable GetMaterialPartData(string bh)
        {
            // Overload that selects materials by a listing code string; the next overload takes a
            // numeric id instead.
            if (CurMaterialLibrarary == null) return null;
            return MaterialDataEngine.GetMaterialPartData(CurMaterialLibrarary.Path, bh);
        }
        /// <summary>
        /// 获取指定清单对应的材料
        /// </summary>
        /// <param name="clid"></param>
        /// <returns></returns>
        public DataTable GetMaterialPartData(int clid)
        {
            if (CurMaterialLibrarary == null) return null;
            return MaterialDataEngine.GetMaterialPartData(CurMaterialLibrarary.Path, clid);
        }
        /// <summary>
        /// 获取清单对应的工作内容
        /// </summary>
        /// <param name="listingID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetWorkContentByListingId(string listingID, string listtingName)
        {
            // Like GetListingIdbyBh, this depends only on the listing name argument and not on the
            // specialty library.
            return new ListingNavigationManager(listtingName).GetWorkContentByListingId(listingID);
        }
        #endregion

    }
}
