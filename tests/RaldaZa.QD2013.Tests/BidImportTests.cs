using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The bid-file import: a file that an export command writes, opened again through the program's open command.
    public class BidImportTests
    {
        // Project "P" > single project "S" > unit project "U" (with its cost summary table) > part "Earthwork" with two
        // bill items.
        static Document TwoItemProject()
        {
            var doc = new Document { Name = "P" };
            var dx = doc.NewItem();
            dx.Name = "S";
            var dw = dx.NewItem();
            dw.Name = "U";
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
            var part = dw.NewItem();
            part.Name = "Earthwork";
            var first = part.XmItems.NewItem();
            first.XmType = XmElementType.Qdx;
            first.BH = "010101001001";
            first.MC = "Excavation";
            first.DW = "m3";
            first.SL = 10;
            var second = part.XmItems.NewItem();
            second.XmType = XmElementType.Qdx;
            second.BH = "010401001001";
            second.MC = "Brick wall";
            second.DW = "m3";
            second.SL = 2.5;
            doc.OnAfterNewDocument();
            return doc;
        }

        static void Walk(Control c, Action<Control> act)
        {
            act(c);
            foreach (Control child in c.Controls)
                Walk(child, act);
        }

        // Answers Mono's file dialog (a file-type box, then the file-name box) with the path and presses its button.
        // Mono lists the dialog's folder on a worker thread that posts to the dialog, so the answer waits for it.
        static Action<Form> Answer(string path, string button)
        {
            return dialog =>
            {
                var wait = new Timer { Interval = 300 };
                wait.Tick += (s, e) =>
                {
                    wait.Dispose();
                    var boxes = new List<ComboBox>();
                    Button press = null;
                    Walk(dialog, c =>
                    {
                        if (c.GetType() == typeof(ComboBox)) boxes.Add((ComboBox)c);
                        if (c is Button b && b.Text == button) press = b;
                    });
                    boxes.Last().Text = path;
                    press.PerformClick();
                };
                wait.Start();
            };
        }

        // Runs in the test's own empty folder, so that the dialogs list nothing else.
        static bool Run(Func<bool> invoke, Action<Form> answer)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BidImportTests")).FullName;
            try
            {
                return CommandJobTests.Run(invoke, answer);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        static string[] Tree(Document doc)
        {
            var rows = new List<string>();
            foreach (Dxgc dx in doc.Catalogs)
                foreach (Dwgc dw in dx.Catalogs)
                    foreach (Fxgc fx in dw.Catalogs)
                        foreach (XmItem item in fx.XmItems)
                            rows.Add(string.Join("/", dx.Name, dw.Name, fx.Name, item.BH, item.MC, item.DW, item.SL));
            return rows.ToArray();
        }

        // The Chongqing bid (national guideline file) written by its command and opened with the open command: a new
        // workspace holds a new document with the project's name, catalogs and both bill items.
        [Fact]
        public void ChongqingBidFile_OpenedThroughTheOpenCommand_GivesBackTheCatalogsAndBillItems()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            var doc = TwoItemProject();
            try
            {
                using (var window = new AppWorkspace1())
                {
                    window.Show();
                    var ws = window.AddNewDocumentWorkspace();
                    ws.InitDocument(doc);
                    window.ActiveDocumentWorkspace = ws;
                    Assert.True(Run(() => ws.InvokeAction("工程.重庆投标"), Answer(file, "Save")));
                    Assert.True(File.Exists(file));

                    Assert.True(Run(() => window.InvokeAction("工程.打开工程"), Answer(file, "Open")));
                    var opened = (Document)window.ActiveDocumentWorkspace.Document;
                    Assert.NotSame(doc, opened);
                    Assert.Equal("P", opened.Name);
                    Assert.Equal(new[]
                    {
                        "S/U/Earthwork/010101001001/Excavation/m3/10",
                        "S/U/Earthwork/010401001001/Brick wall/m3/2.5",
                    }, Tree(opened));
                    Assert.Equal(Tree(doc), Tree(opened));
                    // Disposed without closing: closing asks whether to save the new document.
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
