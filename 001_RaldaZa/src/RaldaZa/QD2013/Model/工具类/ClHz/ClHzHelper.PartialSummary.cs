using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    /// <summary>The orders of a summary's result.</summary>
    public enum ClOrder
    {
        Bh
    }

    public partial class ClHzHelper
    {
        /// <summary>The summed materials in the order asked for (by code); onlyChecked keeps the
        /// ones marked selected (XZ). The summary of this helper has one level and merges by key.</summary>
        public List<ClHzItem> HzFlResult(int level, ClOrder order, bool merge, bool onlyChecked)
        {
            return ClHzList.Where(i => !onlyChecked || i.XZ).OrderBy(i => i.BH, System.StringComparer.Ordinal).ToList();
        }
    }
}
