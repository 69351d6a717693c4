/*
 * Moves the selected catalog one place up, first in the model through the document runner and then
 * in the TreeView by reinserting the node one index earlier. First children and root nodes return
 * without change, while a missing selection or an empty or non-GcCatalog Tag throws.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Runtime;
using System.Windows.Forms;

namespace MoveUpActions
{
    /// <summary>
    /// 目录上移命令
    /// </summary>
    [Cmd("目录.上移")]
    class MoveUpCatalogAction : CatalogActionBase
    {
        public MoveUpCatalogAction(CatalogContext contex)
            : base(contex)
        {           
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            TreeView m_catalogTree = (TreeView)this.GcCatalogView.BXHWmahS7vY;
            GcCatalog elem = null;
            TreeNode node = m_catalogTree.SelectedNode;
            if (node == null)
                throw new Exception("当前选中的结点对应的目录与清单内容信息为空，无法上移");
            // This is checked before the Tag, so a first node with an empty Tag returns quietly
            // instead of throwing.
            if (node.Index == 0)//如果目录已经到达目录首
            {
                return null;
            }
            if (node.Tag == null)
                throw new Exception("当前选中的结点对应的目录与清单内容信息为空，无法上移");
            // Root nodes are left in place, and neither the model nor the tree is changed for
            // them.
            if (node.Parent == null)
            {
                return null;
            }

            elem = node.Tag as GcCatalog;
            if (elem != null)
            {
                doc.Runer.PerformElementMoveTo(elem as Element, Element.MoveMent.Up);//移动到上一项处
            }
            else 
                throw new Exception("当前选中的结点不是目录，无法上移");

            TreeNode parent = node.Parent;
            // Example: a node at index 3 is removed and reinserted at 2; the earlier Index == 0
            // check keeps index - 1 from going negative.
            int index = parent.Nodes.IndexOf(node);//在排序前父级节点的孩子节点数目
            this.GcCatalogView.DOCWbEtpPCn();
            // BeginUpdate and EndUpdate bracket the remove and insert, and the finally block
            // restores drawing and reselects the moved node even if the reorder throws.
            m_catalogTree.BeginUpdate();
            try
            {
                parent.Nodes.RemoveAt(index);//parent为要排序的父级节点对象
                parent.Nodes.Insert(index - 1, node);
            }
            finally 
            {
                m_catalogTree.EndUpdate();
                m_catalogTree.SelectedNode = node;

                this.GcCatalogView.zMwWbrJ9jYQ();
            }

            return null;
        }



    }
}
