namespace RaldaZa.QD2013
{
    public partial class DocumentWorkspace
    {
        public DwData DwData => new DwData(CurrentDwgc);

        public WorkspaceSettings Settings { get; } = new WorkspaceSettings();
    }
}
