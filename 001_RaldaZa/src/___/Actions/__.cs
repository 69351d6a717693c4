/*
 * Deletes the items selected in the view's operating tree list once the user confirms, then
 * recalculates the catalog and refreshes the views. A selected XmItem is only marked through
 * MultiDocumentHelper when JjCommon.IsShModel is set and it has a RelationalItem. Any other XmItem
 * gets a delete memento reported and is then removed. If the GenAndSetMementoMonitor counts any
 * mementos, they come back as one ElementHistoryMementoGroup named "计日工删除".
 */
using 计日工;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace 计日工.Actions
{
    [Cmd("计日工.删除")]
    class 删除 : 计日工.Actions.JrgViewAction<计日工.IBaseJrgFormExpansion>
    {
        /// <summary>
        /// This is the same view as the base class's JrgView. It is kept as object and cast to
        /// IBaseExpansionView in RefreshView.
        /// </summary>
        private readonly object view;

        public 删除(计日工.IBaseJrgFormExpansion jrgView) : base(jrgView)
        {
            this.view = jrgView;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace project)
        {
            // Cancel returns null before any change is made or any monitor is created.
            if (MessageBox.Show("是否确定删除?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) { return null; };
            GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor();
            try
            {
                CheckView();

                var nodes = JrgView.OperatingTreeList.Selection;
                foreach (TreeListNode node in nodes)
                {
                    var item = node.Tag as XmItem;
                    // Nodes whose Tag is not an XmItem are skipped.
                    if (item == null) { continue; }
                    if (JjCommon.IsShModel && item.RelationalItem != null)
                    {
                        MultiDocumentHelper.SetItemDeleteType(item, null);
                        item.SetShTypeCalced(false, true);
                        item.SetCalced(false, true);
                    }
                    else
                    {
                        // The memento is generated before RemoveThis, so it is built from the item
                        // as it stands before removal.
                        MementoMonitorVistor.Notify(() =>
                        {
                            return item.GenerateMemento(MementoKind.Delete, new string[0]);
                        });
                        item.RemoveThis();
                    }
                }
                // Recalculation and refresh run once after the loop, not once per node.
                project.Calcer.CalcActiveCatalog(false);
                ((计日工.IBaseJrgFormExpansion)view).RefreshData();
                RefreshView();
                if (monitor.Count > 0) { return new ElementHistoryMementoGroup("计日工删除", monitor); }

            }
            finally
            {
                // The monitor is disposed both on return and on exception.
                monitor?.Dispose();
            }
            // Reached when the monitor counted no mementos.
            return null;
        }

        private void RefreshView()
        {
            // A view that is not an IBaseExpansionView, or has no workspace, skips this extra
            // refresh.
            var expansionView = view as IBaseExpansionView;
            if (expansionView != null)
            {
                if (expansionView.GetWorkspace() != null)
                {
                    expansionView.GetWorkspace().RefreshActiveExpansionView(false);
                }
            }
        }


    }
}
