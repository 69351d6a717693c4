namespace RaldaZa.Localization.LanguageResource
{
    // Hidden-string accessor (language resources by key): returns a stable key made from its own name, never the text; no decoder.
    public sealed class Platform
    {
        public static Platform Instance { get; } = new Platform();

        public StringTable Str { get; } = new StringTable();

        public sealed class StringTable
        {
            public string this[string key] => key;
        }
    }
}
