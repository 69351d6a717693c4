using System.Windows.Forms;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class TreeScreenTests
    {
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
