using System.Linq;
using DevExpress.XtraTab;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 宿主页中插件页的页控件：某类视图插件（TExpansion）经 ExpansionsBandHelper 各占一页，
    /// 选中页的视图随宿主页重新取数
    /// </summary>
    public class ExpansionsTabControl<TExpansion> : XtraTabControl where TExpansion : IExpansion
    {
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, TExpansion> bandHelper;

        public ExpansionsTabControl()
        {
            SelectedPageChanged += (s, e) => RefreshData();
        }

        /// <summary>首次调用时生成各插件页，其视图用宿主页的工作空间初始化</summary>
        public void Init(IDocumentWorkspace workspace)
        {
            if (bandHelper == null)
                bandHelper = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, TExpansion>(new XtraPageViewControl(this), workspace, null, null);
            SelectedTabPage = bandHelper.GenPages(null, SelectedTabPage, false);
        }

        public void RefreshData()
        {
            if (SelectedTabPage != null)
                foreach (IBaseExpansionView view in SelectedTabPage.Controls.OfType<IBaseExpansionView>())
                    view.RefreshData();
        }
    }
}
