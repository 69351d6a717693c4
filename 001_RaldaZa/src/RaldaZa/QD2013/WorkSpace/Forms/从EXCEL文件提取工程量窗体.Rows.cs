using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
            /// 表格一行的值，按列名写在一个清单项上
            /// </summary>
            public XmItem ValueItems { get; set; }

            /// <summary>
            /// 工作内容列显示的组价
            /// </summary>
            public string PriceModel { get; set; }
        }

        /// <summary>
        /// 工程树换了焦点：区域树同样建树，节点号一一对应，焦点跟过去；预览中第一条已匹配的行也取得焦点
        /// </summary>
        private void YqTree_AfterFocusNode(object sender, NodeEventArgs e)
        {
            TreeListNode areaNode = 清单树_区域.FindNodeByID(e.Node.Id);
            if (areaNode == null)
                return;
            清单树_区域.FocusedNode = areaNode;
            TreeListNode matched = ((IEnumerable<TreeListNode>)PreviewYqTree.Nodes).FirstOrDefault(n => ((XmItemModel)n.Tag).IsMatch);
            if (matched != null)
                PreviewYqTree.FocusedNode = matched;
        }
    }
}
