using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>视图的共用做法（written from its callers, the summary pages）</summary>
    public static class LogicHelper
    {
        /// <summary>如基视图的 Init：记下工作空间，绑定视图的命令</summary>
        public static void InitView(BaseExpansionView view, IDocumentWorkspace workspace)
        {
            view.Workspace = workspace;
            view.BandActions();
        }

        /// <summary>打开列设置，layoutKey 为缺省的布局文件名</summary>
        public static void ShowGridLayoutDesigner(cxTreeList treeList, string layoutKey, bool flatLayout)
        {
            treeList.ShowLayoutDesigner(layoutKey);
        }

        /// <summary>按保存的布局重排列</summary>
        public static void ApplyGridLayout(cxTreeList treeList, bool flatLayout)
        {
            treeList.LoadLayout();
        }
    }
}
