using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013
{
    /// <summary>页控件的适配：加页、设页的可见性</summary>
    public abstract class PageViewControl<TPage, TControl> where TPage : Control
    {
        protected PageViewControl(TControl control)
        {
            PageControl = control;
        }

        public TControl PageControl { get; private set; }

        public abstract TPage AddPage(string text, object tag);

        public abstract void SetPageVisible(TPage page, bool visible);
    }

    /// <summary>
    /// 把某类扩展插件（IExpansionFactory 给出的实例）各生成一页，页内是插件生成的视图
    /// </summary>
    public class ExpansionsBandHelper<TPage, TControl, TExpansion> where TPage : Control where TExpansion : IExpansion
    {
        private readonly PageViewControl<TPage, TControl> pageView;
        private readonly IDocumentWorkspace workspace;
        private readonly string[] hiddenNames;
        private readonly string defaultName;
        private List<TPage> pages;

        public ExpansionsBandHelper(PageViewControl<TPage, TControl> pageView, IDocumentWorkspace workspace, string hiddenNames, string defaultName)
        {
            this.pageView = pageView;
            this.workspace = workspace;
            this.hiddenNames = (hiddenNames ?? "").Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries);
            this.defaultName = defaultName;
        }

        private static string NameOf(TExpansion expansion)
        {
            IViewExpansion v = expansion as IViewExpansion;
            IDocumentViewExpansion d = expansion as IDocumentViewExpansion;
            return v != null ? v.GetName() : d != null ? d.GetName() : expansion.GetType().Name;
        }

        private static Control ControlOf(TExpansion expansion)
        {
            IViewExpansion v = expansion as IViewExpansion;
            IDocumentViewExpansion d = expansion as IDocumentViewExpansion;
            return v != null ? v.GenerateControl() : d != null ? d.GenerateControl() : null;
        }

        /// <summary>
        /// 首次调用时生成各页；名在隐藏表中的页不显示。返回名为 pageName 的页，
        /// 不可见时依次退到 current、默认页、第一个可见页；refresh 时让该页的视图重新取数
        /// </summary>
        public TPage GenPages(string pageName, TPage current, bool refresh)
        {
            if (pages == null)
            {
                pages = new List<TPage>();
                foreach (TExpansion expansion in Expansions<TExpansion>.GetExpansions(false, true))
                {
                    string name = NameOf(expansion);
                    TPage page = pageView.AddPage(name, expansion);
                    page.Name = name;
                    Control view = ControlOf(expansion);
                    if (view != null)
                    {
                        Form form = view as Form;
                        if (form != null)
                            form.TopLevel = false;
                        view.Dock = DockStyle.Fill;
                        page.Controls.Add(view);
                        page.Tag = view;
                        view.Visible = true;
                        BaseExpansionView ev = view as BaseExpansionView;
                        if (ev != null && workspace != null)
                            ev.Init(workspace);
                    }
                    pages.Add(page);
                }
            }
            List<TPage> visible = new List<TPage>();
            foreach (TPage page in pages)
            {
                bool show = !hiddenNames.Contains(page.Name);
                pageView.SetPageVisible(page, show);
                if (show)
                    visible.Add(page);
            }
            TPage result = visible.FirstOrDefault(p => p.Name == pageName)
                ?? (current != null && visible.Contains(current) ? current : null)
                ?? visible.FirstOrDefault(p => p.Name == defaultName)
                ?? visible.FirstOrDefault();
            if (refresh && result != null)
                foreach (IBaseExpansionView v in result.Controls.OfType<IBaseExpansionView>())
                    v.RefreshData();
            return result;
        }
    }
}
