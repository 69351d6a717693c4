/*
 * Runs the standard earthwork dialog modally with the current pricing mode and item list. On OK it
 * recalculates the active catalog and refreshes the view. On cancel it undoes every memento the
 * dialog recorded.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.工程量.Forms;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("标准土方")]
    public class 标准土方 : FbfxViewAction
    {
        public 标准土方(BillQuantity.BillQuantityForm view)
            : base(view)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var form = new 标准土方窗体 { Workspace = workspace })
            {
                form.Zjfs = GetCurZJFS();
                form.XmList = XmList;
                form.Init();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    workspace.Calcer.CalcActiveCatalog(false);
                    // The expanded view is refreshed and focus moves to QdItem unless items were
                    // removed and no QdItem was returned. In that case the full data is reloaded
                    // instead.
                    if (!form.RemoveXm || form.QdItem != null)
                    {
                        View.RefreshActiveExpansionView(true);
                        View.GoTofocus(form.QdItem);
                    }
                    else
                    {
                        View.RefreshDataEx();
                    }
                }
                else if (form.Mementoes != null)
                {
                    // Mementoes are undone newest first, so each one reverses the state it
                    // produced. The list is then cleared so none of them is undone again from it.
                    for (var i = form.Mementoes.Count - 1; i >= 0; i--)
                    {
                        form.Mementoes[i].Undo();
                    }
                    form.Mementoes.Clear();
                }
            }
            return null;
        }
    }
}
