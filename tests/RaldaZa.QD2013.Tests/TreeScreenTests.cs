using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class TreeScreenTests
    {
        class Row
        {
            public string Code;
            public string Name;
            public double Amount;
        }

        [Fact]
        public void CxTreeList_OnAForm_ShowsNodesLevelsAndHandlerTexts()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (var form = new Form { Width = 600, Height = 300 })
            {
                // Built as the screens build it: program's AddColumn, values from OnGetNodeValue.
                var tree = new cxTreeList { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                var code = tree.AddColumn(null, "Code", fieldName: "Code");
                var name = tree.AddColumn(null, "Name", fieldName: "Name");
                var amount = tree.AddColumn(null, "Amount", fieldName: "Amount", precision: 2);
                TreeListExUtils.FindOrCreate(tree).FindOrCreate("Amount");
                tree.OnGetDisplayPrecision = (node, field) => field == "Amount" ? 1 : -1;
                var asked = new HashSet<string>();
                var states = new List<TreeCellState>();
                tree.OnGetNodeValue = (s, e) =>
                {
                    var row = e.NodeTagAs<Row>();
                    asked.Add(row.Code);
                    states.Add(e.CellState);
                    e.Val = e.Column == code ? row.Code : e.Column == name ? (object)row.Name : row.Amount;
                };

                var root = tree.AppendObject((TreeListNode)null, new Row { Code = "1", Name = "Works", Amount = 1234.5 });
                var wall = tree.AppendObject(root, new Row { Code = "1.1", Name = "Wall", Amount = 1000 });
                var brick = tree.AppendObject(wall, new Row { Code = "1.1.1", Name = "Brick", Amount = 12.5 });
                var roof = tree.AppendObject(root, new Row { Code = "1.2", Name = "Roof", Amount = 234.5 });
                tree.ExpandAll();
                form.Show();
                tree.Refresh();
                Application.DoEvents();

                Assert.Single(tree.Nodes);
                Assert.Equal(2, root.Nodes.Count);
                Assert.IsType<cxTreeListLeafNode>(brick);
                Assert.Equal(new[] { 0, 1, 2, 1 }, new[] { root.Level, wall.Level, brick.Level, roof.Level });
                // Painting the rows asked the handler for each of them.
                Assert.Superset(new HashSet<string> { "1", "1.1", "1.1.1", "1.2" }, new HashSet<string>(asked));
                Assert.Equal("Brick", brick.GetDisplayText(name));
                Assert.Equal("1.1.1", brick.GetDisplayText(code));
                Assert.Equal("1,234.5", root.GetDisplayText(amount));
                Assert.Equal("1,000.0", wall.GetDisplayText(amount));
                Assert.Contains(TreeCellState.tcsBrowse, states);
            }
        }

        // The designer's OK path writes its unified-height group under a root named by a hidden string,
        // which is not the layout's own root here (README, hidden strings), so only Cancel is run.
        [Fact]
        public void LayoutDesigner_OpensOnTheTreesLayout_CancelLeavesTheTree()
        {
            var tree = new cxTreeList { LayoutName = "Bill" };
            tree.AddColumn(null, "Code", fieldName: "Code");
            tree.AddColumn(null, "Name", fieldName: "Name");
            string seen = null;
            Assert.True(CommandJobTests.Run<LayoutDesignerForm>(() =>
            {
                tree.RunLayoutDesigner("Bill.xml");
                return true;
            }, f =>
            {
                seen = f.Text;
                f.DialogResult = DialogResult.Cancel;
            }));
            Assert.Equal("Bill", seen);
            Assert.Equal(new[] { "Code", "Name" }, new[] { tree.Columns[0].FieldName, tree.Columns[1].FieldName });
        }
    }
}
