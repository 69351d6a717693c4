namespace RaldaZa.QD2013.ProjectManager.Forms
{
    partial class NewProjectGuideFrm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.BaseLibrary> KFqZ1nf6Yin;
        private string Du6Z1wCTDcx;
        private bool QvOZ1XjTFc4;
    }
}
