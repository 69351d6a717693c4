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
            var list = doc.Catalogs[0].Catalogs[0].XmItems;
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
    }
}
