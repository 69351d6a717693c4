using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The program's own path to a plug-in: its tab on the host page (the page's ExpansionsBandHelper
    // made one tab per plug-in of its family), selected as a user selects it.
    internal static class PluginPath
    {
        internal static Control Tab(Control host, Type view)
        {
            var tabs = CommandJobTests.All(host).OfType<XtraTabControl>().Single();
            var page = tabs.TabPages.Single(p => p.Controls.Cast<Control>().Any(view.IsInstanceOfType));
            tabs.SelectedTabPage = page;
            Assert.Same(page, tabs.SelectedTabPage);
            return page.Controls.Cast<Control>().Single(view.IsInstanceOfType);
        }

        internal static T Tab<T>(Control host) where T : Control
        {
            return (T)Tab(host, typeof(T));
        }

        // A tab of the bill screen as a user reaches it: the item chosen on the bill page, then the tab
        // clicked (choosing an item selects the bill screen's default tab).
        internal static T ItemTab<T>(BillQuantity.BillQuantityForm bill, Model.XmItem item) where T : Control
        {
            return OpenProjectTests.BillTab<T>(bill, item);
        }

        // The unit-price window on its tab under the measures page's list (措施, the page the workspace
        // made), the list's current row the table's row at currentRow, once the table's unit project is chosen.
        internal static UnitPriceFormation.Forms.综合单价窗体 UnitPriceTab(DocumentWorkspace ws, Model.FyTable table, int currentRow)
        {
            ProgramPath.Choose(ws, table.ReversalParent<Model.Dwgc>(false));
            var page = ProgramPath.Page<MeasuresFee.Forms.MeasuresFeeFrm>(ws);
            page.OperatingTreeList.FocusedNode = page.OperatingTreeList.Nodes[currentRow];
            return Tab<UnitPriceFormation.Forms.综合单价窗体>(page);
        }
    }
}
