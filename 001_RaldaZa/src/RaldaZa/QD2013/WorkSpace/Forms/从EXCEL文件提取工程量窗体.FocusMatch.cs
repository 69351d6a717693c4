using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        private void OnProjectTreeFocusedNodeChanged(object a, DevExpress.XtraTreeList.NodeEventArgs b)
        {
            // The lookup uses the event node's Id, so the two trees are assumed to share node ids.
            var excelNode = 清单树_区域.FindNodeByID(b.Node.Id);
            if (excelNode == null)
            {
                return;
            }
            SetFocusedNode(清单树_区域, excelNode);
            // Only the top-level nodes of PreviewYqTree are searched, and each Tag must be an
            // XmItemModel or the cast throws.
            var focusedNode = PreviewYqTree.Nodes.FirstOrDefault(e => ((XmItemModel)e.Tag).IsMatch);
            if (focusedNode != null)
            {
                SetFocusedNode(PreviewYqTree, focusedNode);
            }
        }
    }
}
