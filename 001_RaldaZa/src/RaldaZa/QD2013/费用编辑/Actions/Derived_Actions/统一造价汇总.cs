/*
 * Opens the same unifying dialog as the 其他费 action, but for the 造价汇总 fee type. The records the
 * dialog adds to the supplied list become one grouped history entry. Cancel or an empty list
 * returns null, and the form is always disposed.
 */
using System.Collections.Generic;
using 费用编辑.Actions;
using 费用编辑.Forms;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013;
namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总.统一造价汇总")]
    public class 统一造价汇总 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 统一造价汇总(IBaseFeeFormExpansion baseFeeForm)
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
                unifyForm.FyType = "造价汇总";
                unifyForm.Text = "造价汇总";
                unifyForm.FyMs = "造价汇总";
                unifyForm.MemoList = memoList;
                // Leaving on anything but OK returns null, so no history entry is recorded.
                if (unifyForm.ShowDialog() != DialogResult.OK) return null;

                if (memoList.Count > 0)
                {
                    // One group lets a single undo revert every record the dialog produced.
                    memento = new ElementHistoryMementoGroup("统一造价汇总", memoList);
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
