namespace RaldaZa.QD2013
{
    public partial class DocumentWorkspace
    {
        /// <summary>主窗体最大化等窗口消息后重排停靠</summary>
        public void WindowMsg()
        {
            ForceResetDock();
        }

        /// <summary>切换验工期后重显当前期的列</summary>
        public void RefreshPeriosdColumns()
        {
            ShowCurrentYgColunm();
            RefreshView();
        }
    }
}
