/*
 * Four node-added handlers for gllist each pass the new ClHzItem to FillBigItemRow with the same
 * grid and a null second argument.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.Utility;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class RcjSummarySelectForm : Form
    {
        private void gllist_afterNodeAdd(ClHzItem a)
        {
            FillBigItemRow(gllist, null, a);
        }

        /// <summary>
        /// Identical to gllist_afterNodeAdd, as are the two handlers below it; only the method name
        /// differs.
        /// </summary>
        private void gllist_AfterNodeAdd_1(ClHzItem a)
        {
            FillBigItemRow(gllist, null, a);
        }

        private void gllist_AfterNodeAdd_2(ClHzItem a)
        {
            FillBigItemRow(gllist, null, a);
        }

        private void gllist_AfterNodeAdd_3(ClHzItem a)
        {
            FillBigItemRow(gllist, null, a);
        }
    }
}
