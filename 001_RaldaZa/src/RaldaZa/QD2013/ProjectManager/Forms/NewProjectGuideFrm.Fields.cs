namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectGuideFrm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.BaseLibrary> listingLibraries;
        private string projectPassword;
        private bool isInitialized;
    }
}
