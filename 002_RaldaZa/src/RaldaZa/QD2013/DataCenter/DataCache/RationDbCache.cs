/*
 * Specializes BllCache for RationBll; the NewBall override builds a fresh RationBll from the path
 * it receives.
 */
using RaldaZa.QD2013.Data.Core.Standard;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class RationDbCache : BllCache<RationBll>
    {
        protected override RationBll NewBall(string path)
        {
            return new RationBll(path, "");
        }
    }
}
