using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 费用编辑.Actions;

namespace RaldaZa.QD2013.CostSummary.Forms
{
    /// <summary>造价汇总页：当前目录的造价汇总表；工具栏的执行发包价按钮在执行与恢复预算价之间切换；其下是造价汇总插件（IZjhzViewExpansion）的页</summary>
    public class CostSummaryFrm : global::费用编辑.Forms.BaseFeeFormExpansion
    {
        public readonly cxTreeList tlCostSummary = new cxTreeList { Dock = DockStyle.Fill };
        public readonly ImageList checkStateImages = new ImageList();
        public readonly ToolStripButton btn执行发包价 = new ToolStripButton(R.执行发包价) { Tag = R.执行发包价 };
        public readonly ToolStripTextBox edt发包价系数 = new ToolStripTextBox { Visible = false, Text = "100" };
        public readonly ToolStripLabel lbl百分比 = new ToolStripLabel("%") { Visible = false };
        public readonly ToolStripButton btn仅应用本单位工程 = new ToolStripButton("仅应用本单位工程") { CheckOnClick = true, Visible = false, Tag = R.执行发包价 };
        private FyTableBandHelper bandHelper;
        private readonly ExpansionsTabControl<IZjhzViewExpansion> plugins = new ExpansionsTabControl<IZjhzViewExpansion> { Dock = DockStyle.Bottom, Height = 200 };

        public CostSummaryFrm()
        {
            // unchecked / checked pictures of the contract-price button
            checkStateImages.Images.Add(new Bitmap(16, 16));
            checkStateImages.Images.Add(new Bitmap(16, 16));
            btn执行发包价.Image = checkStateImages.Images[0];
            btn执行发包价.Click += (s, e) => InvokeAction(R.执行发包价);
            btn仅应用本单位工程.CheckedChanged += (s, e) => btn仅应用本单位工程.Tag = btn仅应用本单位工程.Checked ? R.恢复预算价 : R.执行发包价;
            foreach (var c in new[] { "BH|编号", "MC|名称", "JSS|计算式", "FL|费率(%)", "HJ|金额" })
                tlCostSummary.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            tlCostSummary.AddColumn(caption: R.预算价, fieldName: R.预算价, visible: false);
            tlCostSummary.AddColumn(caption: "发包价", fieldName: "发包价", visible: false);
            var tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.AddRange(new ToolStripItem[] { btn执行发包价, edt发包价系数, lbl百分比, btn仅应用本单位工程 });
            Controls.Add(tlCostSummary);
            Controls.Add(tools);
            Controls.Add(plugins);
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            plugins.Init(workspace);
        }

        public override cxTreeList OperatingTreeList => tlCostSummary;

        public override string GetFyTableType() => nameof(FyTableType.FyZjhz);

        public override void RefreshData()
        {
            FyTable t = FyTable;
            if (bandHelper == null)
                bandHelper = new FyTableBandHelper { View = this };
            var cur = tlCostSummary.FocusedNode?.Tag;
            TreeListToolV3.ClearNodeTags(tlCostSummary);
            tlCostSummary.ClearNodes();
            bandHelper.BandChildNodes(tlCostSummary, null, t?.FyItems);
            tlCostSummary.SetFocusedNodeByTag(cur);
            plugins.RefreshData();
        }
    }
}
