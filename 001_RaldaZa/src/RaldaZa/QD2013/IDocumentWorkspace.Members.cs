using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public partial interface IDocumentWorkspace
    {
        BaseExpansionView View { get; }
        string FileName { get; }
        string GetGSJD(GcCatalog catalog);
        string GetQdGcLb(IAppWorkspace app);
        void CalcAllRationDataFees(bool refresh);
        void InitPeriosdColumns();
    }
}
