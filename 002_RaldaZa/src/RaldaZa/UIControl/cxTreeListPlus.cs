/*
 * Extends a DevExpress-based tree list so that a fixed number of blank root rows, recognised by a
 * null Tag, can sit at the bottom of the list while every count, append, delete, move and
 * selection step treats them as absent. RootNodesCount subtracts BlankRowCount from the root
 * total, and the other members build on it: real roots are inserted at that index so they land
 * above the blank rows, and GetLastNodePlus, GetNodesCountPlus and MoveNodeToPlus use it as their
 * upper bound. Deletions go through a flag that DeleteNodeCore reads, so blank rows survive
 * DeleteSelectedNodesPlus and DeleteNodePlus. ForceLoadFooterBlankRows should run after
 * BlankRowCount is set, because the subtraction only holds while exactly that many blank rows
 * trail the real roots.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldaZa.UIControl
{
    public partial class cxTreeListPlus : cxTreeList
    {

        #region ========== 属性 ==========

        /// <summary>
        /// Raised only for the duration of DeleteSelectedNodesPlus or DeleteNodePlus;
        /// DeleteNodeCore reads it to tell those calls apart from deletions started through the
        /// base class, which still remove blank rows.
        /// </summary>
        System.Boolean isDeletingByPlus = false;

        /// <summary>
        /// Backing store for BlankRowCount; it is not checked against the nodes actually present,
        /// so it must match the blank rows loaded by ForceLoadFooterBlankRows.
        /// </summary>
        int blankRowCount;
        /// <summary>
        /// 空白节点的数量（用于预留显示样式空间）
        /// </summary>
        public int BlankRowCount
        {
            // Plain getter with no validation; a count set here changes RootNodesCount straight
            // away.
            get { return this.blankRowCount; }
            set { this.blankRowCount = value; }
        }

        /// <summary>
        /// 获取所有根节点数量（不包含空白节点）
        /// </summary>
        public override Int32 RootNodesCount
        {
            // Assumes the last BlankRowCount roots are the blank ones. Example: 10 root nodes with
            // BlankRowCount 3 gives 7 real roots at indices 0 to 6.
            get { return this.Nodes.Count - this.BlankRowCount; }
        }

        /// <summary>
        /// 将数据源转换为指定类型
        /// </summary>
        public T ConvertDataSourcePlusTo<T>()
        {
            // Stays default(T) when DataSourcePlus is null or of another type, since the is test
            // fails for null; for a value type the caller gets its zero value, not an exception.
            T result =
                default(T);
            // 若数据源不为空且数据源类型与转换类型匹配
            if (this.DataSourcePlus is T)
                result =
                    (T)this.DataSourcePlus;
            // 返回 
            return result;
        }

        /// <summary>
        /// The single test used across the class to detect a blank row: a node whose Tag is null.
        /// </summary>
        Boolean IsNullValue(
                                    object obj)
        {
            // A reference comparison only, so a boxed value type or an empty collection in Tag
            // still counts as real data.
            return obj == null;
        }

        /// <summary>
        /// 获取是否存在根节点
        /// </summary>
        [Browsable(false)]
        public Boolean HasRootNodes
        {
            // Tests real roots only; a list holding nothing but blank rows reports false.
            get { return this.RootNodesCount > 0; }
        }

        /// <summary>
        /// 获取当前焦点节点
        /// <para>若焦点节点为空白节点则返回最后一个根节点</para>
        /// </summary>
        [Browsable(false)]
        public TreeListNode FocusedNodePlus
        {
            // Maps a blank focus to real data, so callers never act on a blank row.
            get
            {
                // Stays null when there are no real roots, even if the control has a focused blank
                // row.
                TreeListNode retNode = null;

                // 若不存在根节点
                if (!this.HasRootNodes)
                    return retNode;

                // May still be null when nothing is focused; that null is returned unchanged.
                retNode = this.FocusedNode;

                // 若焦点节点不为空但节点数据为空值（空白节点）
                if (retNode != null &&
                    this.IsNullValue(retNode.Tag))
                {
                    // Any focused node with a null Tag is replaced by the last real root. Example:
                    // 7 real roots plus blank rows, focus on a blank row, returns the root at
                    // index 6.
                    retNode =
                    this.GetLastNodePlus(null);
                }

                return retNode;
            }
        }

        #endregion

        #region ========== 方法 ==========

        #region ----- AppendObjectPlus 添加节点（返回 TreeListNode）-----

        /// <summary>
        /// 添加节点（返回 TreeListNode）
        /// <para>parentNodeId 参数为 -1 时则将节点作为根节点添加</para>
        /// <para>否则将在指定节点中添加子节点</para>
        /// <para>nodeData 参数则是添加到节点中的数据</para>
        /// </summary>
        /// <param name="parentNodeId"></param>
        /// <param name="nodeData"></param>
        /// <returns></returns>
        public virtual TreeListNode AppendObjectPlus(
                                                        int parentNodeId,
                                                        object nodeData)
        {
            // 若要将节点作为根节点添加
            if (parentNodeId == -1)
            {
                // 获取正数的根节点数量（不包含空白节点数）
                int rootNodesCount = this.RootNodesCount;

                // 作为根节点添加
                return (
                        (TreeListNode)
                        TreeListExtension.InsertObject(
                        this, rootNodesCount, parentNodeId, nodeData)
                        );
            }

            // 若不是要将节点作为根节点添加，则是在传入的节点中添加子节点
            return
                (
                (TreeListNode)
                base.AppendNode(null, parentNodeId, nodeData)
                );
        }

        #endregion

        #region ----- AppendObjectPlus 添加节点（返回 TreeListNode）-----

        /// <summary>
        /// 添加节点（返回 TreeListNode）
        /// <para>parentNode 参数即父级节点（传入 null 则将节点作为根节点添加）</para>
        /// <para>nodeData 参数则是添加到节点中的数据</para>
        /// </summary>
        /// <param name="parentNode">父级节点（传入 null 则将节点作为根节点添加）</param>
        /// <param name="nodeData">添加到节点中的数据</param>
        /// <returns></returns>
        public virtual TreeListNode AppendObjectPlus(
                                                        TreeListNode parentNode,
                                                        object nodeData)
        {
            // 若要将节点作为根节点添加
            if (parentNode == null)
            {
                // 获取正数的根节点数量（不包含空白节点数）
                int rootNodesCount = this.RootNodesCount;

                // 作为根节点添加
                return
                    (
                        (TreeListNode)
                        TreeListExtension.InsertObject(
                            this, rootNodesCount, (TreeListNode)null, nodeData)
                    );
            }
            
            // 若不是要将节点作为根节点添加，则是在传入的节点中添加子节点
            return
                (
                    (TreeListNode)
                    base.AppendNode(null, parentNode, nodeData)
                );
        }

        #endregion



        #region ----- ForceLoadFooterBlankRows 强制载入底部空白节点 -----
        /// <summary>
        /// 强制载入底部空白节点
        /// <para>按 BlankRowCount 的数量在底部追加空白根节点</para>
        /// </summary>
        public void ForceLoadFooterBlankRows()
        {
            // Declared outside the loop; it is only a counter.
            int rowIndex;

            // Runs BlankRowCount times and does nothing when the count is zero or negative. Each
            // call adds another set, so calling it twice doubles the blank rows and breaks
            // RootNodesCount.
            for (
                rowIndex = 0;
                rowIndex < this.BlankRowCount;
                rowIndex++)
            {
                // Passes a null parent and null data; the rest of this class recognises the
                // resulting rows by their null Tag.
                this.AppendObject(null, null);
            }

        }

        #endregion



        #region ----- DeleteSelectedNodesPlus 删除所有选中节点（保留空白节点） -----

        /// <summary>
        /// 删除所有选中节点（保留空白节点）
        /// </summary>
        public void DeleteSelectedNodesPlus()
        {
            // Must be set before the base call, because the base deletion routes each node through
            // the overridden DeleteNodeCore, which reads this flag.
            this.isDeletingByPlus = true;

            // The finally block guarantees the flag is cleared even if the base deletion throws; a
            // flag left set would make later ordinary deletions skip blank rows.
            try
            {
                // Deletes whatever is selected, with blank rows filtered out one by one in
                // DeleteNodeCore.
                base.DeleteSelectedNodes();
            }
            finally
            {
                // Restores ordinary deletion behaviour for any other caller.
                this.isDeletingByPlus = false;
            }


        }

        #endregion

        #region ----- DeleteNodePlus 删除指定节点（保留空白节点） -----

        /// <summary>
        /// 删除指定节点（保留空白节点）
        /// </summary>
        public void DeleteNodePlus(TreeListNode node)
        {
            // Same flag protocol as DeleteSelectedNodesPlus, set before the base call that reaches
            // DeleteNodeCore.
            this.isDeletingByPlus = true;

            // The try/finally clears the flag on every exit path.
            try
            {
                // If the given node is itself blank, DeleteNodeCore skips it and nothing is
                // removed.
                base.DeleteNode(node);
            }
            finally
            {
                // Clearing here keeps the blank-row protection limited to this call.
                this.isDeletingByPlus = false;
            }

        }

        #endregion

        #region ----- DeleteNodeCore 删除节点核心方法（重写 - 跳过空白节点） -----
        /// <summary>
        /// 删除节点 - 核心方法（重写）
        /// <para>通过 DeleteSelectedNodesPlus / DeleteNodePlus 删除时不删除空白节点</para>
        /// </summary>
        /// <param name="node"></param>
        /// <param name="deleteChildren"></param>
        protected override void DeleteNodeCore(TreeListNode node, bool deleteChildren)
        {
            // Starts as true so every deletion goes through unless both skip conditions hold.
            Boolean flag = true;

            // 若通过 Plus 方法删除且节点为空白节点则不删除
            if (this.isDeletingByPlus &&
                node.Tag == null)
            {
                // Skips the node together with its children. Ordinary base deletions, made while
                // the flag is false, still remove blank rows.
                flag = false;
            }

            // Only the decision is changed; the deletion itself stays with the base
            // implementation.
            if (flag)
                base.DeleteNodeCore(node, deleteChildren);
        }
        #endregion




        #region ----- GetFirstNodePlus 获取节点树结构中第一个节点 -----

        /// <summary>
        /// 获取节点树结构中第一个节点
        /// </summary>
        /// <param name="parentNode">父级节点</param>
        /// <returns></returns>
        public TreeListNode GetFirstNodePlus(TreeListNode parentNode)
        {
            // Null means no first node: either no real roots, or nothing returned by the parent's
            // collection.
            TreeListNode retNode = null;

            #region ----- if -----
            // 若指定父级节点不存在
            if (parentNode == null)
            {
                // 若存在根节点
                if (this.HasRootNodes)
                    retNode = (TreeListNode)this.Nodes.FirstNode;
            }
            #endregion

            #region ----- else -----
            else
            {
                // Reads the child collection directly; blank rows are never filtered at this
                // level.
                retNode = (TreeListNode)parentNode.Nodes.FirstNode;
            }
            #endregion

            return retNode;
        }

        #endregion

        #region ----- GetLastNodePlus 获取节点树结构中最后一个节点 -----

        /// <summary>
        /// 获取节点树结构中最后一个节点
        /// </summary>
        /// <param name="parentNode">父级节点</param>
        /// <returns></returns>
        public TreeListNode GetLastNodePlus(TreeListNode parentNode = null)
        {
            // Remains null on every early exit, so callers must check for null.
            TreeListNode retNode = null;

            #region ----- if 未指定父级节点 -----
            // The root case has to skip the trailing blank rows, so it indexes by RootNodesCount
            // and not by the collection's last node.
            if (parentNode == null)
            {
                #region ----- 设置节点索引 -----
                // Placeholder value; it is reached only when real roots exist.
                int index = -1;

                // 若具有根节点
                if (HasRootNodes)
                {
                    // 最后一个根节点的索引（不包含空白节点）
                    index = this.RootNodesCount - 1;

                    // 若索引超出节点数
                    if (index < 0 || index >= this.Nodes.Count)
                        return retNode;
                }
                else
                {
                    // Without real roots there is nothing to return, even if blank rows exist.
                    return retNode;
                }
                #endregion

                // 根据索引获取根节点
                retNode = (TreeListNode)(this.Nodes[index]);
            }
            #endregion

            #region ----- else -----
            else
            {
                // Takes the parent's last child with no blank-row filtering, as in
                // GetFirstNodePlus.
                retNode = (TreeListNode)parentNode.Nodes.LastNode;
            }
            #endregion

            // Example: 10 root nodes with 3 blank gives index 6, the last real root.
            return retNode;
        }

        #endregion

        #region ----- GetNodesCountPlus 获取指定节点中的所有子级节点数量 -----

        /// <summary>
        /// 获取指定节点中的所有子级节点数量
        /// <para>不传参数或传入 null 时则是获取整棵树的所有子级节点数量（根节点数量）</para>
        /// </summary>
        /// <param name="parentNode">
        /// 父级节点
        /// (传入 null 或不传参数时则是获取整棵树的所有子级节点数量)
        /// </param>
        /// <returns></returns>
        public Int32 GetNodesCountPlus(TreeListNode parentNode = null)
        {
            // For the whole tree this returns real roots only, which gives MoveNodeToPlus an upper
            // bound that excludes blank rows.
            if (parentNode == null)
                return this.RootNodesCount;

            // Counts direct children only, not deeper descendants.
            return parentNode.Nodes.Count;
        }

        #endregion


        #region ----- ChangeNodeLevelPlus 水平移动节点（同级父级之间移动） -----

        /// <summary>
        /// 改变某个节点相对于列表的水平位置
        /// 
        /// <para>返回 true 则成功改变节点水平位置</para>
        /// <para>返回 false 则改变节点水平位置失败</para>
        ///
        /// <para>node 参数则为指定节点</para>
        /// <para>changeMode 参数则是水平移动（右/左）</para>
        /// </summary>
        /// <param name="node"></param>
        /// <param name="changeMode"></param>
        /// <returns></returns>
        public Boolean ChangeNodeLevelPlus(
                                            TreeListNode node,
                                            ChangeNodeLevelMode changeMode)
        {
            // Works on a separate reference so the argument checks and the moves share one
            // variable.
            TreeListNode paramNode = null;

            // Used only when outdenting, to find where the node should land.
            TreeListNode oldParentNode = null;

            // The target parent for MoveNode; null means the node becomes a root.
            TreeListNode parentNode = null;
            // Set only in the outdent branch.
            Int32 index;

            #region ----- 相关判断 -----
            // 若节点为空
            if (node == null)
                return false;

            // 若节点为空白节点
            if (this.IsNullValue(node.Tag))
                return false;

            // Reached only after both guards pass, so the node is real from here on.
            paramNode = node;
            #endregion

            // 若向右移动
            if (changeMode == ChangeNodeLevelMode.cnlmInc)
            {
                // 定位父级节点（前一个同级节点）
                parentNode = paramNode.PrevNode;

                // 若前一个节点不存在则不允许向右移动
                if (parentNode == null)
                    return false;

                // Indenting makes the previous sibling the new parent; the result of MoveNode is
                // returned as is.
                return this.MoveNode(paramNode, parentNode);
            }

            // 若向左移动
            if (changeMode == ChangeNodeLevelMode.cnlmDec)
            {
                // 节点级别不为 0 才能水平向左移动
                if (paramNode.Level <= 0)
                    return false;

                // 定位原父级节点与新父级节点
                oldParentNode = paramNode.ParentNode;
                // For a level-1 node this is null, so MoveNode turns the node into a root.
                parentNode = oldParentNode.ParentNode;
                // 定位新增节点索引（原父级节点的下方）
                index = this.ObtainNodeIndex(oldParentNode) + 1;

                // 若不允许向左移动
                if (!this.MoveNode(paramNode, parentNode))
                    return false;

                // The index is computed before the move and applied after it, so the node lands
                // directly below its former parent. Example: the old parent at index 2 puts the
                // node at index 3.
                this.SetNodeIndex(paramNode, index);
                // True only once MoveNode has succeeded and the index has been set.
                return true;
            }

            // Any mode other than cnlmInc and cnlmDec changes nothing.
            return false;
        }

        #endregion

        #region ----- MoveNodeToPlus 将节点移动到同级节点中的指定位置 -----

        /// <summary>
        /// 将节点移动到同级节点中的指定位置（第一个/上一个/下一个/最后一个）
        /// </summary>
        /// <param name="movedNode">被移动的节点</param>
        /// <param name="moveMode">移动方式</param>
        /// <returns></returns>
        public Boolean MoveNodeToPlus(
                                        TreeListNode movedNode,
                                        SiblingNodeMoveMode moveMode)
        {
            #region ----- 变量 -----
            // Every early exit returns this false value; it becomes true only once the index has
            // been set.
            Boolean retValue = false;

            // Lower bound shared by the First and Prev cases.
            const Int32 MinIndex = 0;

            // 是否可以移动节点
            Boolean canMove;

            // 节点当前索引
            Int32 index;

            // 新节点索引
            Int32 newIndex;

            // 同级节点最大索引（不包含空白节点）
            Int32 maxIndex;
            #endregion

            // 若节点为空或为空白节点
            if (movedNode == null)
                return retValue;

            // Blank rows may not be moved, so they stay below the real roots.
            if (this.IsNullValue(movedNode.Tag))
                return retValue;

            // canMove stays false unless the switch finds room to move in the chosen direction, so
            // an unknown mode does nothing.
            canMove = false;
            newIndex = -1;
            // The node's current position among its siblings, compared against MinIndex and
            // maxIndex.
            index = this.ObtainNodeIndex(movedNode);

            #region ----- switch -----
            // Each case checks that the node is not already at the edge it is moving toward before
            // it picks newIndex.
            switch (moveMode)
            {
                #region ----- snmmFirst 第一个节点 -----
                // A node already at index 0 is left alone and the method returns false.
                case SiblingNodeMoveMode.snmmFirst:

                    // 若节点索引大于最小索引
                    if (index > MinIndex)
                    {
                        newIndex = MinIndex;
                        canMove = true;
                    }
                    break;
                #endregion

                #region ----- snmmPrev 上个节点 -----
                // Example: index 4 becomes 3; at index 0 nothing happens.
                case SiblingNodeMoveMode.snmmPrev:

                    // 若节点索引大于最小索引
                    if (index > MinIndex)
                    {
                        // 减一将节点放到上方
                        newIndex = index - 1;
                        canMove = true;
                    }
                    break;
                #endregion

                #region ----- snmmNext 下个节点 -----
                // For a root, GetNodesCountPlus returns real roots only, so a node never moves
                // into the blank rows.
                case SiblingNodeMoveMode.snmmNext:

                    // Example: 7 real roots give maxIndex 6, so a root at index 6 cannot move
                    // down.
                    maxIndex = this.GetNodesCountPlus(movedNode.ParentNode) - 1;

                    // 若节点索引小于最大索引
                    if (index < maxIndex)
                    {
                        // 加一将节点放到下方
                        newIndex = index + 1;
                        canMove = true;
                    }
                    break;
                #endregion

                #region ----- snmmLast 最后一个节点 -----
                // Uses the same bound as the Next case.
                case SiblingNodeMoveMode.snmmLast:

                    // Recomputed here because each case declares its own flow; this is the same
                    // bound as in Next.
                    maxIndex = this.GetNodesCountPlus(movedNode.ParentNode) - 1;

                    // 若节点索引小于最大索引
                    if (index < maxIndex)
                    {
                        // Moves to the last real position, not past it into the blank rows.
                        newIndex = maxIndex;
                        canMove = true;
                    }
                    break;
                #endregion
            }
            #endregion

            // 若不可以移动节点
            if (!canMove)
                return retValue;

            #region ----- 节点移动 -----
            // 移动索引
            this.SetNodeIndex(movedNode, newIndex);

            // Success is recorded before the scrolling below, which does not affect the result.
            retValue = true;
            #endregion

            #region ----- 使移动后的节点可见 -----
            // After a downward move the node itself is brought into view.
            if (moveMode == SiblingNodeMoveMode.snmmNext)
            {
                // Scrolls so the moved node is visible.
                this.MakeNodeVisible(movedNode);
            }
            // 若为根节点则尽量显示其上方第三个节点
            else if (movedNode.ParentNode == null)
            {
                // For roots it tries to show the node three rows above, so rows above the moved
                // node stay in view. Example: index 5 shows Nodes[2].
                if (this.GetNodeIndex(movedNode) - 3 >= 0)
                {
                    // Applies only when an earlier root exists at that offset.
                    if (this.Nodes[this.GetNodeIndex(movedNode) - 3] != null)
                        this.MakeNodeVisible(
                            this.Nodes[this.GetNodeIndex(movedNode) - 3]);
                }
                else
                {
                    // Roots at index 0 to 2 have no row three above, so the node itself is shown.
                    this.MakeNodeVisible(movedNode);
                }
            }
            // 若为第一个子节点则显示父级节点
            else if (this.GetNodeIndex(movedNode) == 0)
            {
                // A child moved to the top has its parent shown, so it stays clear where the child
                // belongs.
                this.MakeNodeVisible(movedNode.ParentNode);
            }
            else
            {
                // Otherwise the moved node itself is made visible.
                this.MakeNodeVisible(movedNode);
            }
            #endregion

            // True only when the node actually changed position.
            return retValue;
        }

        #endregion



        #region ----- SelectItems 选中节点集合中的所有节点（重写） -----
        /// <summary>
        /// 选中节点集合中的所有节点（重写，跳过空白根节点）
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="includeChilds"></param>
        protected override void SelectItems(
                                            TreeListNodes nodes,
                                            bool includeChilds = true)
        {
            // Recursive walk; each level repeats the same blank-row test.
            foreach (TreeListNode node in nodes)
            {
                // Only level 0 is tested, so a child with a null Tag is still selected.
                int level = node.Level;

                // 空白根节点不选中
                if (level != 0 ||
                    !this.IsNullValue(node.Tag))
                {
                    // Selects every node except a root whose Tag is null.
                    node.Selected = true;
                }

                // Descends even when the current node was skipped, so children are reached
                // wherever they sit.
                if (includeChilds)
                    SelectItems(node.Nodes, true);
            }
        }
        #endregion

        #region ----- GetSelectedNodes 获取所有选中节点（重写） -----

        /// <summary>
        /// 获取所有选中节点（重写） - New
        /// <para>parameter ignoreChildren 参数则为是否忽略子节点</para>
        /// <para>parameter sort 参数则为是否按照插入顺序排序节点</para>
        /// <para>parameter reverse 参数则为是否反向排序</para>
        /// </summary>
        /// <returns></returns>
        public override List<TreeListNode> GetSelectedNodes(bool ignoreChildren = false, bool sort = false, bool reverse = false)
        {
            // Nodes with a null Tag are never added, whatever the flags.
            var selectedNodes = new List<TreeListNode>();

            // 按插入顺序排序节点
            if (sort)
            {
                // Keyed by row index so enumerating Values gives display order; two nodes with the
                // same row index would make Add throw ArgumentException.
                var sortedList = new SortedList<int, TreeListNode>();
                // Reads the control's selection, whose order is why sorting is offered.
                foreach (TreeListNode node in Selection)
                {
                    // Drops selected nodes with a null Tag.
                    if (node.Tag != null)
                    {
                        // With ignoreChildren set, a node is kept only if IsParentInSelection
                        // returns false for it.
                        if (!ignoreChildren)

                            sortedList.Add(this.GetRowIndexByNode(node), node);

                        else if (!IsParentInSelection(node))
                            sortedList.Add(this.GetRowIndexByNode(node), node);
                    }
                }
                // Values come out in ascending row-index order.
                foreach (TreeListNode node in sortedList.Values)                
                    selectedNodes.Add(node);

                // reverse takes effect only here, so it is ignored when sort is false.
                if (reverse) selectedNodes.Reverse();

            }
            // 无序状态
            else
            {
                // Keeps the order in which the selection is enumerated.
                foreach (TreeListNode node in Selection)
                {
                    // Same blank-node filter as the sorted branch.
                    if (node.Tag != null)
                    {
                        // Same ignoreChildren rule as the sorted branch.
                        if (!ignoreChildren)
                            selectedNodes.Add(node);
                        else if (!IsParentInSelection(node))
                            selectedNodes.Add(node);
                    }
                }
            }

            // May be empty but is never null.
            return selectedNodes;
        }

        #endregion



        #region ----- CanMoveDown 是否允许节点向下移动 -----
        /// <summary>
        /// 是否允许节点向下移动
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public override bool CanMoveDown(TreeListNode node)
        {
            #region ----- 相关判断 -----
            // 节点为空或为空白节点时
            // 或者向下的节点不存在或为空白时
            if (
                node == null ||
                node.Tag == null ||
                node.NextNode == null ||
                node.NextNode.Tag == null)
            {
                // A false result when the next sibling is blank stops the last real root from
                // moving down into the blank rows.
                return false;
            }
            #endregion

            // Both the node and its next sibling hold data.
            return true;
        }
        #endregion

        #region ----- CanMoveUp 是否允许节点向上移动 -----
        /// <summary>
        /// 是否允许节点向上移动
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public override bool CanMoveUp(TreeListNode node)
        {
            #region ----- 相关判断 -----
            // 如果节点为空则返回
            if (node == null)
            {
                // A null argument is rejected before any member access.
                return false;
            }

            // 如果节点为空白节点则返回
            if (node.Tag == null)
            {
                // Blank rows cannot move up into the real rows.
                return false;
            }

            // 如果节点就是第一个则返回
            if (node.PrevNode == null)
            {
                // The first sibling at any level has nowhere to move up to.
                return false;
            }
            #endregion

            // Unlike CanMoveDown, the previous sibling's Tag is not tested; blank rows are only
            // added after the real roots.
            return true;
        }
        #endregion





        #endregion

    }
}
