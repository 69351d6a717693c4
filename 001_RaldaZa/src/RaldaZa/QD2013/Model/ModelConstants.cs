namespace RaldaZa.QD2013.Model
{
    /// <summary>模型常量</summary>
    public static class ModelConstants
    {
        public const string XMITEM_VALUE_XMMC = "XMITEM_VALUE_XMMC";
        public const string XMITEM_VALUE_TZMC = "XMITEM_VALUE_TZMC";
    }
}
