namespace App.SettingsTree
{
    /// <summary>
    /// SettingsTree2 的键树结点：一个字符，子结点链与兄弟结点链
    /// </summary>
    internal class TreeNode
    {
        public char Key;
        public bool IsEscaped;
        public string FullKey;
        public object Value;
        public object FirstChild;
        public object NextSibling;
    }
}
