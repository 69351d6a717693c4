namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectFrm_cq
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.BaseLibrary> f7wZluUEaZG;
        private string eEyZlda8F32;
        private bool OotZlPJlLnY;
    }
}
