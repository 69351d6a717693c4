/*
 * Shows a shared fee-unifying dialog set up for the 其他费 fee type and turns the undo records it
 * gathers into a single history entry. The list handed to the form as MemoList is read back after
 * the dialog closes. A cancelled dialog or an empty list yields null, and the form is disposed on
 * every path.
 */
using System.Collections.Generic;
using 费用编辑.Actions;
using 费用编辑.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013;
using System.Windows.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("其他费.统一其他费")]
    public class 统一其他费 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 统一其他费(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            HistoryMemento memento = null;
            CheckView();
            RaldaZa.QD2013.QdViewShare.Common.UnifyFyFrm unifyForm = new RaldaZa.QD2013.QdViewShare.Common.UnifyFyFrm(workspace);
            try
            {
                List<IMemento> memoList = new List<IMemento>();
                unifyForm.FyType = "其他费";
                unifyForm.Text = "其他费";
                unifyForm.FyMs = "其他费";
                unifyForm.MemoList = memoList;
                // Cancelling returns null before any group is built, and the finally block still
                // disposes the form.
                if (unifyForm.ShowDialog() != DialogResult.OK) return null;

                // An OK with no collected records also returns null rather than an empty group.
                if (memoList.Count > 0)
                {
                    memento = new ElementHistoryMementoGroup("统一其他费", memoList);
                }
            }
            finally
            {
                unifyForm.Dispose();
            }
            
            return memento;
        }
    }
}
