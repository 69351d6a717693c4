using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using RaldaZa.UIControl.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
#if SECOND_COPY
using RaldaZa.UIControl.Utils;
#endif
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
#if SECOND_COPY
using RaldaZa.Utils;
using RaldaZa.UIControl.Properties;
using RaldaZa.UIControl.Editor;
using RaldaZa.UIControl.ExLayout2;
#endif
using TreeListColumn = DevExpress.XtraTreeList.Columns.TreeListColumn;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.XtraEditors;
#if SECOND_COPY
using DraleVia.Common.WinForm;
#endif

namespace RaldaZa.UIControl
{
    #region 晨曦树表

    /// <summary>
    /// 晨曦树表控件.
    /// </summary>
    public partial class cxTreeList : TreeList
    {
        #region 扩展

        /// <summary>
        /// 扩展协助对象.
        /// </summary>
        TreeListExHelper ExHelper;

        #region 初始化

#if SECOND_COPY
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
#endif

#if SECOND_COPY
        /// <summary>
        /// When both ResizeNodes and AutoNodeHeight are on, the cursor is forced back to the
        /// default one; otherwise the custom cursor is set on every move. Both branches assign only
        /// when the cursor differs, so a repeated move does not reassign it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.OptionsBehavior.ResizeNodes && this.OptionsBehavior.AutoNodeHeight)
            {
                if (this.Cursor != Cursors.Default)
                    this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                if (this.Cursor != DraleViaResUtils.Cursor8014)
                    this.Cursor = DraleViaResUtils.Cursor8014;
                return;
            }
        }
#endif

        #endregion

        #region 文本框编辑

#if SECOND_COPY
        protected override void OnMouseWheelCore(MouseEventArgs e)
        {
            base.OnMouseWheelCore(e);
        }
#endif

        #endregion

        #endregion

        #region CxTreeList 属性...

        RepositoryItemCheckEdit _RepositoryItemCellCheckEdit;
        /// <summary>
        /// 复选框编辑.
        /// </summary>
        public RepositoryItemCheckEdit RepositoryItemCellCheckEdit
        {
            get { return _RepositoryItemCellCheckEdit; }
        }

        RepositoryItemCheckEdit _RepositoryItemCellCheckEditBar;
        /// <summary>
        /// 复选框编辑.
        /// </summary>
        public RepositoryItemCheckEdit RepositoryItemCellCheckEditBar
        {
            get { return _RepositoryItemCellCheckEditBar; }
        }

#if SECOND_COPY
        #region RepositorysExByString 区间描述输入框

        RepositorysExByString _RepositorysExByString;
        /// <summary>
        /// 区间描述输入框.
        /// </summary>
        public RepositorysExByString RepositorysExByString
        {
            get { return _RepositorysExByString; }
        }
        #endregion

        #region RepositoryItemDetailsFilterDescrTextEdit 精度描述输入框

        RepositoryItemDetailsFilterDescrTextEdit _RepositoryItemDetailsFilterDescrTextEdit;
        /// <summary>
        /// 精度描述输入框.
        /// </summary>
        public RepositoryItemDetailsFilterDescrTextEdit RepositoryItemDetailsFilterDescrTextEdit
        {
            get { return _RepositoryItemDetailsFilterDescrTextEdit; }
        }
        #endregion

        #region RepositoryItemTreeNodeIDTextEdit 节点索引输入框

        RepositoryItemTreeNodeIDTextEdit _RepositoryItemTreeNodeIDTextEdit;
        /// <summary>
        /// 节点索引输入框.
        /// </summary>
        public RepositoryItemTreeNodeIDTextEdit RepositoryItemTreeNodeIDTextEdit
        {
            get { return _RepositoryItemTreeNodeIDTextEdit; }
        }
        #endregion

        #region RepositoryItemWZIDsTextEdit 节点描述输入框

        RepositoryItemWZIDsTextEdit _RepositoryItemWZIDsTextEdit;
        /// <summary>
        /// 节点描述输入框.
        /// </summary>
        public RepositoryItemWZIDsTextEdit RepositoryItemWZIDsTextEdit
        {
            get { return _RepositoryItemWZIDsTextEdit; }
        }
        #endregion
#endif

        #endregion

        #region Methods...

        #region 编辑有效值, 获取整数与小数列

#if SECOND_COPY
        /// <summary>
        /// 获取小数列名.
        /// </summary>
        /// <returns></returns>
        public string[] GetDecimalsColumns()
        {
            // Returns each field name that contains "Decimals", with ".Decimals" removed, e.g.
            // "Price.Decimals" gives "Price". Columns with an empty FieldName are skipped.
            var list = new List<string>();
            foreach (TreeListColumn cn in this.Columns)
            {
                if (string.IsNullOrEmpty(cn.FieldName))
                    continue;
                if (cn.FieldName.Contains("Decimals") == true)
                {
                    var val = cn.FieldName.Replace(".Decimals", "");
                    list.Add(val);
                }
            }

            return list.ToArray();
        }
#endif

        #endregion

        #region 带区域过滤查找

        FindForm FindForm;
        public new void ShowFindForm()
        {
            // The form is kept and reused across calls, and a new one is built only if none exists
            // yet or the last one was disposed. It is shown modally, so this call blocks until the
            // form closes.
            if (FindForm == null || FindForm.IsDisposed)
            {
                FindForm = new FindForm();
                FindForm.StartPosition = FormStartPosition.CenterParent;
                FindForm.TreeView = this;
            }

            FindForm.ShowDialog();
        }

        #endregion

        #region 获取下一节点(用于二次查找)

        /// <summary>
        /// 根据节点可见指针获取节点.
        /// </summary>
        /// <param name="visibleIndex">可见指针.</param>
        /// <returns></returns>
        TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            return base.GetNodeByVisibleIndex(visibleIndex);
        }

        /// <summary>
        /// 根据节点获取节点指针.
        /// </summary>
        /// <param name="node">树节点.</param>
        /// <returns></returns>
        int GetNodeIndex(TreeListNode node)
        {
            return base.GetNodeIndex(node);
        }

        #region TreeListNode 拓展

        /// <summary>
        /// 获取指定行的索引.
        /// </summary>
        /// <param name="itemRow"></param>
        /// <returns></returns>
        public int ObtainNodeIndex(TreeListNode itemRow)
        {
            return TreeListExtension.ObtainNodeIndex(this, itemRow);
        }

        #endregion

        #region 移动指定的结点 - 拓展

        public new void SetNodeIndex(TreeListNode node, int index)
        {
            // A node that is already first among its siblings is left alone when asked for index
            // 0, and negative indexes are ignored.
            if (node.PrevNode == null && index == 0)
                return;

            if (index < 0)
                return;


            // Below the root level the requested index is lowered by one before use, e.g. 3
            // becomes 2, while 0 stays 0 (the first place). If that gives 0, the node is first
            // handed to this class's MoveNode with its own parent.
            if (node.Level > 0 && index > 0)
                index -= 1;

            if (node.Level > 0)
            {
                if (index == 0)
                {
                    this.MoveNode(node, node.ParentNode);
                }

            }
            base.SetNodeIndex(node, index);
        }

        /// <summary>
        /// A null parent goes straight to the base move. For any other parent, a node with no
        /// previous sibling is refused, and so is a move to a level-0 parent or to the node's
        /// current parent.
        /// </summary>
        public new bool MoveNode(TreeListNode node, TreeListNode newParent)
        {
            if (newParent == null)
                return base.MoveNode(node, newParent);

            if (node.PrevNode == null)
                return false;

            var nodebefor = node.PrevNode;

            // When the node sits more than one level below the target, its old parent is used as
            // the anchor instead of its previous sibling.
            if (node.Level - newParent.Level > 1)
            {
                nodebefor = node.ParentNode;
            }
            else if (newParent.Level == 0)
            {
                return false;
            }
            else if (node.ParentNode == newParent)
            {
                return false;
            }
            else if (newParent.Nodes.Count > 0)
                if (node.Level != newParent.Level)
                {
                    nodebefor = newParent.ParentNode.LastNode;
                    newParent = newParent.ParentNode;
                }

            base.MoveNode(node, newParent);

            // After the base move the node is placed next to the anchor: one before the anchor's
            // index if the node directly follows it, otherwise two after it.
            if (nodebefor.NextNode == node)
            {
                base.SetNodeIndex(node, newParent.Nodes.IndexOf(nodebefor) - 1);
            }
            else
            {
                base.SetNodeIndex(node, newParent.Nodes.IndexOf(nodebefor) + 2);
            }
            // Each child is then moved again through this method with the anchor as the new
            // parent, so the same rules and refusals apply to every child.
            if (node.Nodes.Count > 0)
                foreach (TreeListNode nd in node.Nodes.Cast<TreeListNode>().ToList())
                {
                    this.MoveNode(nd, nodebefor);
                }

            return true;
        }

        #endregion

        #endregion

        #region 选择名称包含字符串的项目

#if SECOND_COPY
        /// <summary>
        /// 选择名称包含字符串的项目.
        /// </summary>
        /// <param name="val"></param>
        public void SelectedAllNodes(string val)
        {
            // Only top-level nodes are visited, and any node that is not focused is deselected.
            // For the focused node, a matching PrecisionName on the "Code" band selects it at
            // once. Otherwise it is added to the selection if its value, with spaces removed,
            // contains val.
            foreach (TreeListNode nd in this.Nodes)
            {
                if (nd.Focused == false)
                {
                    nd.Selected = false;
                    continue;
                }
                if (TreeListExUtils.GetExHelper(this)
                    .GetExtAttr(Bands.Filter(b => b.Name.Equals("Code")).First().Name).PrecisionName == OwnColumn.TreeListValueColumn.FieldName)
                {
                    nd.Selected = true;
                    continue;
                }

                if (this.GetNodeValue(nd, OwnColumn.TreeListValueColumn).Replace(" ", "").Contains(val) == true)
                {
                    this.Selection.Add(nd);
                    continue;
                }
                nd.Selected = false;
            }
        }
#endif

        #endregion

#if SECOND_COPY
        /// <summary>
        /// 获取树节点的值.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column">列名.</param>
        /// <returns></returns>
        public new dynamic GetNodeValue(TreeListNode node, dynamic column)
        {
            // The value comes from the RequestGetNodeValue handlers and not from the node's own
            // storage, so it is whatever those handlers put into Val, or its default if none do.
            var ret = new GetNodeValueEventArgs(node, AbstractTreeViewUtils.GetColumnName(column));
            this.OnRequestGetNodeValue(ret);
            return ret.Val;
        }

        /// <summary>
        /// 设置树节点的值.
        /// </summary>
        /// <param name="node">树节点.</param>
        /// <param name="column">列名.</param>
        /// <param name="val">值.</param>
        /// <param name="onlysetupdate">只设置标记，不改变有效值.</param>
        public new void SetNodeValue(TreeListNode node, dynamic column, dynamic val, bool onlysetupdate)
        {
            var c = AbstractTreeViewUtils.GetColumnName(column);
            // With onlysetupdate the value itself is untouched. Only the column's ".Update" flag
            // is set: 0 if val matches the ".Last" value, 1 otherwise.
            if (onlysetupdate == true)
            {
                var nd = node;
                bool valequls = false;
                dynamic lastval;
                lastval = this.GetNodeValue(nd, c + ".Last");

                // Equals is called only when val is not null; the == check then lets a null val
                // match a null last value.
                if (val != null)
                    valequls = val.Equals(lastval);

                if (valequls || val == lastval)
                {
                    nd.SetValue(c + ".Update", 0);
                }
                else
                {
                    nd.SetValue(c + ".Update", 1);
                }
            }
            else if (c.Contains("Decimals") == false)
                node.SetValue(c, val);
        }

        /// <summary>
        /// 获取整数与小数列.
        /// </summary>
        /// <param name="integers"></param>
        /// <param name="decimals"></param>
        private void GetDecimalsColumns(out string[] integers, out string[] decimals)
        {
            // Same split as the public GetDecimalsColumns, except that names without "Decimals"
            // are also collected as integer columns, and the suffix is removed with
            // RemoveRightSubString.
            var decimalslist = new List<string>();
            var integerslist = new List<string>();
            foreach (TreeListColumn cn in this.Columns)
            {
                if (string.IsNullOrEmpty(cn.FieldName))
                    continue;
                if (cn.FieldName.Contains("Decimals") == true)
                {
                    var val = cn.FieldName.RemoveRightSubString(".Decimals");
                    decimalslist.Add(val);
                }
                else
                {
                    integerslist.Add(cn.FieldName);
                }
            }

            decimals = decimalslist.ToArray();
            integers = integerslist.ToArray();
        }

        /// <summary>
        /// 展开工具按钮颜色.
        /// </summary>
        /// <param name="color">颜色.</param>
        public void ExpandedButtonToolBoxColor(Color color)
        {
            // The change is raised only when the color differs from the current one, so repeated
            // calls with the same color do nothing.
            if (color != MenuTools.CurrentExpandedButtonColor)
                MenuTools.OnTreeListExpandedButtonToolBoxColorChange(color);
        }
#endif

        #endregion
    }
    #endregion

}
