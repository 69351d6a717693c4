/*
 * A command that switches the cost summary view between two states, chosen by the string in
 * btn执行发包价.Tag. Each run shows or hides the coefficient editor, its label, the scope button and
 * two column bands. It also flips the Tag, so the next run takes the other branch. It then
 * collects Fxgc catalogs and sets AllowDownToAdjust on each; when switching on, it also writes the
 * parsed coefficient into each one's Dwgc.FBXS. PerformAction sets costSummaryFrm and m_workspace
 * before the helpers read them, and the mementos recorded before every change form one undo entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using 费用编辑.Actions;
using 费用编辑.Forms;
using RaldaZa.QD2013.CostSummary.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("执行发包价")]
    public class 实施发包价 : FeeViewAction<IBaseFeeFormExpansion>
    {
        CostSummaryFrm costSummaryFrm;
        IDocumentWorkspace m_workspace;
        public 实施发包价(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }
        /// <summary>
        /// Pass true for the state after R.执行发包价 runs; the Tag set here decides the branch
        /// PerformAction takes next time.
        /// </summary>
        void UpdatePriceView(bool a)
        {
            if (a)
            {
                costSummaryFrm.btn执行发包价.Image = costSummaryFrm.checkStateImages.Images[1];
                costSummaryFrm.btn执行发包价.Tag = R.恢复预算价;
                costSummaryFrm.edt发包价系数.Visible = true;
                costSummaryFrm.lbl百分比.Visible = true;
                costSummaryFrm.btn仅应用本单位工程.Visible = true;
                costSummaryFrm.tlCostSummary.ChangeBandsVisibleByName(R.预算价, true);
                costSummaryFrm.tlCostSummary.ChangeBandsVisibleByName("发包价", true);
            }
            else
            {
                costSummaryFrm.btn执行发包价.Image = costSummaryFrm.checkStateImages.Images[0];
                costSummaryFrm.btn执行发包价.Tag = R.执行发包价;
                costSummaryFrm.edt发包价系数.Visible = false;
                costSummaryFrm.lbl百分比.Visible = false;
                costSummaryFrm.btn仅应用本单位工程.Visible = false;
                costSummaryFrm.tlCostSummary.ChangeBandsVisibleByName(R.预算价, false);
                costSummaryFrm.tlCostSummary.ChangeBandsVisibleByName("发包价", false);
            }
        }
        void ApplyContractPrice(bool a, List<IMemento> memoList)
        {
            FxgcCollector collector = new FxgcCollector();
            collector.fxlb = new List<Fxgc>();
            double price = 0.0;
            // If parsing fails, price stays 0.0, so text like "abc" writes FBXS = 0 on every
            // collected Dwgc.
            double.TryParse(costSummaryFrm.edt发包价系数.Text, out price);
            // Collection is restricted to the active catalog's Dwgc only when the scope button's
            // Tag equals R.恢复预算价; otherwise every Fxgc in the document is taken.
            collector.bLimitInDwgc = costSummaryFrm.btn仅应用本单位工程.Tag.ToString() == R.恢复预算价;
            collector.vCurDwgc = m_workspace.ActiveCatalog.ReversalParent<Dwgc>(false);
            m_workspace.Document.ForEachCatalogs<Fxgc>(collector.Collect, true, true);
            // With nothing collected, no memento is added, so PerformAction skips recalculation
            // and returns null.
            if (collector.fxlb.Count == 0)
                return;
            foreach (Fxgc fxc in collector.fxlb)
            {
                // The memento is taken before any property changes, so undo can restore the old
                // values.
                IMemento iFx = fxc.GenerateMemento(MementoKind.ChangedPropValue);
                memoList.Add(iFx);
                fxc.AllowDownToAdjust = a;
                if (a)
                {
                    Dwgc vCurDwgc = fxc.ReversalParent<Dwgc>(false);
                    // A Dwgc shared by several Fxgc gets one memento per Fxgc, recorded before
                    // each write of FBXS.
                    IMemento iDwgc = vCurDwgc.GenerateMemento(MementoKind.ChangedPropValue);
                    memoList.Add(iDwgc);
                    vCurDwgc.FBXS = price;
                }
                fxc.SetCalced(false, true);
            }
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            m_workspace = workspace;
            costSummaryFrm = FyView as CostSummaryFrm;
            // Only a CostSummaryFrm view is handled; any other view makes the command do nothing.
            if (costSummaryFrm == null) { return null; }
            List<IMemento> memoList = new List<IMemento>();
            #region 取费
            string mStrAction = costSummaryFrm.btn执行发包价.Tag as string;
            if (string.IsNullOrEmpty(mStrAction))
                return null;
            if (mStrAction == R.执行发包价)
            {
                UpdatePriceView(true);
                ApplyContractPrice(true, memoList);
            }
            else if (mStrAction == R.恢复预算价)
            {
                UpdatePriceView(false);
                ApplyContractPrice(false, memoList);
            }
            #endregion
            // Recalculation and refresh run only when something changed; the grouped mementos
            // become one undoable step.
            if (memoList.Count > 0)
            {
                workspace.Calcer.CalcActiveCatalog(false);
                this.costSummaryFrm.tlCostSummary.Refresh();
                return new ElementHistoryMementoGroup(R.计取发包价, memoList);
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// Collect is handed to ForEachCatalogs as a callback, so bLimitInDwgc, vCurDwgc and fxlb
        /// must be set before the walk starts.
        /// </summary>
        private sealed class FxgcCollector
        {
            public bool bLimitInDwgc;
            public Dwgc vCurDwgc;
            public List<Fxgc> fxlb;
            public FxgcCollector() { }
            internal void Collect(Fxgc fxgc)
            {
                if (bLimitInDwgc)
                {
                    // This compares references, so an Fxgc is kept only if its Dwgc is the same
                    // object as the active one.
                    if (fxgc.ReversalParent<Dwgc>(false) == vCurDwgc)
                        fxlb.Add(fxgc);
                }
                else
                    fxlb.Add(fxgc);
            }
        }
    }
}
