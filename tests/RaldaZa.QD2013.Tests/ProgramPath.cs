using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The program's own path to a page: the main window opens the project (as 工程.打开工程 does
    // once the file is read), a catalog node is chosen in its tree, and the page the workspace
    // made is selected as a user selects its tab.
    internal static class ProgramPath
    {
        internal static DocumentWorkspace Open(Document doc, out AppWorkspace1 window)
        {
            window = new AppWorkspace1();
            window.Show();
            var w = window;
            Assert.True(CommandJobTests.Run<Form>(() => w.OpenFileInNewWorkspace(doc, false), null));
            return (DocumentWorkspace)window.ActiveDocumentWorkspace;
        }

        // Closes the main window as a user who answers "no" to saving would: the documents are
        // marked unchanged first, so no save question waits for a click; its idle handler goes with it.
        internal static void Close(AppWorkspace1 window)
        {
            foreach (DocumentWorkspace ws in window)
                ws.Dirty = false;
            window.Close();
            Application.Idle -= window.DoIdle;
        }

        internal static void Choose(DocumentWorkspace ws, GcCatalog catalog)
        {
            ws.CatalogView.Select(ws.CatalogView.GetTreeNode(catalog));
        }

        internal static T Page<T>(DocumentWorkspace ws) where T : Control
        {
            var page = ws.TcExpansions.TabPages.First(p => p.Controls.OfType<T>().Any());
            ws.TcExpansions.SelectedTabPage = page;
            return page.Controls.OfType<T>().Single();
        }
    }
}
