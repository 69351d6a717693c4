namespace RaldaZa.QD2013.WorkSpace.Core
{
    // Config key and values for the catalog level the catalog picker selects first.
    public static class WsConstant
    {
        public const string GC_CATALOG_TYPE = "GcCatalogType";
        public const string CATALOG_ALL = "ALL";
        public const string CATALOG_YG = "YG";
        public const string CATALOG_DW = "DW";
    }

    public static class Constant
    {
        // Sample text measured for the line height of owner-drawn tree nodes.
        public const string CONSTSTRING_TEMPLATE = "Ag";
    }
}
