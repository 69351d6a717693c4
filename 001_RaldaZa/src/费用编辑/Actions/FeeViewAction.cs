using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 费用编辑.Actions
{
    /// <summary>
    /// 费用表视图上的动作；编号与变量名的分配沿用暂列金额明细表的 FeeViewAction
    /// </summary>
    public abstract class FeeViewAction<T> : DocumentWorkspaceAction where T : class, 费用编辑.Forms.IBaseFeeFormExpansion
    {
        private readonly T fyView;

        protected FeeViewAction(T fyView)
        {
            this.fyView = fyView;
        }

        public T FyView
        {
            get { return fyView; }
        }

        public void CheckView()
        {
            if (fyView == null)
                throw new Exception("没有可编辑的视图");
        }

        public void SetFyItemProp(FyItem fyItem, FyList fyList, string FyTableType, bool updateBl = true, string prevBh = "", string fyItemBl = "")
        {
            new Numbering().SetFyItemProp(fyItem, fyList, FyTableType, updateBl, prevBh, fyItemBl);
        }

        /// <summary>在其他费项下增加子项</summary>
        public FyItem QTFFyItemAdd(IDocumentWorkspace workspace, FyItem parent)
        {
            FyItem item = parent.FyItems.Add();
            SetFyItemProp(item, fyView.FyTable.FyItems, fyView.GetFyTableType(), true);
            return item;
        }

        /// <summary>当前项目改为独立取费，用视图的费用表</summary>
        public void Setdlqf(IDocumentWorkspace workspace)
        {
            XmItem xm = fyView.GetActiveXmItem();
            if (xm != null)
                workspace.Runer.PerformElementChange(xm, x => x.SetDlqf(true, fyView.FyTable) != null, false);
        }

        private sealed class Numbering : 暂列金额明细表.Actions.FeeViewAction<暂列金额明细表.IBaseFeeFormExpansion>
        {
            public Numbering() : base(null)
            {
            }

            public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
            {
                return null;
            }
        }
    }
}
