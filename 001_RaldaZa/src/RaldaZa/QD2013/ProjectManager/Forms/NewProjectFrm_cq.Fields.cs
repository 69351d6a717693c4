namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectFrm_cq
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.BaseLibrary> listingLibraries;
        private string changedPassword;
        private bool isLoaded;
    }
}
