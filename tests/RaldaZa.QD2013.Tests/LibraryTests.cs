using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The bill-screen jobs that read the libraries shipped for the province (Setup/s156602/广西壮族自治区:
    // 广西清单库, 广西定额库, 广西材料库, 广西信息价) and the user's supplementary files, each run by name on the
    // bill page of a project opened through the main window, its unit project chosen.
    public class LibraryTests
    {
        // A project open on its unit project's bill page with item focused.
        static DocumentWorkspace Open(Document doc, XmItem item, out AppWorkspace1 window)
        {
            var dw = doc.Catalogs[0].Catalogs[0];
            var ws = ProgramPath.Open(doc, out window);
            ProgramPath.Choose(ws, dw);
            BillScreenTests.Focus(ProgramPath.Page<BillQuantityForm>(ws), item);
            return ws;
        }

        // 工程量.重套定额 on a project made by the new-project window (its unit project reads the template's norm
        // set R1): a quota lands by 工程量.批量调用 and the user types another code into its 编码 cell (the grid
        // looks up no code); the window lists the unit project, and with it ticked the quota is refilled from the
        // shipped quota library (广西定额库) under that code, one undo step.
        [Fact]
        public void RedoQuota_OnANewProject_RefillsTheTickedUnitProjectsQuotaFromTheQuotaLibrary_Undoable()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, page, bill) =>
            {
                var tl = page.tlItems;
                var de = bill.XmItems.Single();
                tl.FocusedNode = tl.FindNode(n => n.Tag == de);
                tl.FocusedColumn = tl.VisibleColumns[0];
                tl.ShowEditor();
                tl.ActiveEditor.Text = "A1-2";
                tl.CloseEditor();
                int undo = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<Form>(ws, "工程量.重套定额", f =>
                {
                    var range = CommandJobTests.All(f).OfType<TreeView>().Single();
                    Assert.Equal(dw.Name, range.Nodes.Cast<TreeNode>().Single().Text);
                    range.Nodes[0].Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new[] { "A1-2", "人工挖土方", "100m3" }, new[] { de.BH, de.MC, de.DW });
                Assert.Equal(undo + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal("人工平整场地", de.MC);
            });
        }

        // The material library's price, whichever library (广西信息价 prices the same code) was read before.
        [Fact]
        public void OtherMaterialLibrary_ListsTheShippedMaterials_TheTickedOneIsAddedWithItsPrice()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var ws = Open(doc, qd, out var window);
            try
            {
                Assert.True(CommandJobTests.Run<OtherMatTableForm>(ws, "工程量.新调用其它材料库", f =>
                {
                    Assert.Equal(new[] { "综合工日", "水泥", "中砂" }, f.grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["名称"].Value));
                    f.grid.Rows[1].Cells[0].Value = true;
                    f.DialogResult = DialogResult.OK;
                }));
                var added = dw.XmItems.Last();
                Assert.NotSame(qd, added);
                var hl = added.HLItems.Single();
                Assert.Equal(new object[] { "04010101", "水泥", "32.5", "t", 450.0 }, new object[] { hl.BH, hl.MC, hl.GG, hl.DW, hl.DJ });
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The user's supplementary quota file (User/<login>/UserRation) starts as the shipped template
        // DataMb/CustomRation.db; the test logs in under a name of its own and removes its folder. No window
        // of the build lists the user's supplementary quotas (消耗量.调用补充库 lists the supplementary
        // materials, UserMaterial; GetBcRationDatas serves only the typed-code entry, out of the build): the
        // quota is found again by the reader of the user's library, the RationNavigationManager without a
        // specialty that the save itself writes through.
        [Fact]
        public void SaveToSupplementaryQuotas_StoresTheQuotaInTheUsersLibrary_ItsReaderFindsIt_ASecondSaveAddsNoCopy()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            de.BH = "B1-1";
            de.MC = "Lime wash";
            string user = UserInfo.Name;
            UserInfo.Name = "LibraryTests" + Guid.NewGuid().ToString("N");
            string folder = QdPath.GetUserFilePath();
            var ws = Open(doc, de, out var window);
            try
            {
                string Save()
                {
                    string message = null;
                    Assert.True(CommandJobTests.Run<Form>(ws, "工程量.保存到补充定额", f =>
                    {
                        message = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f);
                        f.Close();
                    }));
                    return message;
                }
                string[] Found() => new RationNavigationManager().GetCustomRation("BH='B1-1'").Rows.Cast<DataRow>().Select(r => (string)r["MC"]).ToArray();
                Assert.Equal("保存成功!", Save());
                Assert.Equal(new[] { "Lime wash" }, Found());
                Assert.Equal("保存失败!", Save());
                Assert.Equal(new[] { "Lime wash" }, Found());
            }
            finally
            {
                ProgramPath.Close(window);
                UserInfo.Name = user;
                Directory.Delete(folder, true);
            }
        }
    }
}
