namespace 专业工程暂估价
{
    // The members 专业工程暂估价窗体.8.cs uses and no file declares (see the README).
    partial class 专业工程暂估价窗体
    {
        /// <summary>工程只读时表格不可编辑</summary>
        private bool IsReadOnlyProject()
        {
            return Document != null && Document.IsReadOnly;
        }

        // The page's display modes of another edition (simple mode, a CIM project, the national
        // bill list): this program's documents carry none of them.
        private bool IsSimpleMode()
        {
            return false;
        }

        private bool IsCimProject()
        {
            return false;
        }

        private bool IsGbqdMode()
        {
            return false;
        }

        // Reached only in simple mode, which no document of this program has.
        private void ApplyXmFflSet(bool apply)
        {
        }
    }
}
