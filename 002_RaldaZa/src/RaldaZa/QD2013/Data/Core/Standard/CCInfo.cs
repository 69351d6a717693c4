namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// Result table and column names of the custom ration content queries (see CustomRationContent.GetList/GetZcList).
    /// </summary>
    public static class CCInfo
    {
        public static readonly RationContentTable RationContent = new RationContentTable();
        public static readonly RationContentZcTable RationContentZc = new RationContentZcTable();

        public class ResultTable
        {
            public static implicit operator string(ResultTable t) => "_table";
        }

        public class RationContentTable : ResultTable
        {
            public string DeId => "RatId";
        }

        public class RationContentZcTable : ResultTable
        {
            public string ParentDeId => "ParentId";
        }
    }
}
