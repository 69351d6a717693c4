using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The scrambled names of the ZGJClTableForm pieces, named by what their call sites and the plain
    // members beside them show, and the plainly named members that no file declares.
    partial class ZGJClTableForm
    {
        // The summary rows linked to the current material: the test of IsLinkedItemForDetail (picked).
        bool IsGlItemOfCurrentNode(ClHzItem item) => IsLinkedItemForDetail(item);
        // Each summary row goes back to the associated list after the link is cleared (picked: AppendToList).
        void RefreshGlItemState(ClHzItem item) => AppendToList(item);
        // The associated list's check column: the handler of ZGJClTableForm.HzList.cs (picked, the only one for its rows).
        void gllist_SetNodeValue(object sender, SetNodeValueEventArgs e) => GlDetaillist_SetNodeValue(sender, e);

        private bool allowIgnoraNamesakeMerger;

        bool 主要材料价格表.IZyclPriceView.AllowIgnoraNamesakeMerger
        {
            get { return allowIgnoraNamesakeMerger; }
            set { allowIgnoraNamesakeMerger = value; }
        }

        /// <summary>取消关联：同 GlDetaillist_SetNodeValue 去掉勾选时所做</summary>
        private void ClearGlItemMark(ClHzItem item)
        {
            item.IsGl = false;
            item.glbh = null;
            item.IsGlPrice = false;
            item.ZjxChae = item.OriginZjxChae;
        }

        /// <summary>关联列表的取值、写值</summary>
        private void InitView()
        {
            UnBindAndRebind();
        }

        /// <summary>编码列的关联标记、改过价格的底色</summary>
        private void InitFormatPainter()
        {
            treeListCbrClHz.CustomDrawNodeCell -= TreeListCbrClHz_CustomDrawNodeCell;
            treeListCbrClHz.CustomDrawNodeCell += TreeListCbrClHz_CustomDrawNodeCell;
            treeListCbrClHz.NodeCellStyle -= treeListCbrClHz_GetCustomNodeCellStyle;
            treeListCbrClHz.NodeCellStyle += treeListCbrClHz_GetCustomNodeCellStyle;
        }
    }
}
