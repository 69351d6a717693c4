namespace RaldaZa.QD2013.Resources
{
    // Hidden-string accessor (module messages): each returns a stable key made from its own name, never the text; no decoder.
    public static class ModuleRes
    {
        public static string UniqueCode1021 => nameof(UniqueCode1021);

        public static string UniqueCode1041 => nameof(UniqueCode1041);
    }
}
