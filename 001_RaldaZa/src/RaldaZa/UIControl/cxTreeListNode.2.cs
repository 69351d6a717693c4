using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using ExtensionMethods;

namespace RaldaZa.UIControl
{
	public partial class cxTreeListNode : TreeListNode, IcxTreeListNode
	{
	}
}
