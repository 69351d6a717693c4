using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013
{
    /// <summary>Node helpers of the tree screens.</summary>
    public static class TreeListToolV3
    {
        public static void ClearNodeTags(TreeList treeList)
        {
            treeList.ClearNodeTags2();
        }

        /// <summary>The first node whose tag is a T that matches, or null.</summary>
        public static TreeListNode GetNodesByData<T>(this TreeList treeList, Func<T, bool> match) where T : class
        {
            return treeList.GetNodeList().FirstOrDefault(n => n.Tag is T data && match(data));
        }

        /// <summary>Runs the action on every node whose tag is a T, parents first.</summary>
        public static void ForEachNode<T>(this TreeList treeList, Action<TreeListNode> action) where T : class
        {
            foreach (TreeListNode node in treeList.GetNodeList())
                if (node.Tag is T)
                    action(node);
        }

        /// <summary>The nodes in the given check state that pass the filter.</summary>
        public static List<TreeListNode> GetNodesByState(TreeList treeList, CheckState state, Func<TreeListNode, bool> filter)
        {
            return treeList.GetNodeList().Where(n => n.CheckState == state && filter(n)).ToList();
        }

        /// <summary>Deletes the nodes, children with their parents, in one update when lockUpdate is set.</summary>
        public static void FastSaftDeleteNodes(TreeList treeList, IEnumerable<TreeListNode> nodes, bool lockUpdate)
        {
            if (lockUpdate)
                treeList.BeginUpdate();
            try
            {
                foreach (TreeListNode node in nodes.ToList())
                    if (node.TreeList == treeList)
                        treeList.DeleteNode(node);
            }
            finally
            {
                if (lockUpdate)
                    treeList.EndUpdate();
            }
        }

        public static bool IsNotNull(this object obj) => obj != null;

        /// <summary>The data record of the node (its row or its tag) as a T.</summary>
        public static T GetDataRecord<T>(this TreeListNode node) where T : class
            => node?.TreeList?.GetDataRecordByNode(node) as T ?? node?.Tag as T;

        public static object GetRecordData(this TreeListNode node)
            => node?.TreeList != null ? node.TreeList.GetDataRecordByNode(node) : node?.Tag;

        /// <summary>Sets a cell of the focused node: the column of fieldName, else of the second name.</summary>
        public static void SetFocusedNodeCellValue(this TreeList treeList, string fieldName, string columnName, object value)
            => treeList.SetFocusedNodeCellValueEx(fieldName, columnName, value, -1);

        /// <summary>As SetFocusedNodeCellValue, on the node of nodeId (-1: the focused node); "NULL" clears the cell.</summary>
        public static void SetFocusedNodeCellValueEx(this TreeList treeList, string fieldName, string columnName, object value, int nodeId)
        {
            TreeListNode node = nodeId < 0 ? treeList.FocusedNode : treeList.FindNodeByID(nodeId);
            if (node == null)
                return;
            object column = treeList.Columns[fieldName] ?? treeList.Columns[columnName];
            node.SetValue(column ?? fieldName, "NULL".Equals(value) ? null : value);
        }

        public static TreeListBand AddBand(this TreeListBandCollection bands, TreeListBand parentBand, string caption, string category, bool frozen, bool visible, int width)
            => bands.TreeList.AddBand(parentBand, caption, category, frozen, visible, width);

        public static TreeListColumn AddColumn(this TreeListColumnCollection columns, TreeListBand parentBand, string caption, string category, string fieldName, bool frozen, string horzAlignment, int precision, bool visible, int width)
            => columns.TreeList.AddColumn(parentBand, caption, category, fieldName, frozen, horzAlignment, precision, visible, width);
    }
}
