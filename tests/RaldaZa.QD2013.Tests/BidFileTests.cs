using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The project-level commands that write a bid or guideline file, run by name on an open document.
    public class BidFileTests
    {
        // Project "P" > single project > unit project "U" with two bill items.
        static Document TwoItemProject()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            dw.Name = "U";
            var first = dw.XmItems.NewItem();
            first.XmType = XmElementType.Qdx;
            first.BH = "010101001001";
            first.MC = "Excavation";
            first.SL = 10;
            var second = dw.XmItems.NewItem();
            second.XmType = XmElementType.Qdx;
            second.BH = "010401001001";
            second.MC = "Brick wall";
            second.SL = 2.5;
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
            doc.OnAfterNewDocument();
            return doc;
        }


        static DocumentWorkspace Open(Document doc)
        {
            return CommandJobTests.Open(doc);
        }

        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ext);
        }

        static void Click(Form dialog, string text)
        {
            Button button = null;
            foreach (Control c in CommandJobTests.All(dialog)) if (c is Button b && b.Text == text) button = b;
            button.PerformClick();
        }

        // Runs a command whose modal dialogs are answered in turn; a dialog beyond the answers fails the test.
        static bool Run(DocumentWorkspace ws, string cmd, params Action<Form>[] answers)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BidFileTests")).FullName;
            try
            {
                return CommandJobTests.RunAll(() => ws.InvokeAction(cmd), answers);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        // The bill items of the written guideline file: code and quantity, under the attribute names that the
        // exporter takes from the program's string table.
        static (string, double)[] BillItems(XDocument xml)
        {
            string code = StringStore.Table.Get(4466), quantity = StringStore.Table.Get(268096);
            return xml.Descendants("ZJCode").Select(e => ((string)e.Attribute(code), (double)e.Attribute(quantity))).ToArray();
        }

        static void AssertTwoItemFile(string file, string kind)
        {
            var xml = XDocument.Load(file);
            Assert.Equal(kind, (string)xml.Root.Attribute("XMBS"));
            Assert.Equal("U", (string)xml.Root.Element("DXGC").Element("DWGC").Attribute("MC"));
            Assert.Equal(new[] { ("010101001001", 10d), ("010401001001", 2.5d) }, BillItems(xml));
        }

        // The public tender list is written in the Yunnan guideline format as a budget file.
        [Fact]
        public void TenderList_WritesBothBillItemsWithCodesAndQuantities()
        {
            string file = TempFile(".xml");
            try
            {
                using (var ws = Open(TwoItemProject()))
                    Assert.True(Run(ws, "工程.招标清单(公布用)", BidImportTests.Answer(file, "Save")));
                AssertTwoItemFile(file, "预算文件");
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Each single project's DXGC element carries its 1-based position in the catalog (GFJJ).
        [Fact]
        public void TenderList_NumbersEachSingleProjectByItsPosition()
        {
            string file = TempFile(".xml");
            try
            {
                var doc = new Document { Name = "P" };
                foreach (var name in new[] { "U", "V", "W" })
                {
                    var dw = doc.NewItem().NewItem();
                    dw.Name = name;
                    dw.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
                }
                doc.OnAfterNewDocument();
                using (var ws = Open(doc))
                    Assert.True(Run(ws, "工程.招标清单(公布用)", BidImportTests.Answer(file, "Save")));
                var dxgcs = XDocument.Load(file).Root.Elements("DXGC").ToArray();
                Assert.Equal(new[] { "U", "V", "W" }, dxgcs.Select(e => (string)e.Element("DWGC").Attribute("MC")));
                Assert.Equal(new[] { 1d, 2d, 3d }, dxgcs.Select(e => (double)e.Attribute("GFJJ")));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The Yunnan guideline command asks for the export options that the shipped guideline names (the
        // construction unit): cancelled, nothing is written; confirmed without the unit, they are refused with the
        // field's name; with the unit entered, the index file is written with it.
        [Fact]
        public void YunnanGuideline_CancelWritesNothing_AMissingRequiredFieldIsRefused_OnceEnteredTheIndexFileIsWritten()
        {
            string file = TempFile(".xml");
            string province = AppSetting.CurProvince;
            AppSetting.CurProvince = "云南省";
            try
            {
                using (var ws = Open(TwoItemProject()))
                {
                    Assert.True(Run(ws, "工程.云南导则投标", f => f.DialogResult = DialogResult.Cancel));
                    Assert.False(File.Exists(file));
                    Form options = null;
                    string message = null;
                    Assert.True(Run(ws, "工程.云南导则投标",
                        f => { options = f; f.BeginInvoke(() => Click(f, "确定")); },
                        f =>
                        {
                            message = f.Text + ":" + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f);
                            f.Close();
                            options.BeginInvoke(() => { Enter(options, "建设单位", "Owner"); Click(options, "确定"); });
                        },
                        BidImportTests.Answer(file, "Save")));
                    Assert.Equal("提示:字段名称 - 建设单位", message);
                }
                AssertTwoItemFile(file, "指标");
                // The unit entered is written as the project's owner.
                Assert.Contains(XDocument.Load(file).Descendants("ITEM"), e => (string)e.Attribute("GCID") == "OWNER" && (string)e.Attribute("VALUE") == "Owner");
            }
            finally
            {
                AppSetting.CurProvince = province;
                File.Delete(file);
            }
        }

        // Types a value into the options window's row of the named field, as a user does in its value column.
        static void Enter(Form options, string field, string value)
        {
            foreach (var tree in CommandJobTests.All(options).OfType<RaldaZa.UIControl.cxTreeList>())
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tree.Nodes)
                    if (node.Tag is RaldaZa.QD2013.QDBusiness.Forms.DzBtx b && b.Name == field)
                        node.SetValue(tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Single(c => c.FieldName == "Val"), value);
        }
    }
}
