namespace RaldaZa.QD2013.BaseNavigation
{
    partial class NewBillRationNavigationFrm
    {
        private RaldaZa.QD2013.DataProcess.ListingGuideManager Pt2TbbZ50cI;
        private RaldaZa.QD2013.DataProcess.RationNavigationManager BMpTbKsJMTR;
        private System.Data.DataTable eYrTbGE18Pf;
        private string VtCTbJ2ZOmG;
        private RaldaZa.QD2013.IDocumentWorkspace D5nTbkP3eHm;
        private string TNaTbfaEJQK;
        private string WdhTbvNFpPm;
        private System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode> oPNTbtSPgKs;
        private string BKLTbodxHTg;
        private System.Data.DataTable C4xTbFiSfFt;
        private RaldaZa.QD2013.DataProcess.RationNavigationManager KQlTbDNCoXc;
        private bool QPBTb18pG49;
        private bool GmXTbjC2x38;
    }
}
