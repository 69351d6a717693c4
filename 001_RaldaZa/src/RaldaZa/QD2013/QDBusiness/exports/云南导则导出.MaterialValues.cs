/*
 * Accessors that each cast an untyped item to ClItem or ClHz.ClHzItem and return one of its
 * properties. Passing the other type throws InvalidCastException, and passing null throws
 * NullReferenceException.
 */
using NPOI.HSSF.UserModel;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出
    {
        internal static object GetMaterialName(object item)
        {
            return ((ClItem)item).MC;
        }

        internal static object GetMaterialSpec(object item)
        {
            return ((ClItem)item).GG;
        }

        internal static object GetMaterialUnit(object item)
        {
            return ((ClItem)item).DW;
        }

        /// <summary>
        /// Unlike the object-returning accessors, DJ comes back as a double.
        /// </summary>
        internal static double GetMaterialPrice(object item)
        {
            return ((ClItem)item).DJ;
        }

        /// <summary>
        /// This casts to ClHzItem rather than ClItem, so it only accepts summary items.
        /// </summary>
        internal static double GetSummaryTotal(object item)
        {
            return ((Model.工具类.ClHz.ClHzItem)item).HJ;
        }

        internal static object GetMaterialCategory(object item)
        {
            return ((ClItem)item).LB;
        }

        /// <summary>
        /// This also requires a ClHzItem and returns its IsZcCl flag.
        /// </summary>
        internal static bool GetSummaryIsMainMaterial(object item)
        {
            return ((Model.工具类.ClHz.ClHzItem)item).IsZcCl;
        }

        internal static object GetMaterialRemark(object item)
        {
            return ((ClItem)item).BZ;
        }
    }
}
