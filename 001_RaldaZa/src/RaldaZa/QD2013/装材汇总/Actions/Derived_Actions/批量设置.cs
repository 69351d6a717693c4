/*
 * Opens the batch-setting dialog over all of the view's items and, once the user confirms, redraws
 * or reloads the view and marks it as changed.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.装材汇总.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    /// <summary>
    /// 批量设置
    /// </summary>
    [Cmd("装材汇总.批量设置")]
    public class 批量设置 : ZchzViewAction
    {
        public 批量设置(装材汇总Form view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (frmPatchSet frm = new frmPatchSet())
            {
                frm.Workspace = workspace;
                frm.AllItems = ZpsClList;
                frm.GsjdItems = GsjdItems;
                // Init runs only after the workspace and both item lists are assigned, so the
                // dialog can read them while preparing itself.
                frm.Init();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // When the dialog reports IsChangeGs, the whole view's data is reloaded;
                    // otherwise repainting the existing tree is enough.
                    if (frm.IsChangeGs)
                    {
                        View.RefreshData();
                    }
                    else
                    {
                        OperatingTreeList.Refresh();
                    }
                    View.IsChange = true;
                }
            }
            // Null is returned whether the dialog is confirmed or cancelled, so no history memento
            // is produced for the dialog's edits.
            return (null);
        }
    }
}
