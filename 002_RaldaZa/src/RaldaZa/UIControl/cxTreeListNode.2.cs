using DevExpress.XtraTreeList.Nodes;
using System.Runtime.CompilerServices;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// TreeListNode增强类
    /// </summary>
    public partial class cxTreeListNode: TreeListNode, IcxTreeListNode
    {
	}
}
