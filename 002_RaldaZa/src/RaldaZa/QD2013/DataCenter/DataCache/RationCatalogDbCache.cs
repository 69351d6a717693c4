/*
 * Specializes BllCache for RationCatalogBll; the NewBall override builds a fresh RationCatalogBll
 * from the path it receives.
 */
using RaldaZa.QD2013.Data.Core.Standard;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class RationCatalogDbCache : BllCache<RationCatalogBll>
    {
        protected override RationCatalogBll NewBall(string path)
        {
            return new RationCatalogBll(path, "");
        }
    }
}
