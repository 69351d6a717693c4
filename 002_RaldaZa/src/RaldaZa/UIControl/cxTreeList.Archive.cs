using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        /// <summary>BackUp 时焦点行的数据</summary>
        public object BackUpData { get; private set; }

        /// <summary>记下焦点行的数据</summary>
        public void BackUp()
        {
            TreeListNode node = FocusedNode;
            BackUpData = node?.Tag;
        }

        /// <summary>回到未填数据的状态：清空各行</summary>
        public void Restore()
        {
            Nodes.Clear();
        }
    }
}
