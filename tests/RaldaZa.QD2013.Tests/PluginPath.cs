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

        // The unit-price window on its tab under the measures page's list, the list's current row
        // the table's row at currentRow, once the table's unit project is chosen. The measures page
        // itself is placed here (AddExpansionView) until the workspace makes it as a document page.
        internal static UnitPriceFormation.Forms.综合单价窗体 UnitPriceTab(DocumentWorkspace ws, Model.FyTable table, int currentRow)
        {
            ProgramPath.Choose(ws, table.ReversalParent<Model.Dwgc>(false));
            var page = new MeasuresFee.Forms.MeasuresFeeFrm();
            ws.AddExpansionView("措施", page);
            page.OperatingTreeList.FocusedNode = page.OperatingTreeList.Nodes[currentRow];
            return Tab<UnitPriceFormation.Forms.综合单价窗体>(page);
        }
    }
}
