/*
 * Serves material data for the IJjDataCache contract from the shared DataCenterCache.DefXxj store
 * rather than RcjOf17. Both overloads forward directly, and the class keeps no state of its own.
 */
using RaldaZa.Logging;

using RaldaZa.Logging;
using RaldaZa.QDMaterial;

using RaldaZa.QD2013.Model;
using DevExpress.Utils.Controls;
using DevExpress.XtraSplashScreen;
namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class XxjDataCache: IJjDataCache
    {

        /// <summary>
        /// 根据材料编号获取材料数据
        /// </summary>
        /// <param name="bh">材料编号</param>
        /// <param name="Jjkmc">基价类型(未使用)</param>
        /// <returns>材料数据</returns>
        public IMaterialData GetMaterialData(string bh, string Jjkmc)
        {
			return DataCenterCache.DefXxj.GetMat(bh);
            
        }

        /// <summary>
        /// 获取材料数据
        /// </summary>
        /// <param name="clInfo">材料基础信息</param>
        /// <returns>材料数据</returns>
        public IMaterialData GetMaterialData(RaldaZa.QD2013.Model.IBaseReadClInfo clInfo)
        {
            // The whole clInfo object is passed on, so DefXxj decides which of its fields identify
            // the material.
            return DataCenterCache.DefXxj.GetMat(clInfo);
        }
    }
}
