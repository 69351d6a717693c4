namespace RaldaZa.QD2013.WorkSpace
{
    // Message texts of the workspace commands; their text is not in the tree, so each answers its own name.
    public static class AppMessages
    {
        public static string 指定造价 { get { return nameof(指定造价); } }
        public static string 造价系数 { get { return nameof(造价系数); } }
        public static string 预算造价_评标用_文件名 { get { return nameof(预算造价_评标用_文件名); } }
    }
}
