/*
 * Passes only ClHzItem entries whose IsZg flag is true.
 */
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.Model.Filter.验工
{
    public class ZgclFilter : ElementFilter<ClHzItem>
    {
        public override bool PassesFilter(ClHzItem hz_cl)
        {
            return hz_cl.IsZg;
        }
    }
}
