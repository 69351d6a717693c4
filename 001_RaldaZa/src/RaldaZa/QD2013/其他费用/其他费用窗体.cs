using System.Windows.Forms;

namespace RaldaZa.QD2013.其他费用
{
    /// <summary>其他费用页：其他费用插件（IQtFyViewExpansion：其他项目、暂列金额、暂估价、总承包服务费、签证及索赔、独立费等）各占一页</summary>
    public class 其他费用窗体 : BaseDocumentExpansionView
    {
        private readonly ExpansionsTabControl<IQtFyViewExpansion> plugins = new ExpansionsTabControl<IQtFyViewExpansion> { Dock = DockStyle.Fill };

        public 其他费用窗体()
        {
            Controls.Add(plugins);
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            plugins.Init(workspace);
        }

        public override void RefreshData()
        {
            plugins.RefreshData();
        }
    }
}
