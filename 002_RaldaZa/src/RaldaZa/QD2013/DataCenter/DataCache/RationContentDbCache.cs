/*
 * Specializes BllCache for RationContentBll; the NewBall override builds a fresh RationContentBll
 * from the path it receives.
 */
using RaldaZa.QD2013.Data.Core.Standard;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class RationContentDbCache : BllCache<RationContentBll>
    {
        protected override RationContentBll NewBall(string path)
        {
            return new RationContentBll(path, "");
        }
    }
}
