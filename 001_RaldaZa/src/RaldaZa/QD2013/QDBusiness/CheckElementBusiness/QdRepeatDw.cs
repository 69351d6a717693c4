using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
namespace RaldaZa.QD2013.QDBusiness.CheckElementBusiness
{
    /// <summary>
    /// 同一上级编号下的单位检查
    /// </summary>
    public static class QdRepeatDw
    {
        /// <summary>
        /// Keyed by the first nine characters of BH; holds the last unit seen under each parent.
        /// Static, so it lasts until ClearData is called.
        /// </summary>
        private static readonly Dictionary<string, string> auditResult = new Dictionary<string, string>();

        /// <summary>
        /// 单位相同
        /// </summary>
        /// <param name="xmItem"></param>
        /// <returns></returns>
        public static bool IsRepeatDw(XmItem xmItem)
        {
            string parentID;
            string lastDW;

            parentID = "";
            lastDW = "";
            if (xmItem.BH != null)
            {
                // A BH shorter than nine characters is used whole; a null BH groups the item under
                // the empty key.
                parentID = xmItem.BH.Left(9);
            }

            if (auditResult.TryGetValue(parentID, out lastDW))
            {
                // Only the immediately previous unit under this parent is compared, not every unit
                // seen before.
                if (xmItem.DW == lastDW)
                {
                    return true;
                }
            }

            // Reached on a first sighting or a different unit, so the stored unit always tracks
            // the latest item.
            auditResult[parentID] = xmItem.DW;
            return false;
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        public static void ClearData()
        {
            auditResult.Clear();
        }
    }
}
