using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region IProjectCalctor 成员

        // 暂估价、预批文表按电网计算器的规则计算
        void IProjectCalctor.DoCalcZg(GcCatalog gcCatalog, CalcInfoStack calcInfoStack)
        {
            using (var dw = new ProjectCalctorOfDw(m_prjRule, m_hlTotalRule))
                ((IProjectCalctor)dw).DoCalcZg(gcCatalog, calcInfoStack);
        }

        void IProjectCalctor.DoCalcYpw(GcCatalog gcCatalog, CalcInfoStack calcInfoStack)
        {
            using (var dw = new ProjectCalctorOfDw(m_prjRule, m_hlTotalRule))
                ((IProjectCalctor)dw).DoCalcYpw(gcCatalog, calcInfoStack);
        }

        #endregion
    }
}
