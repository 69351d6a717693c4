/*
 * Customizes how a DevExpress TreeList paints and formats its contents. Numeric cell values can be
 * reformatted with a precision supplied per node and column. The indent area can get hand-drawn
 * connector lines, and the top-left column-button and band headers can show a fixed caption. A
 * node-indicator handler can draw custom text. Both the indent override and the indicator handler
 * call sRXFBkCOQ6 to draw cell lines when FixedNodeCellLine is set, or when only vertical grid
 * lines are shown. The CustomNodeIndicator property toggles the flags that the indicator handler
 * reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using System.ComponentModel.Design;
using DevExpress.Utils;
using System.Runtime.CompilerServices;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using System.Data.SQLite;





namespace RaldaZa.UIControl
{
    public partial class cxTreeList : TreeList
    {
        /// <summary>
        /// Formats only values whose text parses as a double, and only when a TreeListExHelper, a
        /// named column attribute and OnGetDisplayPrecision all exist. The precision callback
        /// receives the node and the attribute name, not the field name. For example, 1234.5 with
        /// precision 2 becomes "1,234.50" under the current culture. A negative precision leaves
        /// DisplayText unchanged. The final return is reached only after the text was reformatted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string RaiseCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                var text = e.Value.ToString();
                if (string.IsNullOrEmpty(text))
                {
                    return e.DisplayText;
                }
                double value;
                if (double.TryParse(text, out value))
                {
                    TreeListExHelper helper = TreeListExUtils.GetExHelper(this);
                    if (helper == null)
                    {
                        return e.DisplayText;
                    }
                    // A null FieldName is looked up as an empty string rather than passed on as
                    // null.
                    ColumnExtAttr columnAttr = helper.GetExtAttr(e.Column.FieldName ?? "");
                    if (columnAttr == null || string.IsNullOrEmpty(columnAttr.Name))
                    {
                        return e.DisplayText;
                    }
                    if (OnGetDisplayPrecision != null)
                    {
                        var precision = OnGetDisplayPrecision(e.Node, columnAttr.Name);
                        if (precision >= 0)
                        {
                            e.DisplayText = value.ToString("N" + precision);
                        }
                        else
                        {
                            return e.DisplayText;
                        }
                    }
                    else
                    {
                        return e.DisplayText;
                    }
                }
                else
                {
                    return e.DisplayText;
                }
            }
            else
            {
                return e.DisplayText;
            }
            return e.DisplayText;
        }

        /// <summary>
        /// Creates a Graphics for the control on first call and caches it in HAWpGbxyAA, so later
        /// calls reuse the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kNWFFY0xfy()
        {
            if (HAWpGbxyAA == null)
            {
                HAWpGbxyAA = this.CreateGraphics();
            }
        }

        /// <summary>
        /// Tree lines are drawn before cell lines, so the cell lines paint over them where they
        /// overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RaiseCustomDrawNodeIndent(CustomDrawNodeIndentEventArgs e)
        {
            if (CustomDrawTreeLine)
            {
                aE6FSvwyxm(e);
            }
            if (FixedNodeCellLine)
            {
                sRXFBkCOQ6(e);
            }
            else if (this.OptionsView.ShowVertLines && !this.OptionsView.ShowHorzLines)
            {
                sRXFBkCOQ6(e);
            }
        }

        /// <summary>
        /// Draws the cell's left and right borders one pixel inside the bounds, in the
        /// vertical-line colour. The pen comes from the paint cache, so it is not disposed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void B9FFpVEWFU(CustomDrawNodeCellEventArgs a)
        {
            Pen b = a.Cache.GetPen(this.ViewInfo.PaintAppearance.VertLine.BackColor);
            a.Graphics.DrawLine(b, a.Bounds.X - 1, a.Bounds.Y, a.Bounds.X - 1, a.Bounds.Bottom - 1);
            a.Graphics.DrawLine(b, a.Bounds.Right - 1, a.Bounds.Y, a.Bounds.Right - 1, a.Bounds.Bottom - 1);
        }

        /// <summary>
        /// Each ancestor level has its own column, centred at Left + index * TreeLevelWidth +
        /// TreeLevelWidth / 2. With a width of 18 and level 2, these columns sit at Left+9 and
        /// Left+27. Handled is set even for roots that draw nothing, which suppresses the default
        /// indent painting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aE6FSvwyxm(CustomDrawNodeIndentEventArgs a)
        {
            float x1, y1, x2, y2;
            if (a.Node == null)
            {
                return;
            }
            Rectangle bounds = a.Bounds;
            float halfHeight = (float)(0.5 * bounds.Height);
            int level = a.Node.Level;
            float levelWidth = this.TreeLevelWidth;
            float halfLevelWidth = (float)(0.5 * this.TreeLevelWidth);
            Pen pen = Pens.Gray;

            if (level > 0)
            {
                TreeListNode node = a.Node;
                int index = level - 1;
                // Walks from the node up through its parents, one column to the left per step. A
                // column gets a full-height line when the node at that depth has a following
                // sibling. Otherwise, only the node's own column gets a top-to-middle line,
                // forming the corner of a last child.
                while (index >= 0 && node != null)
                {
                    x1 = bounds.Left + index * levelWidth + halfLevelWidth;
                    x2 = x1;
                    if (node.NextNode != null)
                    {
                        y1 = bounds.Top;
                        y2 = bounds.Bottom;
                        a.Graphics.DrawLine(pen, x1, y1, x2, y2);
                    }
                    else if (index == level - 1)
                    {
                        y1 = bounds.Top;
                        y2 = bounds.Top + halfHeight;
                        a.Graphics.DrawLine(pen, x1, y1, x2, y2);
                    }
                    node = node.ParentNode;
                    index--;
                }

                // Draws the horizontal branch at mid-height from the node's parent column to 8
                // pixels short of the right edge.
                x1 = bounds.Left + (level - 1) * levelWidth + halfLevelWidth;
                y1 = bounds.Top + bounds.Height / 2;
                x2 = bounds.Right - 8;
                y2 = y1;
                a.Graphics.DrawLine(pen, x1, y1, x2, y2);
                // An expanded node with children gets a mid-to-bottom line one column further
                // right, leading down to its first child.
                if (a.Node.HasChildren && a.Node.Expanded)
                {
                    x1 += levelWidth;
                    x2 = x1;
                    y2 = bounds.Bottom;
                    a.Graphics.DrawLine(pen, x1, y1, x2, y2);
                }
            }
            else if (a.Node.HasChildren && a.Node.Expanded)
            {
                x1 = bounds.Left + halfLevelWidth;
                y1 = bounds.Top + bounds.Height / 2;
                x2 = x1;
                y2 = bounds.Bottom;
                a.Graphics.DrawLine(pen, x1, y1, x2, y2);
            }
            a.Handled = true;
        }

        /// <summary>
        /// Acts only on the header with no column whose type is ColumnButton. It centres the text
        /// and swaps in FixedColCaption when that is set. Handled is left false, so the default
        /// painter draws with these changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RaiseCustomDrawColumnHeader(CustomDrawColumnHeaderEventArgs e)
        {
            if (e.Column != null || e.ColumnType != HitInfoType.ColumnButton)
            {
                return;
            }
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            if (!string.IsNullOrEmpty(this.FixedColCaption))
            {
                e.Caption = this.FixedColCaption;
            }
        }

        /// <summary>
        /// Band-header counterpart for the column button. It paints the default background first,
        /// then draws FixedColCaption with the Dt3pQZohmR format and marks the event handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RaiseCustomDrawBandHeader(CustomDrawBandHeaderEventArgs e)
        {
            DevExpress.XtraTreeList.ViewInfo.BandInfo bandInfo;
            if (e.Band != null)
            {
                return;
            }
            bandInfo = e.ObjectArgs as DevExpress.XtraTreeList.ViewInfo.BandInfo;
            if (bandInfo == null)
            {
                return;
            }
            if (bandInfo.Type != DevExpress.XtraTreeList.ViewInfo.ColumnInfo.ColumnInfoType.ColumnButton)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.FixedColCaption))
            {
                return;
            }
            e.Painter.DrawObject(e.ObjectArgs);
            e.Graphics.DrawString(this.FixedColCaption, e.Appearance.Font, System.Drawing.SystemBrushes.ControlText, e.Bounds, Dt3pQZohmR);
            e.Handled = true;
        }

        /// <summary>
        /// Turning this on enables only indicator text; the image flag is left as it was. Turning
        /// it off clears both the text and image flags.
        /// </summary>
        public bool CustomNodeIndicator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fCPpiJ0bmE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fCPpiJ0bmE = value;
                if (fCPpiJ0bmE)
                {
                    AllowCustomDrawIndicatorText = true;
                }
                else
                {
                    AllowCustomDrawIndicatorImage = false;
                    AllowCustomDrawIndicatorText = false;
                }
            }
        }

        /// <summary>
        /// Cell lines are drawn before the text is checked, so they appear even when the indicator
        /// keeps its default look. When the text is empty, Handled stays false and default painting
        /// proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void XGCFZDnWS8(object sender, CustomDrawNodeIndicatorEventArgs e)
        {
            string strText;
            int treeLevel;
            Rectangle recIndicator;
            StringFormat stringFormat;

            if (FixedNodeCellLine)
            {
                sRXFBkCOQ6(e);
            }
            else if (this.OptionsView.ShowVertLines && !this.OptionsView.ShowHorzLines)
            {
                sRXFBkCOQ6(e);
            }

            strText = null;
            if (AllowCustomDrawIndicatorText)
            {
                if (OnGetIndicatorDrawedString != null)
                {
                    strText = OnGetIndicatorDrawedString(e.Node);
                }
                else
                {
                    // Without a text callback, shows GetNodeIndex plus one, so index 0 displays
                    // "1".
                    treeLevel = this.GetNodeIndex(e.Node) + 1;
                    strText = treeLevel.ToString();
                }
            }

            if (string.IsNullOrEmpty(strText))
            {
                return;
            }

            e.Painter.DrawObject(e.ObjectArgs);
            // Shrinking by 2 on each side and then shifting 4 right moves the left edge 6 pixels
            // in and the right edge 2 pixels out.
            recIndicator = Rectangle.Inflate(e.Bounds, -2, 0);
            recIndicator.Offset(4, 0);
            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            stringFormat1.LineAlignment = StringAlignment.Center;
            stringFormat = stringFormat1;
            try
            {
                // With a colour callback, a new SolidBrush is created on each paint. Otherwise,
                // the appearance's cached fore brush is used.
                Brush brush = OnGetIndicatorDrawedColor == null ? e.Appearance.GetForeBrush(e.Cache) : new SolidBrush(OnGetIndicatorDrawedColor(e.Node));
                e.Painter.DrawCaption(e.ObjectArgs, strText, e.Appearance.Font, brush, recIndicator, stringFormat);
            }
            finally
            {
                if (stringFormat != null)
                {
                    stringFormat.Dispose();
                }
            }
            e.Handled = true;
        }
    }
}
