namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    /// <summary>企业数据的类别（EPPublicDataModel.ProjectType、FileTreeModel.LB 的取值）</summary>
    public static class EPDataType
    {
        public const string Budget = "Budget";
        public const string Tender = "Tender";
    }
}
