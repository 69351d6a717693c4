using System;
using DevExpress.XtraTreeList;

namespace RaldaZa.UIControl
{
    /// <summary>using 块内暂停树的重画，结束时恢复</summary>
    public sealed class TreeListUpdateLock : IDisposable
    {
        private TreeList tree;

        public TreeListUpdateLock(TreeList tree)
        {
            this.tree = tree;
            tree?.BeginUpdate();
        }

        public void Dispose()
        {
            tree?.EndUpdate();
            tree = null;
        }
    }
}
