/*
 * Opens a UnifyFyFrm dialog for the workspace, gives it an empty memento list, and returns
 * whatever lands in that list as one named history group once the user confirms.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.综合单价
{
    [Cmd("取费设置.统一综合单价")]
    public class 统一综合单价 : FeeConfigViewAction
    {
        public 统一综合单价(BaseFeeConfigForm feeConfigForm) : base(feeConfigForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento memento = null;
            using (UnifyFyFrm f = new UnifyFyFrm(workspace))
            {
                // The dialog holds this same list through MemoList, and it is read only after
                // ShowDialog returns.
                List<IMemento> mementolist = new List<IMemento>();
                f.FyType = "QDJF0081";
                f.Text = UnifyFyFrm.TEXT;
                f.FyMs = UnifyFyFrm.MS;
                f.MemoList = mementolist;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Cancel, or OK with an empty list, leaves memento null, so no history step is
                    // returned.
                    if (mementolist.Count > 0)
                        memento = new ElementHistoryMementoGroup(f.Text + "操作", mementolist);
                }
            }
            return memento;
        }
    }
}
