/*
 * Specializes BllCache for CustomRationBll; the NewBall override builds a fresh CustomRationBll
 * from the path it receives.
 */
using RaldaZa.QD2013.Data.Core.Standard;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
   public class CustomRationDbCache : BllCache<CustomRationBll>
    {
        protected override CustomRationBll NewBall(string path)
        {
            return new CustomRationBll(path, "");
        }
    }
}
