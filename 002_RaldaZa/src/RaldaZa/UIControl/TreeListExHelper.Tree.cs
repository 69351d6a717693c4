using DevExpress.XtraTreeList;

namespace RaldaZa.UIControl
{
    public partial class TreeListExHelper
    {
        public TreeListExHelper(TreeList tree) : this()
        {
            _MyTree = tree;
        }

        public TreeList TreeList => _MyTree;
    }
}
