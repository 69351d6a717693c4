namespace RaldaZa.QD2013.BaseNavigation
{
    partial class NewBillRationNavigationFrm
    {
        private RaldaZa.QD2013.DataProcess.ListingGuideManager lazyListingGuideManager;
        private RaldaZa.QD2013.DataProcess.RationNavigationManager lazyRationNavigationManager;
        private System.Data.DataTable listingDataTable;
        private string currentCode;
        private RaldaZa.QD2013.IDocumentWorkspace workSpace;
        private string qdBh;
        private string specialtyName;
        private System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode> checkedBlockNodes;
        private string loadedSpecialtyName;
        private System.Data.DataTable rationDataTable;
        private RaldaZa.QD2013.DataProcess.RationNavigationManager specialtyRationManager;
        private bool keywordSearchEnabled;
        private bool codeTextChangeEnabled;
    }
}
