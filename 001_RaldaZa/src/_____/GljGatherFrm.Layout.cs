using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.UIControl;

namespace 工料机汇总
{
    // The page's layout, written from the control the built pieces use (GljGatherFrm.cs holds its
    // field): the merged labour, material and machine rows of the selection in one band.
    partial class GljGatherFrm
    {
        private void InitializeComponent()
        {
            components = new Container();
            tlMaterial = new cxTreeList { Name = "tlMaterial", Dock = DockStyle.Fill };
            var band = tlMaterial.AddBand(null, "工料机汇总");
            foreach (string[] c in new[]
            {
                new[] { "BH", "编码" }, new[] { "MC", "名称" }, new[] { "GG", "规格" }, new[] { "DW", "单位" },
                new[] { "Amount", "数量" }, new[] { "DJ", "单价" }, new[] { "HJ", "合价" }, new[] { "LeftCode", "条数" },
            })
                tlMaterial.AddColumn(band, c[1], "", c[0], false, "默认", -1, true, 0);
            Controls.Add(tlMaterial);
            Text = "工料机汇总";
        }
    }
}
