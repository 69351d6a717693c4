using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    /// <summary>选中材料的市场价改为另一价格（由派生类取值），同步到工料机；一次可撤销</summary>
    public abstract class 市场价等于其它价 : ClhzViewAction
    {
        protected 市场价等于其它价(MaterialSummaryForm materialSummaryForm) : base(materialSummaryForm)
        {
        }

        protected abstract double GetNewJjValue(ClHzItem clHzItem);

        /// <summary>一般计税时，改除税价后是否按税率重算含税价</summary>
        protected abstract bool GetIsReCalcShDjByZZSL();

        protected abstract string GetExeName();

        protected abstract string GetMsg();

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (SelectedList.Count == 0 || !GetMsg().CxMsgYes())
                return null;
            using (var mementos = new GenAndSetMementoMonitor())
            {
                foreach (ClHzItem item in SelectedList)
                {
                    double newdj = GetNewJjValue(item);
                    if (!newdj.IsNotEqZero() || item.DJ.IsEq(newdj))
                        continue;
                    mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                    UpdateHlValue(item, p =>
                    {
                        if (p.DJ.IsEq(newdj))
                            return false;
                        SetDj(p, newdj);
                        return true;
                    });
                    item.UpDateItems(p => SetDj(p, newdj));
                    SetDj(item, newdj);
                }
                if (mementos.Count == 0)
                    return null;
                OperatingTreeList.Refresh();
                View.RefreshJgInfo();
                return new ElementHistoryMementoGroup(GetExeName(), mementos);
            }
        }

        private void SetDj(ClItem c, double dj)
        {
            c.DJ = dj;
            if (JjCommon.CurrentPayTaxMode == GcPayTaxMode.yb)
            {
                c.SQDJ = dj;
                if (GetIsReCalcShDjByZZSL())
                    c.ReCalcShDjByZZSL();
            }
            else if (JjCommon.CurrentPayTaxMode == GcPayTaxMode.jy)
                c.SHDJ = dj;
            c.SetCalcState(false);
        }
    }
}
