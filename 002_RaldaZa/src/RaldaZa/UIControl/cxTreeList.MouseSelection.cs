/*
 * Extends the DevExpress TreeList with custom mouse, cursor, selection and node-creation
 * behaviour. A left press on a column header sets jl0FaKaUJP, OnMouseUp clears it, and OnMouseMove
 * reads it so that the row-indicator cursor is not applied while it is set. OnMouseMove swaps
 * between RowIndicatorCursor, ColumnButtonCursor, Hand and Default depending on the hit region,
 * and resets the cursor it set earlier once the pointer leaves that region. A counter shared by
 * the lock methods makes IsDoFocusedNodeChangedLocked true while any lock is outstanding.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.Utils.Controls;
using System.Runtime.CompilerServices;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList : DevExpress.XtraTreeList.TreeList
    {
        /// <summary>
        /// Strips a trailing "-0" from the summary text, but only for columns whose FieldName appears in
        /// GetDecimalsColumns(). A null column or value leaves formatValue untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormatSummaryText(TreeListColumn column, ref object formatValue)
        {
            if (column == null)
            {
                return ;
            }

            if (formatValue == null)
            {
                return;
            }

            // The check is a substring test on the whole string, so a FieldName "Qty" matches a
            // list such as "Qty,Price" and also one containing "TotalQty".
            string decimalsColumns = GetDecimalsColumns();
            if (string.IsNullOrEmpty(decimalsColumns) || !decimalsColumns.Contains(column.FieldName))
            {
                return ;
            }

            string text = formatValue.ToString();

            //去掉算术运算中的“-0”，比如：10-0
            if (text.EndsWith("-0"))
            { 
                // Only a trailing occurrence is removed, so "10-0" becomes "10" and "-0.5" is kept.
                // The value is replaced by a string even when it was a
                // number.
                text = text.Substring(0, text.Length - 2);
                formatValue = text;
            }
        }

        /// <summary>
        /// FormatSummaryText reads the column list through this virtual method, so an override
        /// changes which columns are trimmed without touching DecimalsColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetDecimalsColumns()
        {
            return DecimalsColumns;
        }

        /// <summary>
        /// 选择节点，includeChilds 为真时同时选择所有子节点
        /// </summary>
        protected virtual void SelectItems(TreeListNodes nodes, bool includeChilds = true)
        {
            // Without children, the whole collection is added in a single Selection.Add call.
            if (!includeChilds)
            {
                Selection.Add(nodes);
                return;
            }

            // Declared as null first so the lambda can refer to itself for recursion.
            Action<System.Collections.IEnumerable> selAction = null;
            selAction = (root) =>
            {
                foreach (TreeListNode node in root)
                {
                    // An already-selected node is skipped along with its subtree. For example, if
                    // a parent is selected but its child is not, the child stays unselected.
                    if (!node.Selected)
                    {
                        Selection.Add(node);

                        if (node.HasChildren)
                        {
                            selAction.Invoke(node.Nodes);
                        }
                    }
                }
            };

            selAction.Invoke(nodes);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }

                // The base handler runs first, so DevExpress's own focus and selection processing
                // happens before the custom handling below.
                base.OnMouseDown(e);

                if (this.IsDesignMode)
                    return;

                // Middle and extra buttons get only the base behaviour.
                if (e.Button != MouseButtons.Left
                    && e.Button != MouseButtons.Right)
                {
                    return;
                }

                TreeListHitInfo hi = this.CalcHitInfo(e.Location);
                if (hi == null)
                {
                    return;
                }

                DevExpress.XtraTreeList.HitInfoType state = hi.HitInfoType;

                if (e.Button == MouseButtons.Left)
                {
                    if (state == HitInfoType.Column)
                    {
                        // Stays set until OnMouseUp and suppresses the row-indicator cursor in
                        // OnMouseMove meanwhile.
                        jl0FaKaUJP = true;
                    }
                    else if (state == HitInfoType.ColumnButton && this.OptionsSelection.MultiSelect)
                    {
                        this.SelectAll();
                    }
                    // A left click never reaches the right-click cell handling below.
                    return;
                }

                // From here on the button is Right, and only cell hits move focus.
                if (state != HitInfoType.Cell)
                {
                    return;
                }

                // A right-click on the already-focused node leaves focus and selection as they
                // are.
                if (hi.Node == null || hi.Node == this.FocusedNode)
                {
                    return;
                }

                // A right-click on an unselected node replaces the selection, while one on a
                // selected node keeps any multi-selection before moving focus there.
                if (!hi.Node.Selected)
                {
                    this.DeselectAll();
                }

                this.FocusedNode = hi.Node;
                this.FocusedNode.Selected = true;
            }
            catch { }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e == null)
                return;

            base.OnMouseUp(e);

            if (this.IsDesignMode)
                return;

            // Clears the header-press flag set in OnMouseDown, whatever the button released.
            if (jl0FaKaUJP)
            {
                jl0FaKaUJP = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.IsDesignMode)
                return;

            TreeListHitInfo hi = this.CalcHitInfo(e.Location);
            if (hi == null)
                return;

            DevExpress.XtraTreeList.HitInfoType state = hi.HitInfoType;

            //行指示器
            if (state == HitInfoType.RowIndicator)
            {
                if (CustomCursorOfRowIndicator)
                {
                    // While a header press is in progress, the indicator cursor is not switched
                    // in.
                    if (jl0FaKaUJP)
                        return;

                    if (RowIndicatorCursor != null && Cursor != RowIndicatorCursor)
                    {
                        Cursor = RowIndicatorCursor;
                    }
                    return;
                }

                // With the custom indicator cursor off, only a leftover column-button cursor is
                // reset here.
                if (Cursor == ColumnButtonCursor)
                {
                    Cursor = Cursors.Default;
                }
                return;
            }

            //菜单按钮
            if (state == HitInfoType.Button || state == HitInfoType.ColumnButton)
            {
                // The column-button cursor is shown only when multi-select is on, matching
                // OnMouseDown, where that button selects all only in multi-select mode.
                if (CustomCursorOfColumnButton && this.OptionsSelection.MultiSelect)
                {
                    if (ColumnButtonCursor != null && Cursor != ColumnButtonCursor)
                    {
                        Cursor = ColumnButtonCursor;
                    }
                    return;
                }

                if (Cursor == RowIndicatorCursor)
                {
                    Cursor = Cursors.Default;
                }
                return;
            }

            //列头
            if (state == HitInfoType.Column)
            {
                // The hand cursor is shown only when columns cannot be moved but sorting is
                // allowed.
                if (this.OptionsCustomization.AllowColumnMoving)
                    return;

                if (!this.OptionsCustomization.AllowSort)
                    return;

                Cursor = Cursors.Hand;
                return;
            }

            // Outside the special regions, the first matching custom cursor is restored to Default
            // and the method stops.
            if (CustomCursorOfRowIndicator && RowIndicatorCursor != null && Cursor == RowIndicatorCursor)
            {
                Cursor = Cursors.Default;
                return;
            }

            if (CustomCursorOfColumnButton && ColumnButtonCursor != null && Cursor == ColumnButtonCursor)
            {
                Cursor = Cursors.Default;
                return;
            }

            if (this.OptionsCustomization.AllowColumnMoving)
                return;

            // Hand is only set when column moving is off, so it is reset under the same condition.
            if (Cursor == Cursors.Hand)
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseWheelCore(MouseEventArgs e)
        {
            // Any open in-place editor is closed before the base scrolling runs.
            if (this.ActiveEditor != null)
            {
                this.CloseEditor();
            }

            base.OnMouseWheelCore(e);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]

        protected override TreeListNode CreateNode(int nodeId, TreeListNodes owner, object tag)
        {
            try
            {
                // Builds the node from LeafType through its (nodeId, owner) constructor; tag is
                // not passed on, and any failure in construction yields null.
                return (TreeListNode)Activator.CreateInstance(LeafType, nodeId, owner);
            }
            catch 
            {
                return null;
            }            
        }

        /// <summary>
        /// Walks up the ancestors and returns true if any of them is selected; a null node or a
        /// root node gives false. For example, with C under B under A and only A selected, B is
        /// checked and is not selected, so the walk recurses to A and returns true.
        /// </summary>
        protected bool IsParentInSelection(TreeListNode node)
        {
            bool result = false;
            TreeListNode parent = null;

            if (node != null && (parent = node.ParentNode) != null)
            {
                if (parent.Selected)
                {
                    result = true;
                }
                else
                { 
                    result = IsParentInSelection(parent);
                }
            }

            return result;
        }

        protected override void OnOptionsBehaviorChanged(object sender, BaseOptionChangedEventArgs e)
        {
            // Option changes made before the window handle exists are ignored.
            if (!this.IsHandleCreated)
                return;

            // Only the option named "Copy" is handled: its new value is converted through its
            // string form into VubFCoTBEi, and the base handler is not called.
            if (e.Name == "Copy")
            {
                VubFCoTBEi = Convert.ToBoolean(e.NewValue.ToString());
            }
        }

        #region 加锁 IsDoFocusedNodeChangedLocked

        /// <summary>
        /// Locks nest, so two Lock calls need two UnLock calls before this returns false again.
        /// </summary>
        protected virtual bool IsDoFocusedNodeChangedLocked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.u15peayTVt != 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LockIsDoFocusedNodeChanged()
        {
            // Each call must be paired with one UnLockIsDoFocusedNodeChanged call.
            this.u15peayTVt++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnLockIsDoFocusedNodeChanged()
        {
            this.u15peayTVt--;
        }

        #endregion
    }
}
