using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    public partial class 综合单价窗体
    {
        private ZhDjViewContext viewContext;

        public 综合单价窗体()
        {
            InitializeComponent();
        }

        public bool IsOnlyRefreshView { get; set; }

        public ZhDjViewContext ViewContext
        {
            get { return Workspace == null ? null : viewContext ?? (viewContext = new ZhDjViewContext(this)); }
        }

        private void GoToActiveOne(FyItem fyitem)
        {
            this.treeListControl.SetFocusedNodeByTag(fyitem);
        }
    }

    /// <summary>
    /// The workspace as the unit-price view sees it; the host fee screen moves FyItemList.BindingSource to its current fee item.
    /// </summary>
    public sealed class ZhDjViewContext
    {
        private readonly BaseExpansionView view;

        public ZhDjViewContext(BaseExpansionView view)
        {
            this.view = view;
        }

        public Document Document => view.Workspace.Document;

        public ZhDjViewContext Project => this;

        public ZhDjFyItemList FyItemList { get; } = new ZhDjFyItemList();

        public bool IsDirty { get => view.Workspace.Dirty; set => view.Workspace.Dirty = value; }

        public FyTable FindFyTable(FyItem item) => item.FyTable;

        public void Calculate(bool force) => view.Workspace.Calcer.CalcProject(force);

        public void RefreshAllViews() => view.Workspace.RefushViews();
    }

    public sealed class ZhDjFyItemList
    {
        public BindingSource BindingSource { get; } = new BindingSource();
    }
}
