/*
 * Resets each fee item's Fl to its XtFl value, then hands the item's child Items to the supplied
 * action, which decides how nested levels are handled.
 */
using System;

namespace RaldaZa.QD2013.取费设置
{
    using RaldaZa.QD2013.Model;
    using RaldaZa.Framework.Core;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList.Nodes;

    public partial class BatchSetFee_YN : Form
    {
        /// <summary>
        /// 设置
        /// </summary>
        private void Set(FlList flItems, Action<FlList> act)
        {
            if (flItems.Count == 0) return;

            foreach (var flItem in flItems)
            {
                flItem.Fl = flItem.XtFl;

                act(flItem.Items);
            }
        }
    }
}
