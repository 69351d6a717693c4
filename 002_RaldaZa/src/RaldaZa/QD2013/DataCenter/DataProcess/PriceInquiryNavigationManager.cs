/*
 * Finds the information-price material library for one province and reads its catalog and material
 * tables through a MaterialDataEngine that is created on first use. Both constructors run
 * ProvinceFunction.InitFunction and then pass this instance to QdDataCenter.DataInit. Only the
 * second constructor sets the province used for matching. Each query looks the library up again
 * and returns null when no library matches.
 */
using System.Linq;
using System.Data;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.DataCenter.DataEngine;

namespace RaldaZa.QD2013.DataCenter.DataProcess
{
    /// <summary>
    /// 信息价专用导航数据管理类
    /// </summary>
    public class PriceInquiryNavigationManager:IPriceNavigationDataGetter
    {
        /// <summary>
        /// Compared with each library's ProjectName. The parameterless constructor leaves it null,
        /// so the lookup then matches only libraries whose ProjectName is null.
        /// </summary>
        string m_Province;
        MaterialDataEngine _MateralEngine;
        public PriceInquiryNavigationManager()
        {
            ProvinceFunction.InitFunction();
            QdDataCenter.DataInit(this);
        }

        public PriceInquiryNavigationManager(string province)
        {
            ProvinceFunction.InitFunction();
            QdDataCenter.DataInit(this);
            m_Province = province;
        }
        #region  信息价数据

        #region  基础数据
        /// <summary>
        /// 材价数据
        /// </summary>
        public BaseLibrary PriceMaterialLibrary
        {
            // Nothing is cached here. Each read fetches the library list again and searches it, so
            // a method below that reads this property twice does the lookup twice.
            get { return Get_PriceMaterialLibrary(); }
        }
        /// <summary>
        /// 获取信息价数据库
        /// </summary>
        /// <returns></returns>
        BaseLibrary Get_PriceMaterialLibrary()
        {
            var libs = QdDataCenter.GetPriceMaterialLibrarys();
            // With no default configured, the first library for the province wins. Otherwise both
            // ProjectName and DataName must match, with no fallback to the province-only match, so
            // a configured name the province lacks yields null.
            if (string.IsNullOrEmpty(QDCommon.AppSetting.DefaultXxjk))
            {
                return libs.FirstOrDefault(delegate(BaseLibrary a) { return a.ProjectName == m_Province; });
            }
            return libs.FirstOrDefault(delegate(BaseLibrary a) { return a.ProjectName == m_Province && a.DataName == AppSetting.DefaultXxjk; });
        }
        /// <summary>
        /// 材料数据引擎
        /// </summary>
        public MaterialDataEngine MaterialEngine
        {
            get
            {
                // Built on the first read and then reused by every later query on this instance.
                return _MateralEngine ?? (_MateralEngine = new MaterialDataEngine());
            }
        }
        #endregion

        #region 材料
        /// <summary>
        /// 根据编号获取材料数据,按部分查询
        /// </summary>
        /// <param name="bh">材料编号</param>
        /// <returns></returns>
        public System.Data.DataTable GetMaterialPartData(string bh)
        {
            // A missing library gives null rather than an exception, so callers must check the
            // result before using it.
            if (PriceMaterialLibrary == null)
            {
                return null;
            }
            return this.MaterialEngine.GetMaterialData(PriceMaterialLibrary.Path, bh);
        }
        /// <summary>
        /// 按编码获取材料数据
        /// </summary>
        /// <param name="clid"></param>
        /// <returns></returns>
        public System.Data.DataTable GetMaterialPartData(int clid)
        {
            return null;
        }
        /// <summary>
        /// 获取信息价目录
        /// </summary>
        /// <returns></returns>
        public DataTable GetXxjMaterialCatalog()
        {
            if (PriceMaterialLibrary == null)
            {
                return null;
            }
            return this.MaterialEngine.GetCatalogData(PriceMaterialLibrary.Path);
        }
        /// <summary>
        /// 获取信息价材料表
        /// </summary>
        /// <returns></returns>
        public DataTable GetXxjMaterialData()
        {
            if (PriceMaterialLibrary == null)
            {
                return null;
            }
            return this.MaterialEngine.GetMaterialData(PriceMaterialLibrary.Path);
        }
        /// <summary>
        /// 获取信息价材料表带条件的
        /// </summary>
        /// <returns></returns>
        public DataTable GetXxjMaterialData(string strWhere)
        {
            if (PriceMaterialLibrary == null)
            {
                return null;
            }
            // strWhere goes to the engine unchanged, together with the resolved library path.
            return this.MaterialEngine.GetMaterialDataByWhere(PriceMaterialLibrary.Path, strWhere);
        }
        #endregion
        #endregion
    }
}
