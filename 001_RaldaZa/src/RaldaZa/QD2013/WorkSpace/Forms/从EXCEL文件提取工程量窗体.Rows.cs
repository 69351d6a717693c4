using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体
    {
        public partial class XmItemModel
        {
            /// <summary>
            /// 表格一行的值，按列名写在一个清单项上：即 XmItem（匹配时按它的编码、名称比较）
            /// </summary>
            public XmItem ValueItems { get => XmItem; set => XmItem = value; }

            /// <summary>
            /// 工作内容列显示的组价
            /// </summary>
            public string PriceModel { get; set; }
        }

        /// <summary>
        /// 工程树换了焦点：由 .FocusMatch 的焦点处理（区域树同号节点、第一条已匹配的预览行）接着做
        /// </summary>
        private void YqTree_AfterFocusNode(object sender, NodeEventArgs e)
        {
            OnProjectTreeFocusedNodeChanged(sender, e);
        }

        // scrambled call of .FocusMatch: sets a tree's focused node (the one member its (tree, node) arguments fit)
        private static void SetFocusedNode(TreeList tree, TreeListNode node)
        {
            tree.FocusedNode = node;
        }
    }
}
