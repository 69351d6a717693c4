using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm
    {
        /// <summary>匹配树的一行：上级目录的项目（BaseXmItem）与本目录的项目（MapXmItem），未匹配的一边为 null</summary>
        private class item
        {
            public item(XmItem baseXmItem, XmItem mapXmItem)
            {
                BaseXmItem = baseXmItem;
                MapXmItem = mapXmItem;
            }

            public XmItem BaseXmItem { get; }

            public XmItem MapXmItem { get; }

            public List<item> ChildItem { get; } = new List<item>();
        }

        /// <summary>匹配时找已配到目标项目的行</summary>
        private sealed class cix
        {
            public XmItem focusedPlusAsDate;

            public bool ocw(TreeListNode node)
            {
                item row = TreeListExtension.DataAs<item>(node);
                return row != null && row.BaseXmItem == focusedPlusAsDate;
            }
        }

        /// <summary>取消费用项的匹配</summary>
        private sealed class ciq
        {
            public static readonly ciq obb = new ciq();

            public static Action<FyItem> obe;

            public void obh(FyItem fyItem)
            {
                if (fyItem.RelationalFyItem == null)
                    return;
                fyItem.RelationalFyItem.IsMatched = false;
                fyItem.RelationalFyItem = null;
                fyItem.RelationalId = 0L;
            }
        }

        /// <summary>本目录某类项目与上级目录同类项目成行（PutInList），填入树</summary>
        private void BindXmList(GcCatalog catalog, TreeList tree, XmListType type)
        {
            List<XmItem> lstMap = catalog.GetXmItems(type).Cast<XmItem>().ToList();
            List<XmItem> lstBase = catalog.Parent == null ? new List<XmItem>() : catalog.Parent.GetXmItems(type).Cast<XmItem>().ToList();
            foreach (item row in PutInList(lstBase, lstMap))
            {
                TreeListNode node = tree.AppendObject(null, row);
                foreach (item child in row.ChildItem)
                    tree.AppendObject(node, child);
            }
        }

        private TreeListNode GetNodeOnSs(TreeList tree, TreeListNode parentNode, XmItem xmItem)
        {
            return tree.AppendObject(parentNode, xmItem);
        }

        /// <summary>本目录的项目中，关联到上级目录项目的</summary>
        private static IEnumerable<XmItem> IntersectXmItems(List<XmItem> ssList, List<XmItem> sdList)
        {
            return sdList.Where(x => x.RelationalItem != null && ssList.Contains(x.RelationalItem));
        }

        /// <summary>目录树中先选的节点：第一个该类目录，没有时第一个节点</summary>
        private static TreeNode FindSelectNode(TreeNodeCollection nodes, string catalogType)
        {
            TreeNode found = Find(nodes, n => n.Tag != null && n.Tag.GetType().Name == catalogType);
            return found ?? (nodes.Count > 0 ? nodes[0] : null);
        }

        private static TreeNode Find(TreeNodeCollection nodes, Func<TreeNode, bool> match)
        {
            foreach (TreeNode node in nodes)
            {
                if (match(node))
                    return node;
                TreeNode found = Find(node.Nodes, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>匹配树：行的项目（本目录的，没有时上级的）及所配的上级项目名；费用项的名称和费率</summary>
        private void FYNameOrRateOnGetNode(object sender, GetNodeValueEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            item row = e.NodeTagAs<item>();
            if (row != null)
            {
                XmItem xmItem = row.MapXmItem ?? row.BaseXmItem;
                switch (fieldName)
                {
                    case "Str167494":
                        e.Value = xmItem.Code;
                        break;
                    case "Str167502":
                        e.Value = xmItem.Name;
                        break;
                    case "Str183704":
                        e.Value = xmItem.Unit;
                        break;
                    case "Str235286":
                        e.Value = xmItem.Quantity;
                        break;
                    case MatchedColumn:
                        e.Value = row.MapXmItem == null ? null : row.BaseXmItem?.Name;
                        break;
                }
                return;
            }
            FyItem fyItem = e.NodeTagAs<FyItem>();
            if (fyItem == null)
                return;
            if (fieldName == "Str167502")
                e.Value = fyItem.Name;
            else if (fieldName == "Str259914")
                e.Value = fyItem.Rate;
        }

        /// <summary>依这些费用项费率的各项不再依它</summary>
        private static void CancelDependRate(Dictionary<FyItem, int> marks, bool deep)
        {
            foreach (FyItem fyItem in marks.Keys)
            {
                fyItem.DependRate = 0;
                if (deep && fyItem.DependMarkCounts != null)
                    CancelDependRate(fyItem.DependMarkCounts, true);
            }
        }

        // 以下为匹配、取消匹配和费用表选择所调用的各成员（按参数、返回类型和用法对应）
        private static object GetFocusedNode(TreeList tree) => tree.FocusedNode;
        private static int GetNodeLevel(object node) => node == null ? -1 : ((TreeListNode)node).Level;
        private static object GetParentNodeOrNull(object node) => ((TreeListNode)node)?.ParentNode;
        private static object GetParentNode(object node) => ((TreeListNode)node).ParentNode;
        private static object GetRelationalFyItem(FyItem fyItem) => fyItem.RelationalFyItem;
        private static void iimQSddgOLBO0BeR9QxA(TreeListNode node) => CancelRecur(node);
        private static void SetRelationalFyItem(FyItem fyItem, FyItem target) => fyItem.RelationalFyItem = target;
        private static void SetFyRelationalId(FyItem fyItem, long id) => fyItem.RelationalId = id;
        private static long GetFyIdent(FyItem fyItem) => fyItem.Ident;
        private static bool HasChildNodes(object node) => ((TreeListNode)node).HasChildren;
        private static TreeListNodes GetChildNodes(object node) => ((TreeListNode)node).Nodes;
        private static void vjt0uldgfuOg8FWOhMkm(TreeListNodes nodes) => ClearDependRate(nodes);
        private static void RefreshTree(TreeList tree) => tree.Refresh();
        private static XmItem GetBaseXmItem(item row) => row.BaseXmItem;
        private static XmItem GetMapXmItem(item row) => row.MapXmItem;
        private static void SetMatched(XmItem xmItem, bool matched) => xmItem.IsMatched = matched;
        private static void SetRelationalItem(XmItem xmItem, XmItem relational) => xmItem.RelationalItem = relational;
        private static void SetXmRelationalId(XmItem xmItem, long id) => xmItem.RelationalId = id;
        private static object GetRelationalItem(XmItem xmItem) => xmItem.RelationalItem;
        private static void ClearNodes(TreeListNodes nodes) => nodes.Clear();
        private static TreeListNodes GetTreeNodes(TreeList tree) => tree.Nodes;
        private static TreeListNodes GetNodesOfTree(TreeList tree) => tree.Nodes;
        private static void ExpandAllNodes(TreeList tree) => tree.ExpandAll();
        private static TreeNode GetEventNode(TreeViewEventArgs e) => e.Node;
        private static object GetNodeName(TreeNode node) => node.Name;
        private static object GetControlText(Control control) => control.Text;
        private static object GetFyItems(FyTable table) => table.FyItems;
        private static bool StringEquals(string a, string b) => a == b;
        private static FyTableList GetFyTables(GcCatalog catalog) => catalog.FyTables;
        private static object GetFbfxTable(FyTableList tables) => tables.FbfxTable;
        private static object GetCsTable(FyTableList tables) => tables.CsTable;
        private static object GetQtTable(FyTableList tables) => tables.QtTable;
        private static object GetQtxmTable(FyTableList tables) => tables.QtxmTable;
        private static object GetZjHzTable(FyTableList tables) => tables.ZjHz();

        /// <summary>本目录项目配上上级目录的项目</summary>
        private static void MatchRow(item row, XmItem target)
        {
            row.MapXmItem.RelationalItem = target;
            row.MapXmItem.RelationalId = target.Ident;
            target.IsMatched = true;
        }

        /// <summary>取消本行项目的匹配</summary>
        private static void UnmatchRow(item row, item focused)
        {
            XmItem mapXmItem = row.MapXmItem;
            if (mapXmItem.RelationalItem != null)
                mapXmItem.RelationalItem.IsMatched = false;
            mapXmItem.RelationalItem = null;
            mapXmItem.RelationalId = 0L;
        }
    }
}
