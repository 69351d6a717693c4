/*
 * Tree node for cxTreeList, built on the DevExpress TreeListNode and implementing IcxTreeListNode;
 * the members here only call RuntimeBootstrap.APlYt1ZzXbpgg or return fixed true and false.
 */
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// cxTreeList的节点类
    /// </summary>
    public partial class cxTreeListNode : TreeListNode, IcxTreeListNode
    {	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WarmUpStub() { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue() { return true; }	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse() { return false; }	}
}
