using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.RepairTool
{
    /// <summary>打开文件失败（内存不足）时：告诉用户先保存、重启后再打开</summary>
    public static class RepairManager
    {
        public static void TryToRepareWorkSpace(IAppWorkspace workspace, string message)
        {
            AppUtils.ShowMsg(message);
        }
    }
}
