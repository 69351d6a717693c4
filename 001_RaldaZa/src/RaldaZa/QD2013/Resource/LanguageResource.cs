namespace RaldaZa.QD2013.Resource
{
    // Message texts; their text is not in the tree, so each answers its own name.
    public static class LanguageResource
    {
        public static string NameFormate { get { return nameof(NameFormate); } }
    }
}
