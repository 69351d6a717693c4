using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public interface IProjectCalctor
    {
        void DoCalcZg(GcCatalog gcCatalog, CalcInfoStack calcInfoStack);
        void DoCalcYpw(GcCatalog gcCatalog, CalcInfoStack calcInfoStack);
    }
}
