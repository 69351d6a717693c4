/*
 * Custom-draws parts of a DevExpress tree list and holds its extension settings. The indicator and
 * image hooks can draw a one-pixel line along the bottom of the painted area, using the
 * horizontal-line colour, and then let the base raise the normal event. The expand button hook
 * paints its own square gradient button with a plus or minus sign and marks the event handled. The
 * flag properties store values in backing fields, and three editor handlers switch the cell state
 * between edit and browse and refresh node tags.
 */
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    #region 树表控件

    public partial class cxTreeList : TreeList
    {
        protected override void RaiseCustomDrawNodeIndicator(CustomDrawNodeIndicatorEventArgs e)
        {
            if (FixedNodeCellLine)
            {
                // Adds the bottom line that the indicator area otherwise lacks below a node.
                CustomDrawTreeList(e);
            }
            if (CustomNodeIndicator)
            {
                // Runs only when CustomNodeIndicator is set, and always before the base call.
                XGCFZDnWS8(this, e);
            }
            // Reached on every path, so the normal event still fires after any extra drawing.
            base.RaiseCustomDrawNodeIndicator(e);
        }

        protected override void RaiseCustomDrawNodeImages(CustomDrawNodeImagesEventArgs e)
        {
            if (FixedNodeCellLine)
            {
                CustomDrawTreeList(e);
            }
            else
            {
                // Without FixedNodeCellLine, the line is drawn under images only when horizontal
                // lines are shown and the indent is not drawn in row style.
                if (this.OptionsView.ShowHorzLines && !this.OptionsView.ShowIndentAsRowStyle)
                {
                    CustomDrawTreeList(e);
                }
            }
            base.RaiseCustomDrawNodeImages(e);
        }

        protected override void RaiseCustomDrawNodeButton(CustomDrawNodeButtonEventArgs e)
        {
            int width;
            int top;
            Brush brush;
            // Grows the height by 2 at the top and the bottom. A 9x9 button becomes 9x13, then the
            // next branch centres a 9x9 square with top = (13-9)/2 = 2.
            Rectangle bounds = Rectangle.Inflate(e.Bounds, 0, 2);
            if (bounds.Width > bounds.Height)
            {
                // Centres a square horizontally, e.g. 13x9 gives width = (13-9)/2 = 2, X moves
                // right 2 and the width becomes 9.
                width = (bounds.Width - bounds.Height) / 2;
                bounds.X += width;
                bounds.Width = bounds.Height;
            }
            else if (bounds.Width < bounds.Height)
            {
                top = (bounds.Height - bounds.Width) / 2;
                bounds.Y += top;
                bounds.Height = bounds.Width;
            }
            // Fades from pale green at the top-left to forest green at the bottom-right. The
            // finally block disposes the brush even if the fill throws.
            brush = new LinearGradientBrush(bounds, System.Drawing.Color.PaleGreen, System.Drawing.Color.ForestGreen, LinearGradientMode.ForwardDiagonal);
            try
            {
                e.Cache.FillRectangle(brush, bounds);
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
            ControlPaint.DrawBorder3D(e.Cache.Graphics, bounds, Border3DStyle.Flat);
            // Shows "-" for an expanded node and "+" for a collapsed one, laid out with the format
            // in Dt3pQZohmR.
            e.Cache.DrawString(e.Expanded ? "-" : "+", new Font("Marlett", 8f, FontStyle.Bold), Brushes.White, bounds, this.Dt3pQZohmR);
            // Marks the event handled so the default button is not painted over this one.
            e.Handled = true;
        }

        /// <summary>
        /// 绘制树列表
        /// </summary>
        /// <param name="e"></param>
        private void CustomDrawTreeList(CustomDrawEventArgs e)
        {
            Pen pen = e.Cache.GetPen(this.Appearance.HorzLine.BackColor);
            // Runs along the last pixel row, e.g. Y=20 and Height=18 put the line at y=37, from X
            // to X+Width.
            e.Cache.DrawLine(pen, new Point(e.Bounds.X, e.Bounds.Y + e.Bounds.Height - 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height - 1));
        }

        /// <summary>
        /// These flags only store their value, and setting one draws nothing by itself.
        /// </summary>
        public bool AllowCustomDrawIndicatorImage
        {
            get
            {
                return this.BpppWaIerh;
            }
            set
            {
                this.BpppWaIerh = value;
            }
        }

        public bool AllowCustomDrawColumnHeader
        {
            get
            {
                return this.tCwpAmQ9Uh;
            }
            set
            {
                this.tCwpAmQ9Uh = value;
            }
        }

        public bool AllowCustomDrawIndicatorText
        {
            get
            {
                return this.WQVpbfoppH;
            }
            set
            {
                this.WQVpbfoppH = value;
            }
        }

        public bool CustomCursorOfRowIndicator
        {
            get
            {
                return this.p2op1w2ItC;
            }
            set
            {
                this.p2op1w2ItC = value;
            }
        }

        public bool CustomCursorOfColumnButton
        {
            get
            {
                return this.V1opOYvVtL;
            }
            set
            {
                this.V1opOYvVtL = value;
            }
        }

        [DescriptionAttribute("自定绘制树节点")]
        [Browsable(true)]
        [Category("扩展")]
        public bool CustomDrawTreeLine
        {
            get
            {
                return this.Oxbp2INZEe;
            }
            set
            {
                this.Oxbp2INZEe = value;
                // Turning this on forces the Percent50 tree line style. Turning it off leaves the
                // current style unchanged.
                if (this.Oxbp2INZEe && this.TreeLineStyle != LineStyle.Percent50)
                {
                    this.TreeLineStyle = LineStyle.Percent50;
                }
            }
        }
        [DescriptionAttribute("修正节点单元格下方没有线条问题")]
        [Browsable(true)]
        [Category("扩展")]
        public bool FixedNodeCellLine
        {
            get
            {
                return this.Lvwpv6yVcH;
            }
            set
            {
                this.Lvwpv6yVcH = value;
            }
        }

        /// <summary>
        /// Hidden from the designer property grid, so it is set only in code.
        /// </summary>
        [Browsable(false)]
        public cxVirtualColorDictionary CustomColorDictionary
        {
            get
            {
                return this.f0yp7kSdag;
            }
            set
            {
                this.f0yp7kSdag = value;
            }
        }

        private void view_ShownEditor(object sender, EventArgs e)
        {
            this.d4MF6YixgP = TreeCellState.tcsEdit;
        }

        private void View_HiddenEditor(object sender, EventArgs e)
        {
            this.d4MF6YixgP = TreeCellState.tcsBrowse;
            // Returns to browse state, then refreshes the tags of the root node collection.
            TreeListExtension.RefreshNodeTags2(this, this.Nodes, true);
        }

        private void View_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Switches to edit state before the editor appears and refreshes tags at that point
            // too.
            this.d4MF6YixgP = TreeCellState.tcsEdit;
            TreeListExtension.RefreshNodeTags2(this, this.Nodes, true);
        }
    }
    #endregion 树表控件
}
