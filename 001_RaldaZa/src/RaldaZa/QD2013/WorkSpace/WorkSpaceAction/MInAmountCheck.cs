/*
 * Runs a modal minimum-amount check dialog and, only on OK, copies the changes it collected into
 * the Gcgk entries of each affected item. The list view is then refreshed even if the dialog was
 * cancelled, and null is returned, so the command leaves no undo step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    [Cmd("工程.最低金额检查")]
    public class MInAmountCheck : DocumentWorkspaceAction
    {
        /// <summary>
        ///     Perform Action with the parameter
        /// </summary>
        /// <param name="workspace">Window interface</param>
        /// <returns>
        ///     IHistoryMemento. if allow Cmd undo,return IHistoryMemento implement object
        ///     else return null
        /// </returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var winform = new MinAmountCheckForm(workspace);
            if (winform.ShowDialog() == DialogResult.OK)
            {
                //修改最低金额
                foreach (var item in winform.GcgkItemToChange)
                {
                    // Each inner key is an entry name matched by exact Name. An existing entry is
                    // overwritten, while a missing one is added only for IsFromDzZb documents or
                    // BZLB "131710" and is otherwise skipped.
                    foreach (var i in item.Value)
                    {
                        GcgkItem tmp = item.Key.Gcms.Gcgk.FirstOrDefault(p => p.Name == i.Key);
                        if (tmp != null)
                        {
                            tmp.Value = i.Value;
                        }
                        else if (workspace.Document.IsFromDzZb || workspace.Document.GcInfo.BZLB == "131710")
                        {
                            item.Key.Gcms.Gcgk.SetValueAs(i.Key, i.Value);
                        }
                    }
                }
            }
            if (workspace.ActiveExpansionViewName == "list")
            {
                workspace.ActiveExpansionView.RefreshView(false);
            }
            return null;
        }
    }
}
