/*
 * Runs a command that needs the selected item to report IsDex. That item and the workspace are
 * handed to a modal dialog. On confirmation, the active catalog is recalculated, the view is
 * refreshed, and then the whole project is recalculated.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.复制换算应用于相同定额")]
    public class 复制换算应用于相同定额 : FbfxViewAction
    {
        public 复制换算应用于相同定额(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            复制换算应用于相同定额窗体 form = null;
            // The null check comes first, so IsDex is never called on an empty selection.
            if (SelectItem != null && SelectItem.IsDex())
            {
                form =new 复制换算应用于相同定额窗体();
                form.WorkSpace = workspace;
                form.CurDeItem = SelectItem;
            }
            else
            {
                // With no selection, or a selection that is not IsDex, the user gets a prompt and
                // nothing else runs.
                SysUtils.ShowCxMsg("请选择一个定额！", "提示");
                return null;
            }
            try
            {
                form.Init();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The active catalog is recalculated before the refresh, so the view shows
                    // updated values.
                    View.CalcActiveCatalog(false);
                    View.RefreshView(true);
                    // The project-wide recalculation is skipped when the workspace is null.
                    if (workspace != null)
                    {
                        workspace.Calcer.CalcProject(false);
                    }
                }

            }
            finally
            {
                if (form != null) form.Dispose();
            }
            // Every path, including a confirmed dialog, returns no history memento.
            return null;

        }
    }
}
