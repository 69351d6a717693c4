/*
 * Opens a modal UnifyFyFrm whose type, caption and description are all set to one string. It gives
 * the dialog an empty memento list to fill. Only an OK result with at least one memento yields one
 * undo group; otherwise null is returned. The form is disposed in finally even if the dialog
 * throws.
 */
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using System.Windows.Forms;
using System.Collections.Generic;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("措施.统一措施费")]
    public class 统一措施费 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 统一措施费(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento memento = null;
            CheckView();
            UnifyFyFrm frm = new UnifyFyFrm(workspace);
            try
            {
                List<IMemento> memoList = new List<IMemento>();
                frm.FyType = "统一措施费";
                frm.Text = "统一措施费";
                frm.FyMs = "统一措施费";
                // The dialog adds its mementos straight into this list, which is read after it
                // closes.
                frm.MemoList = memoList;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK && memoList.Count > 0)
                    memento = new ElementHistoryMementoGroup("计算安文措施费", memoList);
            }
            finally
            {
                if (frm != null) frm.Dispose();
            }
            return memento;
        }
    }
}
