namespace RaldaZa.QD2013
{
    /// <summary>清单设置的配置项名</summary>
    public static class QdSetConfigRw
    {
        public const string IDS_QDGCLXSX_GCLXInput = "IDS_QDGCLXSX_GCLXInput";
    }
}
