using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using ResultsGrid;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // Screens of the last files to come in, opened as the program opens them.
    public class RemainingScreensTests
    {
        static void Feature(XmItem qd, string name, string value)
        {
            var t = qd.XmTz.XmTzItems.NewItem();
            t.Name = name;
            t.Value = value;
        }

        [Fact]
        public void TzResults_ListsTheFeatureGroupsOfSameNamedBills_ItemsViewDropsRepeats_ClickHandsThemOn()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            qd.Name = "Wall";
            Feature(qd, "Type", "Brick");
            Feature(qd, "Height", "3m");
            var list = ((Dwgc)doc.Catalogs[0].Catalogs[0]).XmItems;
            var other = list.NewItem();
            other.Name = "Wall";
            Feature(other, "Type", "Brick");
            Feature(other, "Finish", "");
            var stranger = list.NewItem();
            stranger.Name = "Door";
            Feature(stranger, "Type", "Wood");
            using (var window = new AppWorkspace1())
            using (var control = new TzResultsControl())
            {
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                var grid = control.Controls.Find("resultsGrid", true).OfType<DataGridView>().Single();
                var got = new List<(string[], bool)>();
                control.SetResultsCallback((items, whole) => got.Add((items.Select(i => i.GerNameValue()).ToArray(), whole)));
                control.SetGroupName("Wall");
                // One group per bill named Wall; the empty feature is left out.
                Assert.Equal(new object[] { "Type:Brick\r\nHeight:3m", "Type:Brick" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());

                control.Controls.Find("showItemsRadioButton", true).OfType<RadioButton>().Single().Checked = true;
                Assert.Equal(new object[] { "Type:Brick", "Height:3m" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());

                typeof(TzResultsControl).GetMethod("pwN1YFNCP7w", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(control, new object[] { grid, new DataGridViewCellEventArgs(1, 1) });
                Assert.Equal(new[] { "Height:3m" }, got.Single().Item1);
                Assert.False(got.Single().Item2);

                control.SetGroupName("Roof");
                Assert.Empty(grid.Rows);
            }
        }
            [Fact]
        public void ExcelQuantities_PreviewShowsEachSheetRow_ProjectTreeListsTopItemsPerPart_AreaTreeLinksTheMatchingRow()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            qd.MC = "Wall";
            qd.YBH = qd.BH;
            var door = ((Dwgc)doc.Catalogs[0].Catalogs[0]).XmItems.NewItem();
            door.BH = "010801001001";
            door.YBH = door.BH;
            door.MC = "Door";
            doc.PeriosdTable.NewItem().PeriosdName = "P1";
            doc.PeriosdTable.NewItem().PeriosdName = "P2";
            var rows = new[]
            {
                // Same first nine code digits and the same name as the wall: the two are linked.
                new Dictionary<string, string> { { "BH", "010101001002" }, { "MC", "Wall" }, { "SL", "12.5" } },
                // Same code prefix as the door, another name: not linked.
                new Dictionary<string, string> { { "BH", "010801001001" }, { "MC", "Window" } },
            };
            using (var ws = CommandJobTests.Open(doc))
            using (var f = new RaldaZa.QD2013.WorkSpace.Forms.从EXCEL文件提取工程量窗体(ws, rows))
            {
                Assert.Equal(new object[] { "P1", "P2" }, Field<ComboBox>(f, "cbPeriodSelector").Items.Cast<object>().ToArray());
                Assert.Equal("P1", Field<ComboBox>(f, "cbPeriodSelector").Text);

                var preview = Field<RaldaZa.UIControl.cxTreeList>(f, "PreviewYqTree");
                Assert.Equal(2, preview.Nodes.Count);
                var first = preview.Nodes[0];
                Assert.Equal("010101001002", first.GetValue(preview.Columns["BH"]));
                Assert.Equal("Wall", first.GetValue(preview.Columns["MC"]));
                Assert.Equal(12.5, first.GetValue(preview.Columns["SL"]));
                Assert.Equal("Window", preview.Nodes[1].GetValue(preview.Columns["MC"]));

                // Two header rows; the sub-item header holds the top-level bills, not the quota under the wall.
                var project = Field<RaldaZa.UIControl.cxTreeList>(f, "YqTree");
                Assert.Equal(new object[] { "Fbfx", "Cs" }, project.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetValue(project.Columns["Name"])).ToArray());
                Assert.Equal(new object[] { qd, door }, project.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag).ToArray());
                Assert.Equal("Wall", project.Nodes[0].Nodes[0].GetValue(project.Columns["Name"]));

                // The area tree has a row per bill: the wall's holds the linked sheet row, the door's nothing.
                var area = Field<RaldaZa.UIControl.cxTreeList>(f, "清单树_区域");
                var linked = area.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag).ToArray();
                Assert.Equal(2, linked.Length);
                Assert.Same(((RaldaZa.QD2013.WorkSpace.Forms.从EXCEL文件提取工程量窗体.XmItemModel)first.Tag).XmItem, linked[0]);
                Assert.Null(linked[1]);

                // Focus on a bill moves the area tree's focus to its row.
                project.FocusedNode = project.Nodes[0].Nodes[1];
                Assert.Same(area.Nodes[0].Nodes[1], area.FocusedNode);
            }
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }
    }
}
