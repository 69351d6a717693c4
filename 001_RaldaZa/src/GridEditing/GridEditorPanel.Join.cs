namespace GridEditing
{
    partial class GridEditorPanel
    {
        internal static void PrepareControl(object a)
        {
            // 构造函数开头对基类构造的调用，无事可做
        }
    }
}
