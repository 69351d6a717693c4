using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using Xunit;
using 信息价维护;

namespace RaldaZa.QD2013.Tests
{
    // The material-price window (信息价维护.MatPriceServiceFrm) on an area's local price file.
    public class MaterialPriceServiceTests : IDisposable
    {
        const string Area = "MaterialPriceServiceTests";
        readonly string areaDir = Path.Combine(QdPath.GetSystemInfoPricePath(), Area);
        readonly string file;
        // The information-price folder is made for the test and taken away after it (other jobs,
        // such as the new-project guide, read what it holds).
        readonly bool hadRoot = Directory.Exists(QdPath.GetSystemInfoPricePath());

        public MaterialPriceServiceTests()
        {
            Directory.CreateDirectory(areaDir);
            Directory.CreateDirectory(Path.Combine(QdPath.GetSystemInfoPricePath(), "信息价"));
            file = Path.Combine(areaDir, "2026-11.xxj");
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string sql in new[]
                {
                    "create table xxj (LB text, CLM text, MC text, GG text, DW text, CLINFOBH text, DJ real, SQDJ real, SHDJ real, Idx int, PP text, BZ text, FDJ text, SHFDJ text, BHSFDJ text, BH text, SQFDJ text)",
                    "insert into xxj values ('C', '钢筋HPB300', '钢筋', 'HPB300', 't', 'P1', 4200, 4200, 4746, 1, '', '', '', '', '', '0101', '')",
                    "insert into xxj values ('C', '水泥P.O42.5', '水泥', 'P.O42.5', 't', 'P2', 480, 480, 542.4, 2, '', '', '', '', '', '0201', '')",
                })
                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Directory.Delete(hadRoot ? areaDir : QdPath.GetSystemInfoPricePath(), true);
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static T Item<T>(Form f, Func<T, bool> which) where T : ToolStripItem =>
            All(f).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<T>().Single(which);

        // Opened as the window opens itself, then on the test's area, whose one price file it loads.
        static MatPriceServiceFrm Open()
        {
            var f = new MatPriceServiceFrm();
            f.Show();
            Item<ToolStripComboBox>(f, b => b.Name == "CbbArea").SelectedItem = Area;
            return f;
        }

        static cxTreeList Grid(Form f) => All(f).OfType<cxTreeList>().Single();

        static List<XXJMaterialData> Rows(Form f) => Grid(f).Nodes.Cast<TreeListNode>().Select(n => (XXJMaterialData)n.Tag).ToList();

        [Fact]
        public void TheAreasPriceFileIsShown_APriceTypedInIsWrittenToTheFile_TextThatIsNoNumberChangesNothing()
        {
            var f = Open();
            try
            {
                Assert.Equal("2026-11", Item<ToolStripComboBox>(f, b => b.Name == "toolStripComboBox1").Text);
                var rows = Rows(f);
                Assert.Equal(new[] { "0101 钢筋 HPB300 t 4200", "0201 水泥 P.O42.5 t 480" }, rows.Select(m => m.BH + " " + m.MC + " " + m.GG + " " + m.DW + " " + m.DJ));
                var grid = Grid(f);
                TreeListColumn price = grid.Columns.Cast<TreeListColumn>().Single(c => c.FieldName == "DJ");
                TreeListNode cement = grid.Nodes.Cast<TreeListNode>().Single(n => n.Tag == rows[1]);
                cement.SetValue(price, "515.5");
                Assert.Equal(515.5, rows[1].DJ);
                Assert.Equal(515.5, cement.GetValue(price));
                cement.SetValue(price, "abc");
                Assert.Equal(515.5, rows[1].DJ);
                Assert.Equal(4200, rows[0].DJ);
            }
            finally
            {
                f.Close();
            }
            // The file holds the new price: the window opened again shows it.
            f = Open();
            try
            {
                Assert.Equal(new[] { 4200, 515.5 }, Rows(f).Select(m => m.DJ));
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void TheSearchKeepsTheMaterialsWhoseNameOrCodeHoldsTheText()
        {
            var f = Open();
            try
            {
                var box = All(f).OfType<TextBox>().Single(t => !(t.Parent is ToolStrip));
                box.Text = "020";
                box.Focus();
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal(new[] { "0201" }, Rows(f).Select(m => m.BH));
            }
            finally
            {
                f.Close();
            }
        }

        static bool Listens()
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("localhost", 18080))
                    return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        // The communication server's settings are read at BaseDirectory + name, as the exe's folder
        // ends with a separator: the window runs in a domain whose base is that folder.
        [Fact]
        public void DownloadingTheCurrentPrices_TheOnlineServiceRefuses_TheRefusalIsShownAndTheFileKeepsItsPrices()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string dir = bin;
            while (!File.Exists(Path.Combine(dir, "stubs/SignInServer/server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/SignInServer/server.py")) { UseShellExecute = false }))
            {
                AppDomain domain = AppDomain.CreateDomain("price", null, new AppDomainSetup { ApplicationBase = bin });
                try
                {
                    for (int i = 0; i < 100 && !Listens(); i++)
                        System.Threading.Thread.Sleep(100);
                    domain.DoCallBack(Download);
                    Assert.Contains("拒绝", (string)domain.GetData("said"));
                    Assert.Equal("4200 480", domain.GetData("prices"));
                }
                finally
                {
                    AppDomain.Unload(domain);
                    server.Kill();
                }
            }
        }

        static void Download()
        {
            var f = Open();
            try
            {
                string said = null;
                var download = Item<ToolStripButton>(f, b => b.Text == "下载");
                Assert.True(CommandJobTests.Run<Form>(() => { download.PerformClick(); return true; }, box =>
                {
                    said = string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(box)));
                    box.Close();
                }));
                AppDomain.CurrentDomain.SetData("said", said);
                AppDomain.CurrentDomain.SetData("prices", string.Join(" ", Rows(f).Select(m => m.DJ)));
            }
            finally
            {
                f.Close();
            }
        }
    }
}
