using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.业绩备案;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The bid-file import: a file that an export command writes, opened again through the program's open-file action.
    public class BidImportTests
    {
        // Project "P" > single project "S" > unit project "U" (with its cost summary table) > part "Earthwork" with two
        // bill items and one measure item.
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
            var measure = part.CsItems.NewItem();
            measure.XmType = XmElementType.Qdx;
            measure.BH = "011701001001";
            measure.MC = "Scaffold";
            measure.DW = "m2";
            measure.SL = 40;
            doc.OnAfterNewDocument();
            return doc;
        }

        // Answers Mono's file dialog (a file-type box, then the file-name box) with the path and presses its button.
        // Mono lists the dialog's folder on a worker thread that posts to the dialog, so the answer waits for it.
        internal static Action<Form> Answer(string path, string button)
        {
            return dialog =>
            {
                var wait = new Timer { Interval = 1000 };
                wait.Tick += (s, e) =>
                {
                    wait.Dispose();
                    var boxes = new List<ComboBox>();
                    Button press = null;
                    foreach (Control c in CommandJobTests.All(dialog))
                    {
                        if (c.GetType() == typeof(ComboBox)) boxes.Add((ComboBox)c);
                        if (c is Button b && b.Text == button) press = b;
                    }
                    boxes.Last().Text = path;
                    press.PerformClick();
                };
                wait.Start();
            };
        }

        // Runs a job whose modal dialogs are answered in turn, in the test's own empty folder so that the file dialogs
        // list nothing else; a dialog beyond the answers is closed and fails the test.
        static bool Run(Func<bool> invoke, params Action<Form>[] answers)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BidImportTests")).FullName;
            try
            {
                return CommandJobTests.RunAll(() => invoke(), answers);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        // Each catalog's items as "single/unit/part/list/code/name/unit/quantity" (list: Fbfx for bill items, Cs for
        // measure items).
        static string[] Tree(Document doc)
        {
            var rows = new List<string>();
            foreach (Dxgc dx in doc.Catalogs)
                foreach (Dwgc dw in dx.Catalogs)
                    foreach (Fxgc fx in dw.Catalogs)
                        foreach (XmList list in new[] { fx.XmItems, fx.CsItems })
                            foreach (XmItem item in list)
                                rows.Add(string.Join("/", dx.Name, dw.Name, fx.Name, list.XmListType, item.BH, item.MC, item.DW, item.SL));
            return rows.ToArray();
        }

        // The Chongqing bid (national guideline file) written by its command and opened with the open-file action: a new
        // workspace holds a new document with the project's name, catalogs, both bill items and the measure item in its part.
        [Fact]
        public void ChongqingBidFile_OpenedThroughTheOpenFileAction_GivesBackTheCatalogsAndBillItems()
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

                    // The open-file action, as the open command hands on the chosen file.
                    var open = ActionUtils.CreateActionByAssembly<IAppAction>(typeof(AppWorkspace1).Assembly, "WorkspaceActions.OpenFileAction", 1, new object[] { file });
                    Assert.True(Run(() => { window.PerformAction(open); return true; }));
                    var opened = window.ActiveDocumentWorkspace.Document;
                    Assert.NotSame(doc, opened);
                    Assert.Equal("P", opened.Name);
                    Assert.Equal(new[]
                    {
                        "S/U/Earthwork/Fbfx/010101001001/Excavation/m3/10",
                        "S/U/Earthwork/Fbfx/010401001001/Brick wall/m3/2.5",
                        "S/U/Earthwork/Cs/011701001001/Scaffold/m2/40",
                    }, Tree(opened));
                    Assert.Equal(Tree(doc), Tree(opened));
                    // The workspaces are removed first: closing would ask whether to save the new document.
                    foreach (var w in window.Cast<IDocumentWorkspace>().ToList())
                        window.RemoveDocumentWorkspace(w);
                    window.Close();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        // An electronic bid exchange file whose unit project has no lists and no summary, read by the file type that
        // the open action uses: the project opens with that unit, which gets its main catalog.
        [Fact]
        public void ExchangeFile_AUnitWithoutASummary_OpensWithItsMainCatalog()
        {
            Func<int, string> k = global::ResourceStrings.StringTable.lCt3WjtfUFd;
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            new XElement("P", new XAttribute(k(249204), "P"), new XElement(k(249162)),
                new XElement(k(255248),
                    new XElement(k(249216), new XAttribute(k(249228), "S"),
                        new XElement(k(249244), new XAttribute(k(249256), "U"))))).Save(file);
            try
            {
                var opened = new RaldaZa.QD2013.Model.FileType.FjDzFileType().Load<Document>(file, new RaldaZa.Framework.Common.OpenFileParams());
                var dx = opened.Catalogs.Single();
                var dw = dx.Catalogs.Single();
                Assert.Equal(new[] { "P", "S", "U" }, new[] { opened.Name, dx.Name, dw.Name });
                Assert.Equal(k(256536), dw.Catalogs.Single().Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A cost-information file (its project info element is QTXX) whose sub-items carry their own rescale factor:
        // each sub-item catalog of the opened project takes its own.
        [Fact]
        public void CostInfoFile_EachSubItemTakesItsOwnRescaleFactor()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            new XElement("R", new XElement("QTXX"),
                new XElement("SXGC", new XElement("QHDWGC", new XElement("FBFXLIST",
                    new XElement("FBFX", new XAttribute("My_FBFXCaption", "A"), new XAttribute("RescaleFactor", "0.5")),
                    new XElement("FBFX", new XAttribute("My_FBFXCaption", "B"), new XAttribute("RescaleFactor", "2")))))).Save(file);
            try
            {
                var opened = new RaldaZa.QD2013.Model.FileType.FjDzFileType().Load<Document>(file, new RaldaZa.Framework.Common.OpenFileParams());
                var dw = opened.Catalogs.Single().Catalogs.Single();
                Assert.Equal(new[] { "A", "B" }, dw.Catalogs.Select(c => c.Name));
                Assert.Equal(new[] { 0.5, 2 }, dw.Catalogs.Select(c => c.JE));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The performance-filing guideline window (工程.导出业绩备案导则 opens it behind the lock): it offers the
        // project's name for the file, and confirming writes the guideline file, which opens again as the project.
        [Fact]
        public void PerformanceFilingWindow_ConfirmWritesTheGuidelineFile_WhichOpensAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            var doc = TwoItemProject();
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                using (var form = new 导出业绩备案导则窗体())
                {
                    form.Init((IDocumentWorkspace)ws);
                    form.InitData(ws);
                    Assert.Equal("P.txt", form.FileName);
                    Assert.True(Run(() => form.ShowDialog() == DialogResult.OK, f =>
                    {
                        // The window's confirm button asks where to write the file.
                        f.BeginInvoke(() => f.AcceptButton.PerformClick());
                    }, Answer(file, "Save")));
                }
                var opened = new RaldaZa.QD2013.Model.FileType.FjDzFileType().Load<Document>(file, new RaldaZa.Framework.Common.OpenFileParams());
                Assert.Equal("P", opened.Name);
                Assert.Equal(Tree(doc), Tree(opened));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
