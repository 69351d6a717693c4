namespace RaldaZa.QD2013.Resource
{
    // Message texts; their text is not in the tree, so each is empty.
    public static class LanguageResource
    {
        public static string NameFormate { get { return string.Empty; } }
    }
}
