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
            var ws = CommandJobTests.Open(doc);
            return ws;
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

        // The Yunnan guideline command asks for its export options first, then writes an index file; cancelled
        // options write nothing.
        [Fact]
        public void YunnanGuideline_AfterTheOptionsWritesAnIndexFile_CancelWritesNothing()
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
                    Assert.True(Run(ws, "工程.云南导则投标", f => Click(f, "确定"), BidImportTests.Answer(file, "Save")));
                }
                AssertTwoItemFile(file, "指标");
            }
            finally
            {
                AppSetting.CurProvince = province;
                File.Delete(file);
            }
        }

        // The Chongqing bid is written in the national guideline format: the root carries the project's
        // name, and each unit's part list holds its bill items, all under the string table's names.
        [Fact]
        public void ChongqingBid_WritesTheProjectNameAndBothBillItems()
        {
            string file = TempFile(".txt");
            try
            {
                using (var ws = Open(TwoItemProject()))
                    Assert.True(Run(ws, "工程.重庆投标", BidImportTests.Answer(file, "Save")));
                var xml = XDocument.Load(file);
                string name = StringStore.Table.Get(4466), code = StringStore.Table.Get(188588), quantity = StringStore.Table.Get(268096);
                Assert.Equal("P", (string)xml.Root.Attribute(name));
                var unit = xml.Root.Descendants(StringStore.Table.Get(271098)).Single();
                Assert.Equal("U", (string)unit.Attribute(name));
                var items = unit.Element(StringStore.Table.Get(271120)).Descendants().Where(e => e.Attribute(code) != null);
                Assert.Equal(new[] { ("010101001001", 10d), ("010401001001", 2.5d) }, items.Select(e => ((string)e.Attribute(code), (double)e.Attribute(quantity))).ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A guideline whose options page asks for the construction unit: confirming without it is refused with the
        // field's name, and closing the options then writes nothing.
        [Fact]
        public void YunnanGuideline_AMissingRequiredField_IsRefusedAndNothingIsWritten()
        {
            string province = AppSetting.CurProvince;
            AppSetting.CurProvince = "BidFileTests";
            string folder = QdPath.GetCurrentProvincePath();
            Directory.CreateDirectory(folder);
            // The options the command asks for are the guideline's entry under the export type it passes.
            string type = ResourceStrings.ResourceStrings.GetString(131246);
            new XElement("电子数据交换导则",
                new XElement("汇总项", new XAttribute("名称", type),
                    new XElement("页面信息", new XAttribute("名称", "工程信息"),
                        new XElement("页签", new XAttribute("名称", "建设单位"), new XAttribute("变量名称", "JSDW"),
                            new XAttribute("编辑器", ""), new XAttribute("选项列表", ""))))).Save(Path.Combine(folder, "电子数据交换导则.xml"));
            try
            {
                using (var ws = Open(TwoItemProject()))
                {
                    Form options = null;
                    string message = null;
                    Assert.True(Run(ws, "工程.云南导则投标",
                        f => { options = f; f.BeginInvoke((Action)(() => Click(f, "确定"))); },
                        f => { message = f.Text + ":" + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f); f.Close(); options.BeginInvoke((Action)options.Close); }));
                    Assert.Equal("提示:字段名称 - 建设单位", message);
                    Assert.Equal(DialogResult.Cancel, options.DialogResult);
                }
            }
            finally
            {
                AppSetting.CurProvince = province;
                Directory.Delete(folder, true);
            }
        }
    }
}
