namespace RaldaZa.QD2013.QdViewShare.企业数据.Interface
{
    /// <summary>企业数据的浏览界面：在当前文档的工作空间里打开</summary>
    public interface IEnterpriseDataView
    {
        IDocumentWorkspace Workspace { get; set; }
    }

    /// <summary>企业数据的预览界面（以工作空间构造，按类名选取）</summary>
    public interface IEPDataView
    {
    }
}
