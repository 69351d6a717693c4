namespace RaldaZa.QD2013
{
    public partial interface IDocumentWorkspace
    {
        DwData DwData { get; }
        WorkspaceSettings Settings { get; }
    }
}
