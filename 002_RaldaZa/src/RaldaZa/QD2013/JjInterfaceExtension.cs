/*
 * Adds a test to IMaterialData that is true when either of two checks holds, with the second check
 * run only as a fallback.
 */
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// IJjData 接口的新方法
    /// </summary>
    public static class JjInterfaceExtension
    {
        /// <summary>
        /// 是否是通
        /// </summary>
        public static bool IsTon(this IMaterialData material)
        {
            var isTon = ClUtils.IsBcpLb(material.LB, material.MC);

            if (!isTon)
            {
                // Runs only when the category-and-name check fails, passing the number that GetYbh
                // derives from BH.
                isTon = RaldaZa.QD2013.QDCommon.DataCenter.TongDataHelper.IsTong(ClBmUtils.GetYbh(material.BH));
            }

            return isTon;
        }
    }
}
