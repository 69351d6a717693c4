/*
 * Extension methods for DevExpress TreeList and TreeListNode cover four jobs: walking every node
 * depth-first with a caller-supplied action, reading a node's Tag back as a typed object, building
 * banded column headers, and placing new nodes at a chosen position. ClearNodeTags2 uses the walk
 * to clear every Tag, and DataAs and SelectedTagAs read back the objects that AppendObject and
 * InsertObject store as Tags. AddColumn creates its own band through AddBand for each column, and
 * the column takes that band's width. Every insertion appends the node first and then moves it
 * with SetNodeIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// TreeList相关的扩展方法合集
    /// </summary>
    public static partial class TreeListExtension
    {
        /// <summary>
        /// 清理TreeList树结构并释放内存
        /// </summary>
        /// <param name="tree"></param>
        public static void ClearNodeTags2(this TreeList tree)
        {
            //若原始TreeList被释放掉，则直接返回
            if (tree.IsDisposed)
            {
                // A disposed tree is left alone, so the walk below only runs on a live control.
                return;
            }
            //否则置空每一个节点
            tree.LoopTree(node =>
            {
                // Clearing Tag drops the tree's reference to each node's object, so that object
                // can be collected once nothing else holds it.
                node.Tag = null;
            });

        }

        #region 遍历方法
        /// <summary>
        /// 取出整tree里的每个节点
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="opreateRule">具体针对每个节点要操作的委托方法</param>
        public static void LoopTree(this TreeList tree, System.Action<TreeListNode> opreateRule)
        {
            // A null tree throws before any node is visited, so the action never runs partway.
            if (tree == null)
            {
                throw new ArgumentNullException("TreeList.NullTree");
            }
            // Nodes are visited in pre-order, each node before its descendants. For root A with
            // children B (which has child C) and D, the order is A, B, C, D.
            foreach (TreeListNode rootNode in tree.Nodes)
            {
                //第一层本身的数据
                opreateRule(rootNode);
                //第二层开始遍历
                if (rootNode.Nodes.Count > 0)
                {
                    // This Count check only saves a call, because LoopTreeNodes over an empty
                    // collection would do nothing.
                    rootNode.LoopTreeNodes(opreateRule);
                }
            }
        }
        /// <summary>
        /// 取出一个节点下的所有下级节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="opreateRule">具体针对每个节点要操作的委托方法</param>
        public static void LoopTreeNodes(this TreeListNode node,System.Action<TreeListNode> opreateRule)
        {
            if (node == null)
            {
                throw new ArgumentNullException("TreeList.NullTree");
            }
            // Recursion goes one call deeper per tree level, so a chain of N nested nodes uses N
            // nested calls.
            foreach (TreeListNode subNode in node.Nodes)
            {
                //第一层本身的数据
                opreateRule(subNode);
                //递归调用本方法进行子级遍历
                subNode.LoopTreeNodes(opreateRule);
            }
        }
        #endregion

        #region 获取选中的节点
        /// <summary>
        /// 获取TreeList中指定类型的选定值
        /// </summary>
        /// <typeparam name="T">指定的对象类型</typeparam>
        /// <param name="treeList"></param>
        /// <returns></returns>
        public static IEnumerable<T> SelectedTagAs<T>(this TreeList treeList)
        {
            var list = new List<T>();
            // Only selected nodes are read, in the order Selection yields them. A node whose Tag
            // is null or of another type is skipped, so the list can be shorter than the selection
            // or empty.
            foreach (TreeListNode item in treeList.Selection)
            {
                if (item.Tag != null && item.Tag is T)
                {
                    list.Add((T) item.Tag);
                }
            }
            return list;
        }
        #endregion

        #region 碎片工具

        /// <summary>
        /// 获取节点索引
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="node"></param>
        public static int ObtainNodeIndex(this TreeList treeList, TreeListNode node)
        {
            int result = -1;
            // A null node returns -1 without asking the tree.
            if (node == null) return result;
            result = treeList.GetNodeIndex(node);
            return result;
        }

        /// <summary>
        /// 获取对应Node在Tree中的行号
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="node"></param>
        public static int GetRowIndexByNode(this TreeList treeList, TreeListNode node)
        {
            // This is the node's position among displayed rows. ObtainNodeIndex instead gives its
            // position within its parent's node list.
            return treeList.GetVisibleIndexByNode(node);
        }

        /// <summary>
        /// 快捷获取节点数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="node"></param>
        public static T DataAs<T>(this TreeListNode node)
        {
            // When the node is null or its Tag is not a T, the result is default(T). That is null
            // for reference types and 0 for int, so for value types a real zero can't be told
            // apart from a mismatch.
            T result = default(T);
            if (node != null && node.Tag is T)
                result = (T) node.Tag;
            return result;
        }

        /// <summary>
        /// 一键添加列头
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="parentBand"></param>
        /// <param name="caption"></param>
        /// <param name="category"></param>
        /// <param name="width"></param>
        /// <param name="frozen"></param>
        /// <param name="visible"></param>
        /// <returns></returns>
        public static TreeListBand AddBand(this TreeList treeList, TreeListBand parentBand = null,
            string caption = "", string category = "", bool frozen = false, bool visible = true,
            int width = 0)
        {
            TreeListBand result = new TreeListBand();
            result.Caption = caption;
            result.CustomizationCaption = category;
            if (parentBand == null)
            {
                // Frozen only applies to a top-level band. A nested band keeps its default Fixed
                // value, and the frozen argument is ignored.
                result.Fixed = frozen ? FixedStyle.Left : FixedStyle.None;
            }
            result.Visible = visible;
            // A width of 0 means auto-size: the caption is measured in the header font and 2
            // pixels are added. A caption measuring 48 px gives a width of 50.
            result.Width = width != 0 ? width : (System.Windows.Forms.TextRenderer.MeasureText(caption, result.AppearanceHeader.Font).Width + 2);
            result.OptionsBand.AllowMove = true;
            result.OptionsBand.AllowSize = true;
            // Every band already under the parent is given a fixed width. The new band is added
            // after this loop, so it is not itself fixed here; that happens only when a later
            // sibling is added.
            if (parentBand != null)
            {
                foreach (TreeListBand band in parentBand.Bands)
                {
                    band.OptionsBand.FixedWidth = true;
                }
            }
            result.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            result.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            result.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            // A band with no parent goes directly into the tree's bands. Otherwise it is nested
            // under the given band.
            if (parentBand == null)
            {
                treeList.Bands.Add(result);
            }
            else
            {
                parentBand.Bands.Add(result);
            }
            return result;
        }

        /// <summary>
        /// 一键添加表头列头
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="parentBand"></param>
        /// <param name="caption"></param>
        /// <param name="category"></param>
        /// <param name="frozen"></param>
        /// <param name="visible"></param>
        /// <param name="width"></param>
        /// <param name="fieldName"></param>
        /// <param name="horzAlignment"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static TreeListColumn AddColumn(this TreeList treeList, TreeListBand parentBand = null, string caption = "",
            string category = "", string fieldName = "", bool frozen = false, string horzAlignment = "默认", int precision = -1, bool visible = true, int width = 0)
        {
            // An explicit category wins. Otherwise the parent band's CustomizationCaption is used,
            // and a top-level column with no category gets an empty string.
            string columnCategory = string.Empty;
            if (!string.IsNullOrEmpty(category))
            {
                columnCategory = category;
            }
            else if (parentBand != null)
            {
                columnCategory = parentBand.CustomizationCaption;
            }
            // The band's category always comes from the parent band, or is empty at top level, and
            // never from the category argument. The band also reuses the column caption.
            var tbz = parentBand == null ? "" : parentBand.CustomizationCaption;
            var tbd = treeList.AddBand(parentBand, caption, tbz, frozen, visible, width);
            var treeListBandColumn = treeList.Columns.Add();
            treeListBandColumn.Caption = caption;
            treeListBandColumn.Visible = visible;
            // The width is copied after AddBand has run, so an auto-measured band width carries
            // over to the column.
            treeListBandColumn.Width = tbd.Width;
            treeListBandColumn.FieldName = fieldName;
            treeListBandColumn.CustomizationCaption = columnCategory;
            treeListBandColumn.OptionsColumn.AllowSort = false;
            treeListBandColumn.AppearanceCell.TextOptions.Trimming = Trimming.None;
            treeListBandColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            treeListBandColumn.AppearanceCell.TextOptions.HAlignment = DevHorzAlignmentConvert.StringToHorzAlignment(horzAlignment);
            // Each column gets its own text editor, so the format settings below affect only this
            // column.
            treeListBandColumn.ColumnEdit = new RepositoryItemTextEdit();
            // A precision of -1 leaves the column unformatted. A precision of 0 or more makes the
            // column an unbound decimal and stores the precision in its Tag.
            if (precision > -1)
            {
                treeListBandColumn.UnboundType = UnboundColumnType.Decimal;
                treeListBandColumn.Tag = precision;
                string strFormat;
                if (precision == 0)
                {
                    strFormat = "0";
                }
                else
                {
                    // A positive precision builds the fractional part by passing "0" and the
                    // precision to RepeatString after "0.". A precision of 0 gives the plain
                    // integer format "0".
                    strFormat = "0." + "0".RepeatString(precision);
                }

                if (treeListBandColumn.ColumnEdit != null)
                {
                    treeListBandColumn.ColumnEdit.DisplayFormat.FormatType = FormatType.Numeric;
                    treeListBandColumn.ColumnEdit.DisplayFormat.FormatString = strFormat;
                    treeListBandColumn.ColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                    treeListBandColumn.ColumnEdit.EditFormat.FormatString = strFormat;
                }
            }
            // Attaching the column to its band makes it display under that band's header.
            tbd.Columns.Add(treeListBandColumn);
            return treeListBandColumn;
        }
        /// <summary>
        /// 按父节点ID追加树节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="parentNodeId"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode AppendObject(this TreeList treeList, int parentNodeId, object nodeData)
        {
            // The first argument is null, so the node has no cell values. nodeData becomes the
            // node's Tag, which DataAs and SelectedTagAs read back.
            return treeList.AppendNode(null, parentNodeId, nodeData);
        }
        /// <summary>
        /// 按父节点追加树节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="parentNode"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode AppendObject(this TreeList treeList, TreeListNode parentNode, object nodeData)
        {
            return treeList.AppendNode(null, parentNode, nodeData);
        }
        /// <summary>
        /// 树结构插入节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="siblingNodeId"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode InsertObject(this TreeList treeList, int siblingNodeId, object nodeData, InsertNodePosition pos = InsertNodePosition.inpBefore)
        {
            TreeListNode resultNode = null;
            // If no node has this ID, nothing is appended and the result is null.
            TreeListNode nsiblingNode = treeList.FindNodeByID(siblingNodeId);
            if (nsiblingNode != null)
            {
                resultNode = InsertObject(treeList, nsiblingNode, nodeData, pos);
            }

            return resultNode;
        }
        /// <summary>
        /// 树结构插入节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="siblingNode"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode InsertObject(this TreeList treeList, TreeListNode siblingNode, object nodeData, InsertNodePosition pos = InsertNodePosition.inpBefore)
        {
            TreeListNode resultNode = null;
            int desplacement;
            int nindex;
            if (siblingNode == null)
            {
                return resultNode;
            }
            // The new node is appended under the sibling's parent, or at root level when that
            // parent is null. The sibling's index is read afterwards, but appending at the end
            // leaves it unchanged.
            resultNode = treeList.AppendNode(null, siblingNode.ParentNode, nodeData);
            nindex = treeList.GetNodeIndex(siblingNode);
            switch (pos)
            {
                case InsertNodePosition.inpBefore:
                    // Taking the sibling's index puts the new node in its place and pushes the
                    // sibling one step later. With the sibling at 2, the new node goes to 2 and
                    // the sibling to 3.
                    desplacement = nindex;
                    break;
                case InsertNodePosition.inpAfter:
                    // For "after" the target is one past the sibling. With the sibling at 2, the
                    // new node goes to 3.
                    desplacement = nindex + 1;
                    break;
                case InsertNodePosition.inpFirst:
                    desplacement = 0;
                    break;
                case InsertNodePosition.inpLast:
                    // This count already includes the node just appended at the end. Three
                    // existing siblings give a target of 4.
                    if (siblingNode.ParentNode != null)
                    {
                        desplacement = siblingNode.ParentNode.Nodes.Count;
                    }
                    else
                    {
                        desplacement = treeList.Nodes.Count;
                    }
                    break;
                // Any other position value is handled like inpBefore.
                default:
                    desplacement = nindex;
                    break;
            }
            treeList.SetNodeIndex(resultNode, desplacement);
            return resultNode;
        }
        /// <summary>
        /// 树结构插入节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="index"></param>
        /// <param name="parentNode"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode InsertObject(this TreeList treeList, int index, TreeListNode parentNode, object nodeData)
        {
            TreeListNode resultNode = null;
            // The node is appended under the parent and then moved to the index within that
            // parent's children. A null parent works at root level.
            resultNode = treeList.AppendNode(null, parentNode, nodeData);
            treeList.SetNodeIndex(resultNode, index);
            return resultNode;
        }
        /// <summary>
        /// 树结构插入节点
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="index"></param>
        /// <param name="parentNodeId"></param>
        /// <param name="nodeData"></param>
        public static TreeListNode InsertObject(this TreeList treeList, int index, int parentNodeId, object nodeData)
        {
            TreeListNode resultNode = null;
            // This overload works like the one above but finds the parent by its ID.
            resultNode = treeList.AppendNode(null, parentNodeId, nodeData);
            treeList.SetNodeIndex(resultNode, index);
            return resultNode;
        }

        /// <summary>
        /// 检查父节点是否选中
        /// </summary>
        /// <param name="node"></param>
        public static bool IsParentSelected(this TreeListNode node)
        {
            // The method walks up through the ancestors and returns true at the first selected
            // one; the node itself is not checked. For C under B under A with only A selected, B
            // is checked and then A, giving true. A null node or a root node gives false.
            bool result = false;
            TreeListNode nparentNode = null;
            if (node != null)
            {
                nparentNode = (TreeListNode)node.ParentNode;
                if (nparentNode != null)
                {
                    if (nparentNode.Selected)
                    {
                        result = true;
                    }
                    else
                    {
                        result = nparentNode.IsParentSelected();
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
