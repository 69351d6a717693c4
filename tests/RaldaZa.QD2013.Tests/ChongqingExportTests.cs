using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The Chongqing export commands that go through the project command base's ExportBoq (重庆招标工程量清单 and the
    // 控制价 commands): they write the national guideline file.
    public class ChongqingExportTests
    {
        // Project "P" > single project > unit project "U" > part "F" with two bill items.
        static Document TwoItemProject()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            dw.Name = "U";
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
            var part = dw.NewItem();
            part.Name = "F";
            foreach (var (code, quantity) in new[] { ("010101001001", 10d), ("010401001001", 2.5d) })
            {
                var item = part.XmItems.NewItem();
                item.XmType = XmElementType.Qdx;
                item.BH = code;
                item.SL = quantity;
            }
            doc.OnAfterNewDocument();
            return doc;
        }

        [Fact]
        public void TenderQuantityList_WritesTheProjectNameAndBothBillItems()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ChongqingExportTests")).FullName;
            try
            {
                using (var ws = CommandJobTests.Open(TwoItemProject()))
                    Assert.True(CommandJobTests.Run<Form>(ws, "工程.重庆招标工程量清单", BidImportTests.Answer(file, "Save")));
                var xml = XDocument.Load(file);
                string name = StringStore.Table.Get(4466), code = StringStore.Table.Get(188588), quantity = StringStore.Table.Get(268096);
                Assert.Equal("P", (string)xml.Root.Attribute(name));
                var items = xml.Root.Descendants().Where(e => e.Attribute(code) != null && e.Attribute(quantity) != null);
                Assert.Equal(new[] { ("010101001001", 10d), ("010401001001", 2.5d) }, items.Select(e => ((string)e.Attribute(code), (double)e.Attribute(quantity))).ToArray());
            }
            finally
            {
                Environment.CurrentDirectory = current;
                File.Delete(file);
            }
        }
    }
}
