namespace 工作特征和工作内容
{
    partial class WorkFeaturesAndWorkContentsFrm
    {
        private RaldaZa.QD2013.Model.IMemento RqDal041Id3;
        private System.Collections.Generic.List<工作特征和工作内容.WorkFeature> oKaaluBEIOI;
    }
}
