/*
 * Extends a DevExpress TreeList with helpers for finding, counting, reordering, indenting,
 * selecting and walking nodes, and for switching band visibility. MoveNodeTo uses
 * ObtainSiblingNodesCount to get the highest sibling index, then repositions the node with
 * GetNodeIndex and SetNodeIndex. ChangeNodeLevel reparents a node with MoveNode and may then fix
 * its index. LocateNode runs EnsureNodeVisible, FocusNode and a single-node selection in that
 * order. The GetNodeValue and SetNodeValue overrides go to GetNodeTreeValue and SetNodeTreeValue
 * while the control has input focus, and otherwise raise the OnGetNodeValue and OnSetNodeValue
 * events.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 晨曦树表控件.
    /// </summary>
    public partial class cxTreeList : TreeList
    {
        /// <summary>
        /// 获取当前节点同级别节点的个数
        /// 如果根节点存在多个时，返回树表中根节点个数。
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public int ObtainSiblingNodesCount(TreeListNode node)
        {
            // The result stays 0 for a null node, and also when ObtainSiblingNodes yields null;
            // otherwise it is the size of that collection.
            int result = 0;
            if (node != null)
            {
                TreeListNodes nodes = this.ObtainSiblingNodes(node);
                if (nodes != null)
                {
                    result = nodes.Count;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取指定父节点的第一个子节点,如果父节点为空，
        /// 则获取树表的第一个根节点。
        /// 如果没有找到返回nil。
        /// </summary>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public TreeListNode GetFirstNode(TreeListNode parentNode)
        {
            TreeListNode result;
            if (parentNode != null)
            {
                // A non-null parent reads only its direct child collection, so deeper descendants
                // are never considered.
                result = parentNode.Nodes.FirstNode;
            }
            else
            {
                // A null parentNode falls back to the control's root Nodes collection rather than
                // failing.
                result = Nodes.FirstNode;
            }
            return result;
        }

        /// <summary>
        /// 获取最后一个子节点
        /// 如果父节点为空，则获取树表的最后一个根节点。
        /// 如果没有找到返回nil。
        /// </summary>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public TreeListNode GetLastNode(TreeListNode parentNode)
        {
            TreeListNode result = null;
            if (parentNode != null)
            {
                result = parentNode.Nodes.LastNode;
            }
            else
            {
                // Same null fallback as GetFirstNode: a null parent means the last root node.
                result = Nodes.LastNode;
            }
            return result;
        }

        /// <summary>
        /// 获取当前节点子节点的个数
        /// 如果父节点是树表节点，将返回树表中根节点个数。
        /// 如果父节点为空，也将返回树表中根节点个数。
        /// </summary>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public int GetNodesCount(TreeListNode parentNode)
        {
            // Counts only direct children; a null parent counts root nodes.
            if (parentNode == null)
            {
                return Nodes.Count;
            }
            else
            {
                return parentNode.Nodes.Count;
            }
        }

        /**
          * movedNode:要移动的节点
          * moveMode: 节点相对于暂时node的动作
          */
        /// <summary>
        /// 移动节点至兄弟节点相邻位置，成功返回true，否则返回false。
        /// </summary>
        /// <param name="movedNode"></param>
        /// <param name="moveMode"></param>
        /// <returns></returns>
        public bool MoveNodeTo(TreeListNode movedNode, SiblingNodeMoveMode moveMode)
        {
            bool result = false;
            bool intercept = false; //截计

            int curWeights; //目前节点指向权

            int newWeights = -1; //新指向权

            int minWeights = 0; //最小指向权

            // The last valid sibling index is the sibling count minus one: with 5 siblings it is
            // 4, and for a null node the count is 0, so it becomes -1.
            int maxWeights = ObtainSiblingNodesCount(movedNode) - 1; //最大指向权


            //取得目前节点指向权

            curWeights = this.GetNodeIndex(movedNode);

            //判断相对动作进行操作

            switch (moveMode)
            {
                // Moves one slot up: a node at index 2 goes to 1, while a node already at index 0
                // is intercepted and the method returns false.
                case SiblingNodeMoveMode.snmmPrev:
                    {
                        if (curWeights > minWeights)
                        {
                            newWeights = curWeights - 1;
                        }
                        else
                        {
                            intercept = true;
                        }
                    }
                    break;
                // Moves one slot down: with 5 siblings a node at 2 goes to 3, while a node at 4 is
                // intercepted.
                case SiblingNodeMoveMode.snmmNext:
                    {
                        if (curWeights < maxWeights)
                        {
                            newWeights = curWeights + 1;
                        }
                        else
                        {
                            intercept = true;
                        }
                    }
                    break;
                // Jumps straight to index 0; a node already first is intercepted, so the result is
                // false rather than a no-op success.
                case SiblingNodeMoveMode.snmmFirst:
                    {
                        if (curWeights > minWeights)
                        {
                            newWeights = minWeights;
                        }
                        else
                        {
                            intercept = true;
                        }
                    }
                    break;
                // Jumps to the last index, 4 when there are 5 siblings; a node that is already
                // last, or the only sibling (maximum 0), is intercepted.
                case SiblingNodeMoveMode.snmmLast:
                    {
                        if (curWeights < maxWeights)
                        {
                            newWeights = maxWeights;
                        }
                        else
                        {
                            intercept = true;
                        }
                    }
                    break;
                // Any other mode value returns false at once, before the null check below.
                default:
                    {
                        result = false;
                        intercept = true;
                        return result;
                    }
            }

            // Only a move that picked a new index reaches SetNodeIndex, so false tells callers
            // that the order did not change.
            if (!intercept)
            {
                // A null node still yields false here, even though an index was computed for it
                // above.
                if (movedNode != null)
                {
                    SetNodeIndex(movedNode, newWeights);
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 改变节点的层次关系
        /// </summary>
        /// <param name="node"></param>
        /// <param name="changeMode"></param>
        /// <returns></returns>
        public bool ChangeNodeLevel(TreeListNode node, ChangeNodeLevelMode changeMode)
        {
            bool result = false;
            TreeListNode movedNode; //需要移动的节点

            TreeListNode parentNode; //需要移动节点的父节点

            TreeListNode ancestorNode; //需要移动节点的祖先节点

            int newWeights; //相对位置的指向权

            // Without a node there is nothing to move, so the result stays false.
            if (node == null)
            {
                return result;
            }

            movedNode = node;

            // Decreasing the level moves the node out from under its parent to the grandparent
            // level; a node already at level 0 is left alone and false is returned.
            if (changeMode == ChangeNodeLevelMode.cnlmDec)
            {
                if (movedNode.Level > 0)
                {
                    //获取需要变动节点的父节点及祖先节点

                    parentNode = (TreeListNode)(movedNode.ParentNode);

                    // For a level-1 node the parent is a root, so ancestorNode is null and that
                    // null is passed to MoveNode as the destination.
                    ancestorNode = (TreeListNode)(parentNode.ParentNode);

                    //取祖先节点下的子节点数, 决定指向权

                    newWeights = this.GetNodeIndex(parentNode) + 1;

                    if (MoveNode(movedNode, ancestorNode))
                    {
                        // SetNodeIndex runs only after MoveNode succeeds, because MoveNode alone
                        // does not place the node next to its former parent.
                        SetNodeIndex(movedNode, newWeights); //转移节点位置

                        result = true;
                    }
                }
            }
            else if (changeMode == ChangeNodeLevelMode.cnlmInc)
            {
                // Increasing the level makes the row shown just above this node its new parent,
                // and that row may be a deeper node than a sibling; the top row has none, so the
                // result is false.
                parentNode = movedNode.PrevVisibleNode;

                if (parentNode != null && MoveNode(movedNode, parentNode))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 选中所有节点
        /// </summary>
        public void SelectAll()
        {
            // Clearing first makes the selection hold exactly what SelectItems adds for the root
            // Nodes collection.
            this.Selection.Clear();
            this.SelectItems(this.Nodes, true);
        }

        /// <summary>
        /// 取消选中所有节点
        /// </summary>
        public void DeselectAll()
        {
            this.Selection.Clear();
        }

        private void FocusNode(TreeListNode node)
        {
            // FocusedNode is reassigned only when it would change, so a null node or the current
            // focus leaves focus as it is.
            if (node != null && node != this.FocusedNode)
            {
                this.FocusedNode = node;
            }
        }

        //定位到节点
        //可支持非树形表格中定位
        /// <summary>
        /// 定位节点
        /// 可支持树形表格及网格中的定位
        /// </summary>
        /// <param name="node"></param>
        public void LocateNode(TreeListNode node)
        {
            // A node whose Visible is false is ignored entirely. Ancestors are expanded first so
            // the node has a row to focus, and then it becomes the only selected node.
            if (node != null && node.Visible)
            {
                this.EnsureNodeVisible(node);
                this.FocusNode(node);
                this.Selection.Clear();
                node.Selected = true;
            }
        }

        /// <summary>
        /// 显示当前节点。
        /// 如果当前节点存在于父节点下，展开所有父节点
        /// </summary>
        /// <param name="node"></param>
        public void EnsureNodeVisible(TreeListNode node)
        {
            TreeListNode tn;
            if (node != null)
            {
                // Walks from the parent up to the root and expands every collapsed ancestor; the
                // node itself is not expanded. The loop ends when ParentNode is null at a root.
                tn = (TreeListNode)(node.ParentNode);
                while (tn != null)
                {
                    if (!(tn.Expanded))
                    {
                        tn.Expanded = true;
                    }
                    tn = (TreeListNode)(tn.ParentNode);
                }
            }
        }

        /// <summary>
        /// 获取所有选中节点
        /// </summary>
        /// <param name="ignoreChildren">是否忽略子节点</param>
        /// <param name="sort">是否按选中先后顺序，排序</param>
        /// <param name="reverse">对排序后的集合进行逆转顺序</param>
        /// <returns></returns>
        public virtual List<TreeListNode> GetSelectedNodes(bool ignoreChildren = false, bool sort = false, bool reverse = false)
        {
            List<TreeListNode> list = new List<TreeListNode>();
            if (sort)
            {
                // Keys are display row indexes from GetRowIndexByNode, so the order follows row
                // position. The comparer never returns 0, so two nodes with equal keys are both
                // kept and Add never throws on a duplicate. Example: rows 7, 2, 5 give 2, 5, 7.
                SortedList<int, TreeListNode> sortedlist = new SortedList<int, TreeListNode>(Comparer<int>.Create((a, b) => a == b ? 1 : a.CompareTo(b)));
                foreach (TreeListNode node in this.Selection)
                {
                    // With ignoreChildren true every selected node is taken; with false, a node
                    // for which IsParentInSelection is true is dropped.
                    if (ignoreChildren)
                    {
                        sortedlist.Add(this.GetRowIndexByNode(node), node);
                    }
                    else if (!this.IsParentInSelection(node))
                    {
                        sortedlist.Add(this.GetRowIndexByNode(node), node);
                    }
                }

                foreach (TreeListNode node in sortedlist.Values)
                {
                    list.Add(node); ;
                }

                // Reversing happens only in the sorted branch, so rows 2, 5, 7 become 7, 5, 2;
                // with sort false, reverse has no effect.
                if (reverse)
                    list.Reverse();
            }
            else
            {
                // Unsorted results keep the order in which Selection enumerates, with the same
                // parent filter as above.
                foreach (TreeListNode node in this.Selection)
                {
                    if (ignoreChildren)
                    {
                        list.Add(node);
                    }
                    else if (!this.IsParentInSelection(node))
                    {
                        list.Add(node);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 当前按钮是否在向下移动
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public virtual bool CanMoveDown(TreeListNode node)
        {
            // Checks the visible row below, which can belong to another parent, so this may be
            // true where MoveNodeTo with snmmNext would be intercepted.
            return node != null && node.NextVisibleNode != null;
        }

        /// <summary>
        /// 当前按钮是否能向上移动  
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public virtual bool CanMoveUp(TreeListNode node)
        {
            // Mirrors CanMoveDown, using the visible row above.
            return node != null && node.PrevVisibleNode != null;
        }

        /// <summary>
        /// 遍历当前树形列表所有节点
        /// </summary>
        /// <param name="action"></param>
        /// <param name="includeSubTrees"></param>
        public void ForEachNode(Action<TreeListNode> action, bool includeSubTrees = true)
        {
            // The delegate is declared as null first so the lambda can refer to itself for
            // recursion.
            Action<TreeListNodes> forEachTreeListNode = null;
            forEachTreeListNode = (tns) =>
            {
                foreach (TreeListNode node in tns)
                {
                    // Pre-order: the action sees a node before any of its children; with
                    // includeSubTrees false, only root nodes are visited.
                    action.Invoke(node);
                    if (includeSubTrees && node.HasChildren)
                    {
                        forEachTreeListNode(node.Nodes);
                    }
                }
            };

            forEachTreeListNode.Invoke(Nodes);
        }

        /// <summary>
        /// 遍历当前树形表格的所有Bands
        /// </summary>
        /// <param name="customizationCaption"></param>
        /// <param name="isVisible"></param>
        public void ChangeBandsVisible(string customizationCaption, bool isVisible)
        {
            // Only the top-level Bands collection is scanned, because forEach is never called on
            // child bands.
            Action<TreeListBandCollection> forEach = null;
            forEach = ((collection) =>
            {
                foreach (TreeListBand band in collection)
                {
                    // Bands without columns are skipped before any caption match.
                    if (band.Columns.Count == 0)
                    {
                        continue;
                    }

                    // Caption is compared case-sensitively with the given text, and every matching
                    // band gets the same visibility.
                    if (band.Caption.Equals(customizationCaption))
                    {
                        band.Visible = isVisible;
                    }
                    else
                    {
                        continue;
                    }
                }
            });

            forEach(Bands);
        }

        /// <summary>
        /// 将列显示标题为“列显示”的列隐藏
        /// </summary>
        public void SetCustomizationCaptionBandVisiableFalse()
        {
            Action<TreeListBandCollection> forEach = null;
            forEach = (collection) =>
            {
                foreach (TreeListBand band in collection)
                {
                    if (band.Columns.Count == 0)
                    {
                        continue;
                    }

                    // Matches on CustomizationCaption, not Caption, and can only hide bands.
                    if (band.CustomizationCaption.Equals("列显示"))
                    {
                        band.Visible = false;
                    }
                    else
                    {
                        continue;
                    }
                }
            };

            forEach(Bands);
        }

        /// <summary>
        /// 改变带表头的表格列控制可视性
        /// </summary>
        /// <param name="fieldName"></param>
        public void ChangeBandsVisibleByName(string fieldName)
        {
            Action<TreeListBandCollection> forEach = null;
            forEach = ((collection) =>
            {
                foreach (TreeListBand band in collection)
                {
                    // The empty branch lets bands without columns fall through without change, so
                    // Columns[0] is read only when a column exists.
                    if (band.Columns.Count == 0)
                    {
                    }
                    else if (band.Columns[0].FieldName.Equals(fieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        band.Visible = false;
                    }
                    else
                    {
                        continue;
                    }
                }
            });

            forEach(Bands);
        }

        /// <summary>
        /// 改变带标题的表格列的可视性根据表格列名字
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="isVisible"></param>
        public void ChangeBandsVisibleByName(string filename, bool isVisible)
        {
            Action<TreeListBandCollection> forEach = null;
            forEach = ((collection) =>
            {
                foreach (TreeListBand band in collection)
                {
                    if (band.Columns.Count == 0)
                    {
                        continue;
                    }
                    else if (band.Columns[0].FieldName.Equals(filename, StringComparison.OrdinalIgnoreCase))
                    {
                        band.Visible = isVisible;
                    }
                    else
                    {
                        continue;
                    }
                }
            });

            forEach(Bands);
        }

        /// <summary>
        /// V2.0.20171219
        /// 可通过BandFilter构建过滤器
        /// </summary>
        /// <param name="filters"></param>
        public void ChangeBandsVisible(params RaldaZa.UIControl.Common.BandFilter[] filters)
        {
            try
            {
                // Filter names become keys, so a name given twice makes Add throw. The empty catch
                // then ends the method before any band is changed.
                Dictionary<string, bool> dicFilters = new Dictionary<string, bool>();

                foreach (RaldaZa.UIControl.Common.BandFilter filter in filters)
                {
                    dicFilters.Add(filter.Name, filter.Value);
                }

                Action<TreeListBandCollection> forEach = null;
                forEach = ((collection) =>
              {
                  foreach (TreeListBand band in collection)
                  {
                      if (band.Columns.Count == 0)
                      {
                          continue;
                      }

                      if (band.Columns.Count == 0)
                      {
                          continue;
                      }
                      else if (dicFilters.ContainsKey(band.Columns[0].FieldName))
                      {
                          band.Visible = dicFilters[band.Columns[0].FieldName];
                      }
                      else
                      {
                          continue;
                      }
                  }
              });

                forEach(Bands);
            }
            catch
            {
            }
        }

        #region IGridOrTreeCtrl Members

        /// <summary>
        /// While the control has input focus, the value comes from GetNodeTreeValue and no event is
        /// raised.
        /// </summary>
        protected override object GetNodeValue(TreeListNode node, object columnId)
        {
            if (this.Focused)
            {
                //NOTE: 截断.
                return this.GetNodeTreeValue(node, columnId);
            }

            // Outside focus and with no handler attached, every cell reads as null.
            if (this.OnGetNodeValue == null)
            {
                return null;
            }

            // Cells default to tcsBrowse; only the focused node's cell in FocusedColumn gets
            // d4MF6YixgP.
            TreeCellState state = TreeCellState.tcsBrowse;
            // A columnId that is not a TreeListColumn leaves column null, so the state stays
            // tcsBrowse and the handler receives a null column.
            TreeListColumn column = columnId as TreeListColumn;
            if (column != null)
            {
                if (node != null && node.Focused)
                {
                    if (this.FocusedColumn == column)
                    {
                        state = d4MF6YixgP;
                    }
                }
            }

            GetNodeValueEventArgs e = new GetNodeValueEventArgs(node, column) { CellState = state };
            this.OnGetNodeValue(this, e);

            // The handler supplies the cell value through CellValue on the event args.
            return e.CellValue;
        }

        protected override void SetNodeValue(TreeListNode node, object columnId, object val, bool initEdit)
        {
            //NOTE: 截断.
            if (this.Focused)
            {
                // While focused, writes go to SetNodeTreeValue and skip both the event and
                // ColumnValue.
                this.SetNodeTreeValue(node, columnId, val, initEdit);
                return;
            }

            if (this.OnSetNodeValue != null)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn column = columnId as DevExpress.XtraTreeList.Columns.TreeListColumn;
                // ColumnValue receives val by reference and may replace it before the handler sees
                // it.
                this.ColumnValue(column, ref val);

                // The possibly rewritten value is handed over in Val; with no handler attached the
                // write is dropped.
                this.OnSetNodeValue(this, new SetNodeValueEventArgs(node, columnId as DevExpress.XtraTreeList.Columns.TreeListColumn) { Val = val });
            }
        }

        #endregion
    }
}
