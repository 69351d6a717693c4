using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // 工程.打开工程 on the main window, its file dialog answered with a project saved to its own file: the
    // opened project's unit project shows in the catalog, and choosing it shows the pages the program
    // makes, with the unit project's bill items on 分部分项.
    public class OpenProjectTests
    {
        [Fact]
        public void OpenProject_ThroughItsFileDialog_ShowsTheUnitProject_ChoosingItShowsThePagesWithItsBillItems()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            using (var fs = File.Create(path))
                DocumentModelTests.NewProject(out _, out _, out _).SaveToStream(fs);
            var window = new AppWorkspace1();
            try
            {
                window.Show();
                Assert.True(CommandJobTests.Run(() => window.InvokeAction("工程.打开工程"), BidImportTests.Answer(path, "Open")));
                var ws = (DocumentWorkspace)window.ActiveDocumentWorkspace;
                Assert.Equal(path, ws.Document.FileName);
                var unit = ws.Document.Catalogs[0].Catalogs[0];
                Assert.Equal("U", ws.CatalogView.GetTreeNode(unit).Text);

                ProgramPath.Choose(ws, unit);
                Assert.Same(unit, ws.ActiveCatalog);
                var pages = ws.TcExpansions.TabPages.Where(p => p.PageVisible).Select(p => p.Text).ToList();
                Assert.Superset(new[] { "分部分项", "计日工", "材料汇总", "主要材料价格表", "发包人主要材料表", "ReportViewForm", "造价汇总", "措施", "取费设置", "计价依据", "装材汇总" }.ToHashSet(), pages.ToHashSet());
                Assert.Equal("分部分项", ws.ActiveExpansionViewName);
                var bill = (BillQuantityForm)ws.ActiveExpansionView;
                Assert.Equal(new[] { "010101001001" }, bill.tlItems.Nodes.Select(n => ((XmItem)n.Tag).BH));
            }
            finally
            {
                ProgramPath.Close(window);
                Application.Idle -= window.DoIdle;
                File.Delete(path);
            }
        }

        // A tab of the bill screen (an item-view plug-in's page) as a user reaches it: the item focused on
        // the bill page (which selects the bill screen's default tab), then the tab the bill page made
        // clicked; the bill screen refreshes the tab it shows.
        internal static T BillTab<T>(BillQuantityForm bill, XmItem item) where T : Control
        {
            Application.DoEvents();
            var view = CommandJobTests.All(bill).OfType<T>().Single();
            var tab = (DevExpress.XtraTab.XtraTabPage)view.Parent;
            BillScreenTests.Focus(bill, item);
            CommandJobTests.All(bill).OfType<DevExpress.XtraTab.XtraTabControl>().Single(t => t.TabPages.Contains(tab)).SelectedTabPage = tab;
            Application.DoEvents();
            return view;
        }

        // The message box draws its text itself: it is read from the box's own string fields.
        internal static string MessageText(Form box)
        {
            return string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
        }
    }

    // A page as the program shows it: the project opened through the main window's open path, a catalog
    // node chosen in its tree and the page's tab selected; disposing closes the main window.
    internal sealed class ShownPage<T> : IDisposable where T : Control
    {
        internal readonly DocumentWorkspace Ws;
        internal readonly T View;
        readonly AppWorkspace1 window;
        readonly int opened;

        internal ShownPage(Document doc, GcCatalog catalog)
        {
            Ws = ProgramPath.Open(doc, out window);
            opened = Ws.History.UndoStack.Count;
            ProgramPath.Choose(Ws, catalog);
            View = ProgramPath.Page<T>(Ws);
        }

        // The undo steps added since the project was opened (the open path puts the workspace's own first step).
        internal int Steps => Ws.History.UndoStack.Count - opened;

        // The closed window's idle handler goes too: the program has one main window, while each test makes one.
        public void Dispose()
        {
            ProgramPath.Close(window);
            Application.Idle -= window.DoIdle;
        }
    }
}
