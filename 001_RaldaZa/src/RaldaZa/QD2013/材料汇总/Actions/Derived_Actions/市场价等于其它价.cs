using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    /// <summary>
    /// 市场价等于某个其它价的共用流程：选中的每类材料取 GetNewJjValue 的价作为市场价（DJ），
    /// 同步到对应的含量，按计税方式改税前/税后单价；GetIsReCalcShDjByZZSL 为真时再按增值税率重算税后价
    /// </summary>
    public abstract class 市场价等于其它价 : ClhzViewAction
    {
        protected 市场价等于其它价(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm)
        {
        }

        protected abstract double GetNewJjValue(ClHzItem clHzItem);

        protected abstract bool GetIsReCalcShDjByZZSL();

        protected abstract string GetExeName();

        protected abstract string GetMsg();

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (SelectedList.Count == 0 || !GetMsg().CxMsgYes())
                return null;
            using (var mementos = new GenAndSetMementoMonitor())
            {
                bool reCalc = GetIsReCalcShDjByZZSL();
                foreach (ClHzItem clHzItem in SelectedList)
                {
                    double newdj = GetNewJjValue(clHzItem);
                    if (!newdj.IsNotEqZero() || clHzItem.DJ.IsEq(newdj))
                        continue;
                    mementos.Add(clHzItem.GenerateMemento(MementoKind.ChangedPropValue));
                    GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;
                    UpdateHlValue(clHzItem, p =>
                    {
                        if (p.DJ.IsEq(newdj))
                            return false;
                        p.DJ = newdj;
                        if (mode == GcPayTaxMode.yb)
                            p.SQDJ = newdj;
                        else if (mode == GcPayTaxMode.jy)
                            p.SHDJ = newdj;
                        if (reCalc)
                            p.ReCalcShDjByZZSL();
                        p.SetCalcState(false);
                        return true;
                    });
                    clHzItem.DJ = newdj;
                    if (mode == GcPayTaxMode.yb)
                        clHzItem.SQDJ = newdj;
                    else if (mode == GcPayTaxMode.jy)
                        clHzItem.SHDJ = newdj;
                    if (reCalc)
                        clHzItem.ReCalcShDjByZZSL();
                }
                if (mementos.Count == 0)
                    return null;
                OperatingTreeList.Refresh();
                View.RefreshJgInfo();
                return new ElementHistoryMementoGroup(GetExeName(), mementos);
            }
        }
    }
}
