using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class BzzjFrm
    {
        /// <summary>
        /// 为目录建节点，其下各级目录（单项工程、单位工程）依次建在它下面；返回目录自身的节点
        /// </summary>
        private static object CreateCatalogFromIterator(TreeList tree, TreeListNode parent, BzzjItem item)
        {
            TreeListNode node = TreeListExtension.AppendObject(tree, parent, item);
            foreach (GcCatalog c in item.GcCatalog.Children)
                CreateCatalogFromIterator(tree, node, new BzzjItem(c));
            return node;
        }

        /// <summary>
        /// 是否组价（带定额）
        /// </summary>
        private static void SetItemZj(BzzjItem item, bool state)
        {
            item.IsZj = state;
        }

        /// <summary>
        /// 是否选入标准组价（本列显示的是 Xz）
        /// </summary>
        private static void SetItemCarryDe(BzzjItem item, bool state)
        {
            item.IsCarryDe = state;
        }

        // 勾选即提交给树，由 OnSetNodeValue 写入该项
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            tlMain.PostEditor();
        }

        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            tlMain.PostEditor();
        }
    }

    public partial class BzzjItem
    {
        // 界面上“IsCarryDe”列显示与写入的就是 Xz
        public bool IsCarryDe { get => Xz; set => Xz = value; }

        public bool IsCsZj { get; set; }

        public bool IsSgZj { get; set; }

        public bool IsSbZj { get; set; }

        public bool IsGjZj { get; set; }

        public bool IsCgZj { get; set; }
    }

    /// <summary>
    /// 标准组价窗体的树列字段名
    /// </summary>
    public static class ENode
    {
        public const string IsCarryDe = "IsCarryDe";
        public const string isZj = "isZj";
    }
}
