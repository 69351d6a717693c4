namespace App.SettingsTree
{
    /// <summary>
    /// SettingsTree2 中一个键的值与优先级
    /// </summary>
    internal class ValueEntry
    {
        public int Priority;
        public object Value;
    }
}
