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
            WjtzHelper.Document = doc;

            using (var control = new TzResultsControl())
            {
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
        public void ExcelQuantities_PreviewShowsEachSheetRowByColumnName_ProjectTreeHasBothParts_PeriodsInThePicker()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            doc.PeriosdTable.NewItem().PeriosdName = "P1";
            doc.PeriosdTable.NewItem().PeriosdName = "P2";
            var rows = new[]
            {
                new Dictionary<string, string> { { "BH", "010101001002" }, { "MC", "Wall" }, { "SL", "12.5" } },
                new Dictionary<string, string>(),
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
                Assert.Null(preview.Nodes[1].GetValue(preview.Columns["BH"]));

                // A header row, a row per sub-item work, a header row, a row per measure.
                var project = Field<RaldaZa.UIControl.cxTreeList>(f, "YqTree");
                int fbfx = doc.GetXmItems(XmListType.Fbfx, true, true).Count, cs = doc.GetXmItems(XmListType.Cs, true, true).Count;
                Assert.Equal(2 + fbfx + cs, project.Nodes.Count);
                Assert.Equal("Fbfx", project.Nodes[0].GetValue(project.Columns["Name"]));
                Assert.Equal("Cs", project.Nodes[1 + fbfx].GetValue(project.Columns["Name"]));

                // The area tree is built the same way: focus follows the project tree by node id.
                var area = Field<RaldaZa.UIControl.cxTreeList>(f, "清单树_区域");
                project.FocusedNode = project.Nodes[1 + fbfx];
                Assert.Equal(1 + fbfx, area.FocusedNode.Id);
            }
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }
    }
}
