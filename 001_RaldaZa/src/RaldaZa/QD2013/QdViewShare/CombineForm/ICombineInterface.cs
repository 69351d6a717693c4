namespace RaldaZa.QD2013.QdViewShare.CombineForm
{
    /// <summary>可嵌入组合窗体的子窗体（标记）</summary>
    public interface ICombineInterface : IWorkspaceAction
    {
    }
}
