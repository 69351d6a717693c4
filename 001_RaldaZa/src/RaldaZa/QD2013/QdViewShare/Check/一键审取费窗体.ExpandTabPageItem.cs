/*
 * Shows or hides each band captioned "经济指标" in the tlSqfCsxm tree list, showing it only when the
 * root of the focused node holds that same text in the ecdSqfCsfl column.
 */
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Data.SQLite;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet.Export;
using DevExpress.Export;
using DevExpress.Utils.Drawing;
using Newtonsoft.Json.Linq;
using System.Management;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.Check
{
    public partial class 一键审取费窗体 : Form
    {
        private void expandTabPageItem()
        {
            string selectedTabText = "";

            // With no focused node (an empty list) the text stays empty, so the band is hidden.
            if (this.tlSqfCsxm != null && this.tlSqfCsxm.FocusedNode != null)
            {
                // 获取选中的节点
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.tlSqfCsxm.FocusedNode;
                // Climbs to the top-level node, so a focused child row is judged by its root's
                // category.
                while (node.ParentNode != null)
                    node = node.ParentNode;
                selectedTabText = node.GetValue(ecdSqfCsfl).ToString();
            }

            // Declared as null first so the lambda below can refer to itself and recurse.
            Action<DevExpress.XtraTreeList.Columns.TreeListBandCollection> loopBands = null;

            loopBands = (bands) =>
            {
                if (bands != null)
                {
                    foreach (DevExpress.XtraTreeList.Columns.TreeListBand band in bands)
                    {
                        // Nested bands are visited first, so matching bands at any depth get
                        // toggled, not just top-level ones.
                        loopBands(band.Bands);
                        if (band.Caption == "经济指标")
                            band.Visible = selectedTabText == "经济指标";
                    }
                }
            };

            loopBands(this.tlSqfCsxm.Bands);
        }
    }
}
