namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    internal static class WorkspaceActionsNames
    {
        public const string 插入工料机行 = "插入工料机行";
    }
}
