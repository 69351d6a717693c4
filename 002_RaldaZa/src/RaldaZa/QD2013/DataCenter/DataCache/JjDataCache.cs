/*
 * Routes material lookups to DataCenterCache. A named library goes through the per-name cache that
 * loads on demand, while an empty name or a clInfo query reads the default DefRcj cache.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data.Core.CommonUtility;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class JjDataCache : IJjDataCache
    {
        public IMaterialData GetMaterialData(string bh, string Jjkmc)
        {
            IMaterialData material;
            if (!string.IsNullOrEmpty(Jjkmc))
            {
                material = DataCenterCache.GetMat(bh, Jjkmc);
            }
            else
            {
                // An empty or null name means the default library, instead of the null result that
                // GetMat gives for such a name.
                material = DataCenterCache.DefRcj.GetMat(bh);
            }
            return material;
        }

        public IMaterialData GetMaterialData(IBaseReadClInfo clInfo)
        {
            IMaterialData material;
            material = DataCenterCache.DefRcj.GetMat(clInfo);
            return material;
        }
    }
}
