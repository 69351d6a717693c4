namespace RaldaZa.QD2013
{
    /// <summary>清单计价的配置项名</summary>
    public static class JqdNodeKeys
    {
        public const string MustFeatureKeepMustFeature = "MustFeatureKeepMustFeature";
    }
}
